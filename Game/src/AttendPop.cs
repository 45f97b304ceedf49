/*
 * Runs a ten-day attendance reward cycle. Each time the popup opens, Init draws day labels, reward
 * counts, icons and check marks from three parallel reward tables and the saved attendance count.
 * It then compares the current time with the saved claim date. Once a day has passed, it advances
 * the count, saves the start of today, mails that day's reward through AttendToday, and reveals
 * the new check mark after a short delay in CheckAction.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class AttendPop : MonoBehaviour
{
    /// <summary>
    /// When true, PopupClose reopens the settings popup; PopupShow sets this flag and defaults it
    /// to true.
    /// </summary>
    public bool IsSetting;

    public Image[] Icon;
    public GameObject[] Check;

    public Text[] dayText;
    public Text[] countText;

    /// <summary>
    /// Parallel per-day tables, where index i belongs to day i+1: reward type, reward index and
    /// reward count. Type 1 takes a shop item sprite, and the other types use the other image
    /// lookups in Init.
    /// </summary>
    readonly ObscuredInt[] AttendType = new ObscuredInt[] { 1, 1, 1, 1, 1, 0, 0, 1, 1, 1 };
    readonly ObscuredInt[] AttendIdx = new ObscuredInt[] { 38,39,40,23,17,154,155,24,26,41 };
    readonly ObscuredInt[] AttendCnt = new ObscuredInt[] { 2,  2, 2, 1, 1, 5, 5, 2, 2, 1 };

    public void PopupShow(bool isSetting = true)
    {
        gameObject.SetActive(true);
        IsSetting = isSetting;
        Init();
    }

    public void PopupClose()
    {
        GameManager.getInstance().UiClickSoundPlay();
        gameObject.SetActive(false);
        if (IsSetting)
        {
            GameManager.getInstance().mSettingPop.PopupShow();
        }
    }

    void Init()
    {
        // A count of 10 means the last cycle is finished, so it restarts at 0 and the loop below
        // clears every mark; the next claim then grants day 1.
        if ((int)GameManager.getInstance().mUserData.attendCount == 10)
        {
            GameManager.getInstance().mUserData.attendCount = (ObscuredInt)0;
        }

        // The loop runs to Check.Length, so Icon, dayText, countText and the ten-entry tables must
        // each be at least that long.
        for (int i = 0; i < Check.Length; i++)
        {
            dayText[i].text = (i + 1) + "일차";
            countText[i].text = string.Format("{0:#,##0}", AttendCnt[i].ToString());

            if (AttendType[i] == 1)
            {
                // Any exception from the sprite lookup is caught and ignored, which leaves the
                // icon's current sprite in place.
                try
                {
                    Icon[i].sprite = ImageManager.getInstance().mShopItemImage[(int)AttendIdx[i]];
                }
                catch (Exception) { }
            }
            else if (AttendType[i] == 2)
            {
                if (AttendIdx[i] == 0)
                {
                    Icon[i].sprite = ImageManager.getInstance().mGemImage;
                }
                else if (AttendIdx[i] == 1)
                {
                    Icon[i].sprite = ImageManager.getInstance().mGoldImage;
                }
                else
                {
                    Icon[i].sprite = ImageManager.getInstance().mElementalImage;
                }
            }
            else
            {
                Icon[i].sprite = GameManager.getInstance().GetMetImage(AttendIdx[i]);
            }

            // Days below the count are shown as claimed: a count of 3 checks days 1 to 3.
            if ((int)GameManager.getInstance().mUserData.attendCount > i)
            {
                Check[i].SetActive(true);
            }
            else
            {
                Check[i].SetActive(false);
            }
        }

        DateTime lastAttendDate = Convert.ToDateTime((string)GameManager.getInstance().mUserData.attendDate);

        // TotalDays >= 1 requires a full 24 hours to have passed since the saved date.
        if ((GameManager.getInstance().getNowDate() - lastAttendDate).TotalDays >= 1)
        {
            GameManager.getInstance().mUserData.attendCount++;

            DateTime now = GameManager.getInstance().getNowDate();
            // Removing seconds, minutes and hours moves the saved time back to the start of the
            // day. For example, a claim at 15:00 saves that day's 00:00, so the next claim becomes
            // possible from the following midnight.
            now = now.AddSeconds(-now.Second);
            now = now.AddMinutes(-now.Minute);
            now = now.AddHours(-now.Hour);

            GameManager.getInstance().mUserData.attendDate = now.ToString();

            AttendToday();
            StartCoroutine(CheckAction());
        }
    }

    /// <summary>
    /// Init's loop ran before the count was incremented, so it left the new day's mark hidden. This
    /// coroutine shows the mark at index count - 1 after 0.7 seconds, with the build sound played
    /// at the camera's position.
    /// </summary>
    IEnumerator CheckAction()
    {
        yield return new WaitForSeconds(0.7f);
        SoundManager.getInstance().PlayClip(ConstantData.BUILD_SOUND, GameManager.getInstance().mMainCameraTrs.position);
        Check[(int)GameManager.getInstance().mUserData.attendCount - 1].SetActive(true);
    }

    /// <summary>
    /// Must run after the count has been incremented, because it reads the tables at count - 1 (0
    /// to 9). The mail key joins year, month, day and the current second without separators, and a
    /// key already in the mailbox is skipped. The window check runs from 30 seconds before now to a
    /// year after, so the new-mail icon is set whenever the mail is added.
    /// </summary>
    public void AttendToday()
    {
        UserMailData mailData = new UserMailData();
        mailData.idx = "a" + GameManager.getInstance().getNowDate().Year.ToString() + GameManager.getInstance().getNowDate().Month.ToString() + GameManager.getInstance().getNowDate().Day.ToString() + GameManager.getInstance().getNowDate().Second.ToString();
        mailData.contents = "매일매일 출석체크 보상입니다!";
        mailData.rewardIdx = AttendIdx[(int)GameManager.getInstance().mUserData.attendCount - 1].ToString();
        mailData.rewardCnt = AttendCnt[(int)GameManager.getInstance().mUserData.attendCount - 1].ToString();
        mailData.rewardType = AttendType[(int)GameManager.getInstance().mUserData.attendCount - 1].ToString();
        mailData.startDate = GameManager.getInstance().getNowDate().ToString();
        mailData.endDate = GameManager.getInstance().getNowDate().AddYears(1).ToString();

        if (!GameManager.getInstance().mUserData.UserMailData.ContainsKey(mailData.idx))
        {
            GameManager.getInstance().mUserData.UserMailData.Add(mailData.idx, mailData);

            DateTime startTime = GameManager.getInstance().getNowDate().AddSeconds(-30);
            DateTime endTime = GameManager.getInstance().getNowDate().AddYears(1);
            DateTime now = GameManager.getInstance().getNowDate();

            if (DateTime.Compare(now, startTime) >= 0 && DateTime.Compare(endTime, now) >= 0)
            {
                GameManager.getInstance().SetNewMailIcon(true);
            }
        }
    }
}
