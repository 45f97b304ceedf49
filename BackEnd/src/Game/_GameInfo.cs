using System.Collections;
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    // 게임 정보 기능: the member's rows in the server's tables, each known by its inDate, and the
    // game's logs.
    public class _GameInfo
    {
        private static _GameInfo Instance;
        private static readonly object syncRoot = new object();

        internal static _GameInfo InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new _GameInfo();
                }
            }

            return Instance;
        }

        private _GameInfo()
        {
        }

        /// <summary>
        /// Adds a row to the table; the answer's GetInDate names it.
        /// </summary>
        public void Insert(string table, Param param, FinishChecker.isCompleted isfinish)
        {
            RequestArgument args = new RequestArgument
            {
                RequestUrl = URLS.GAMEINFO_URL + table,
                parameterList = param.GetValue()
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        /// <summary>
        /// Sets the given fields of the member's row; a row that is not there gets 404.
        /// </summary>
        public void Update(string table, string inDate, Param param, FinishChecker.isCompleted isfinish)
        {
            RequestArgument args = new RequestArgument
            {
                RequestUrl = URLS.GAMEINFO_URL + table + "/" + inDate,
                parameterList = param.GetValue()
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().PUT;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public BackendReturnObject InsertLog(string logType, Param param)
        {
            SortedList value = new SortedList();
            value.Add("logType", logType);
            value.Add("param", param.GetValue());

            RequestArgument args = new RequestArgument
            {
                RequestUrl = URLS.GAMELOG_URL,
                parameterList = value
            };

            return ServerNetWork.GetInstance().POST(args);
        }
    }
}
