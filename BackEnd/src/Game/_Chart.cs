/*
 * Fetches the list of game charts from the server and caches each selected chart's contents in
 * Unity PlayerPrefs, keyed by chart name. SaveChart walks the list response and makes one blocking
 * content request per chart. It writes to PlayerPrefs only when a download succeeded and the
 * stored text is missing or different. GetChartAndSave, in both blocking and callback forms,
 * chains the list request into SaveChart. Plain list and content queries exist in both forms as
 * well.
 */
using BackEnd.Util;
using BackEnd.Value;
using UnityEngine;
using LitJson;

namespace BackEnd.Game
{
    // 게이머 게임정보(로컬 테이블) 기능
    public class _Chart
    {
        /// <summary>
        /// Shared instance created by InitInstance; the public constructor still allows other
        /// instances to be made.
        /// </summary>
        private static _Chart Instance;
        private static readonly object syncRoot = new object();
        /// <summary>
        /// 인스턴스를 생성하는 메서드
        /// </summary>
        /// <returns>
        /// 생성된 인스턴스를 반환
        /// </returns>
        public static _Chart InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new _Chart();
                }
            }

            return Instance;
        }
        public _Chart()
        {
        }
        ~_Chart()
        {
        }
        
        /// <summary>
        /// Does nothing unless the list request succeeded. Rows without selectedChartFile are
        /// skipped, and each remaining row costs one blocking content request, so ten charts mean
        /// ten sequential round trips.
        /// </summary>
        public void SaveChart(BackendReturnObject BRO)
        {
            if (BRO.IsSuccess())
            {
                JsonData ChartList = BRO.GetReturnValuetoJSON();
                JsonData Chart;
                BackendReturnObject BRO1 = new BackendReturnObject();

                if(ChartList["rows"].Count > 0)
                {
                    for (int i = 0; i < ChartList["rows"].Count; i++)
                    {
                        if (BRO1.JsonDataContaionsKey(ChartList["rows"][i], "selectedChartFile"))
                        {
                            Chart = ChartList["rows"][i]["selectedChartFile"]["M"];
                            string ChartName = ChartList["rows"][i]["chartName"]["S"].ToString();
                            // The uuid of the selected chart file identifies which contents to
                            // download; the chart name becomes the PlayerPrefs key.
                            BRO1 = GetChartContents(Chart["uuid"]["S"].ToString());

                            // GetString returns an empty string for a missing key, so this
                            // separates charts already cached from new ones.
                            if (PlayerPrefs.GetString(ChartName).Length > 0)
                            {
                                // Only a download with status 200 can replace a cached chart.
                                if ((BRO1.GetStatusCode().Equals("200") || BRO1.GetStatusCode().Equals(200))
                                    && !PlayerPrefs.GetString(ChartName).Equals(BRO1.GetReturnValue()))
                                {
                                    PlayerPrefs.SetString(ChartName, BRO1.GetReturnValue());
                                    PlayerPrefs.Save();
                                }
                            }
                            else
                            {
                                // A new chart is stored only on a 200 response; a failed download
                                // leaves no key behind.
                                if (BRO1.GetStatusCode().Equals("200") || BRO1.GetStatusCode().Equals(200))
                                {
                                    PlayerPrefs.SetString(ChartName, BRO1.GetReturnValue());
                                    PlayerPrefs.Save();
                                }
                            }
                        }
                    }
                }
            }
        }

        public BackendReturnObject GetChartList()
        {
            string url = URLS.GAMEINFO_GET_CHARTLIST;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        /// <summary>
        /// Returns the list response, not chart contents; the contents are available only through
        /// PlayerPrefs afterwards.
        /// </summary>
        public BackendReturnObject GetChartAndSave()
        {
            BackendReturnObject result = GetChartList();
            SaveChart(result);
            return result;
        }

        public BackendReturnObject GetChartContents(string chart)
        {
            // The chart id is appended to the URL as given, with no separator or encoding added.
            string url = URLS.GAMEINFO_GET_CHART + chart;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        public void GetChartList(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GAMEINFO_GET_CHARTLIST;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        /// <summary>
        /// As the blocking form: the charts of the list are saved before isfinish gets the list.
        /// </summary>
        public void GetChartAndSave(FinishChecker.isCompleted isfinish)
        {
            // SaveChart runs inside the list callback, so its per-chart blocking downloads happen
            // on whatever thread delivers that callback.
            GetChartList(result =>
            {
                SaveChart(result);
                isfinish(result);
            });
        }

        public void GetChartContents(string chart, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GAMEINFO_GET_CHART + chart;
            
            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            // Returns immediately; isfinish is reached through FinishChecker.resultCheck2.
            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }
    }
}
