// Stand-in for the game's own server (the *.jsp pages under ConstantData.SITE): it keeps the mail
// of each user (a new user id gets a welcome mail) and the cloud saves it is sent, in memory, and
// answers in the shapes GameManager parses. The fields the game decrypts are encrypted with the
// game's own ServerUtility.Encrypt and the key in ConstantData. No user is listed as a bad user.
// The purchase list (buy_list.jsp) is a purchase check: it takes no receipt.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using LitJson;

namespace StandIn
{
    public class GameServer
    {
        class Mail
        {
            public int Idx;
            public string Contents, RewardType, RewardIdx, RewardCnt;
            public DateTime Start, End;
        }

        static readonly string[] SaveFields = { "hunter", "evil", "raid", "gear", "item", "user", "buff", "consum", "build" };
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        // What the server holds before any request: the version and notice it announces, and the
        // welcome mail (100 gems, kept for 30 days) a user id gets the first time it is seen.
        const string Version = "1.0", MinAndroidVersion = "0", MinIOSVersion = "0";
        const string NoticeIdx = "0", Notice = "";
        const string WelcomeContents = "헌터 마을에 오신 것을 환영합니다!";
        const string WelcomeRewardType = "2", WelcomeRewardIdx = "0", WelcomeRewardCnt = "100";
        const int MailDays = 30;

        readonly Dictionary<string, List<Mail>> mails = new Dictionary<string, List<Mail>>();
        int lastMailIdx;
        // Cloud saves by user code, as they were sent (their fields still encrypted by the game).
        readonly Dictionary<string, JsonData> saves = new Dictionary<string, JsonData>();

        public int Handle(string method, string path, NameValueCollection query, string body, out string answer)
        {
            string page = path.Substring(path.LastIndexOf('/') + 1);
            JsonData result;
            switch (page)
            {
                case "main_v2.jsp": result = Main(query["id"], query["mailLastIdx"]); break;
                case "update_bad_user.jsp": result = Result("0", "NOT_BAD_USER"); break;
                case "check_save_data_v2.jsp": result = CheckSave(query["id"]); break;
                case "load_save_data_v2.jsp": result = LoadSave(query["id"]); break;
                case "add_save_data.jsp": result = AddSave(JsonMapper.ToObject(body)); break;
                case "buy_list.jsp": result = BuyList(JsonMapper.ToObject(body)); break;
                default:
                    answer = "Not Found";
                    return 404;
            }
            answer = result.ToJson();
            return 200;
        }

        /// <summary>
        /// Adds a mail for a user: rewardType "1" a shop item, "2" a currency (rewardIdx 0 gems,
        /// 1 gold, 2 elemental), anything else an item of the material table.
        /// </summary>
        public void AddMail(string id, string contents, string rewardType, string rewardIdx, string rewardCnt, int days)
        {
            if (!mails.ContainsKey(id))
                mails[id] = new List<Mail>();
            DateTime now = DateTime.Now;
            mails[id].Add(new Mail
            {
                Idx = ++lastMailIdx, Contents = contents, RewardType = rewardType, RewardIdx = rewardIdx,
                RewardCnt = rewardCnt, Start = now, End = now.AddDays(days)
            });
        }

        // Today's date and the user's mail newer than the last one the game has.
        JsonData Main(string id, string mailLastIdx)
        {
            if (!mails.ContainsKey(id))
                AddMail(id, WelcomeContents, WelcomeRewardType, WelcomeRewardIdx, WelcomeRewardCnt, MailDays);

            int lastIdx;
            int.TryParse(mailLastIdx, out lastIdx);
            JsonData mailList = new JsonData();
            mailList.SetJsonType(JsonType.Array);
            foreach (Mail mail in mails[id].Where(m => m.Idx > lastIdx))
            {
                JsonData item = new JsonData();
                item["idx"] = mail.Idx.ToString();
                item["contents"] = Encrypt(mail.Contents);
                item["reward_idx"] = Encrypt(mail.RewardIdx);
                item["reward_cnt"] = Encrypt(mail.RewardCnt);
                item["reward_type"] = Encrypt(mail.RewardType);
                item["start_date"] = Encrypt(mail.Start.ToString(DateFormat));
                item["end_date"] = Encrypt(mail.End.ToString(DateFormat));
                mailList.Add(item);
            }

            JsonData main = new JsonData();
            main["idx"] = NoticeIdx;
            main["ver"] = Version;
            main["notice"] = Notice;
            main["today"] = Encrypt(DateTime.Now.ToString(DateFormat));
            main["minAndroidVer"] = MinAndroidVersion;
            main["minIOSVer"] = MinIOSVersion;
            main["badUser"] = "N";
            main["mail"] = mailList;
            return main;
        }

        // "2" when a save is held for the user code, "1" when none is.
        JsonData CheckSave(string id)
        {
            return saves.ContainsKey(id) ? Result("2", "HAS_DATA") : Result("1", "NO_DATA");
        }

        // Hands the save over ("0") and forgets it, so the game does not offer the same save again
        // on its next start; "1" when none is held.
        JsonData LoadSave(string id)
        {
            if (!saves.ContainsKey(id))
                return Result("1", "NO_DATA");

            JsonData save = saves[id];
            saves.Remove(id);
            JsonData result = Result("0", "LOADED");
            foreach (string field in SaveFields)
                result[field] = (string)save[field];
            return result;
        }

        // Keeps the save under its user code, replacing an older one.
        JsonData AddSave(JsonData save)
        {
            saves[(string)save["userCode"]] = save;
            return Result("0", "SAVED");
        }

        // A purchase check, which refuses: mode "buy" records no receipt, and mode "use" answers
        // "9" (not on the list, as for a refunded item).
        JsonData BuyList(JsonData data)
        {
            return Result("9", "NOT_ON_LIST");
        }

        static JsonData Result(string code, string message)
        {
            JsonData result = new JsonData();
            result["resultCode"] = code;
            result["resultMsg"] = message;
            return result;
        }

        static string Encrypt(string text)
        {
            return ServerUtility.Encrypt(text, ConstantData.TYCOON);
        }
    }
}
