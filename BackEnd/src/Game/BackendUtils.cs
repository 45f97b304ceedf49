/*
 * Validates the client settings against the server once, when the single shared instance is built,
 * and then exposes simple server queries: time, status and latest app version. Construction checks
 * that every required setting is present, then makes a blocking validation request and loads the
 * saved access token. Each query exists in two forms. The blocking form returns the response
 * directly. The callback form runs the same GET through delegate BeginInvoke and hands the async
 * result plus the caller's callback to FinishChecker.resultCheck2. The instance keeps the os
 * string it was given, and GetLatestVersion uses it to choose the URL suffix.
 */
using System;
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    // 게이머 운영 기능
    public class BackendUtils
    {
        private string os;

        /// <summary>
        /// Stays null until a constructor call finishes without throwing, so a failed
        /// initialization can be retried by calling InitInstance again.
        /// </summary>
        private static BackendUtils Instance;

        private static readonly object syncRoot = new object();
        /// <summary>
        /// Uses double-checked locking. Once Instance is set, every later call returns it and
        /// ignores all of its arguments, even if they differ from the first call's.
        /// </summary>
        internal static BackendUtils InitInstance(string clientAppId, string packageName, string appSignatureKey, 
            string os, string osVersion, string deviceModel, string hashString)
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    // A second check is needed inside the lock because two threads can both pass
                    // the outer check; without it, the second thread would build and validate
                    // another instance.
                    if (Instance == null)
                        Instance = new BackendUtils(clientAppId, packageName, appSignatureKey, os,
                            osVersion, deviceModel, hashString);
                }
            }

            return Instance;
        }

        private BackendUtils(string clientAppId, string packageName, string appSignatureKey, string os,
            string osVersion, string deviceModel, string hashString)
        {
            // ServerNetWork must be initialized first, because CheckServerSettings below sends its
            // validation request through it.
            if (ServerNetWork.GetInstance() == null) throw new Exception("ServerNetWork is not Initialize");
            if (string.IsNullOrEmpty(clientAppId)) throw new Exception("clientAppId is empty");
            if (string.IsNullOrEmpty(appSignatureKey)) throw new Exception("appSignatureKey is empty");
            if (string.IsNullOrEmpty(osVersion)) throw new Exception("osVersion is empty");
            if (string.IsNullOrEmpty(deviceModel)) throw new Exception("deviceModel is empty");
            if (string.IsNullOrEmpty(packageName)) throw new Exception("packageName is empty");
            if (string.IsNullOrEmpty(os)) throw new Exception("os is empty");
            this.os = os;
            // hashString is required only when os equals Backend.OSAndroid; on other platforms it
            // may be null or empty.
            if (os.Equals(Backend.OSAndroid) && string.IsNullOrEmpty(hashString)) throw new Exception("hashString is empty");
            UnityEngine.Debug.Log($@"GalriRex dll v{version}");

            // This is a blocking network round trip on the calling thread. The stored token is
            // loaded only after the server accepts the settings.
            if (CheckServerSettings())
            {
                // Restores a token saved earlier under "access_token"; Unity's GetString returns
                // an empty string when no such key is stored.
                Token.accessToken = UnityEngine.PlayerPrefs.GetString("access_token");
                UnityEngine.Debug.Log(@"Server setting success");
            }
            else
            {
                // Throwing here means InitInstance never assigns Instance.
                throw new Exception(@" 'Client App Id' or 'Client Signature Key' is incorrect");
            }
        }

        /// <summary>
        /// 서버 설정 확인 메서드
        /// </summary>
        /// <returns>
        /// 서버 설정 확인 결과
        /// </returns>
        bool CheckServerSettings()
        {
            string url = URLS.VALIDATESERVERSETTING;

            // On failure, the response text is logged and false is returned; the constructor then
            // turns that into an exception.
            BackendReturnObject a = ServerNetWork.GetInstance().VALIDATE_SERVER(url);

            if (a.IsSuccess())
                return true;
            else
            {
                UnityEngine.Debug.LogError(a.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the lower-cased Unity platform name captured when the static fields initialize.
        /// It does not depend on the os argument given to InitInstance.
        /// </summary>
        public static string __GetOS()
        {
            return staticOs;
        }

        public static string __Version()
        {
            return version;
        }

        /// <summary>
        /// createDate is set from DateTime.Now when the statics initialize, so it reflects the run
        /// date, formatted yyyy-MM-dd.
        /// </summary>
        public static string __CreateDate()
        {
            return createDate;
        }

        // hash
        public string GetGoogleHash()
        {
            // On any non-Android os, returns an empty string without calling the Android helper.
            if (Backend.os != Backend.OSAndroid) return "";
            return Backend.Android.GetGoogleHash();
        }
        
        /// <summary>
        /// Blocks the calling thread until the GET completes and returns the response as received.
        /// </summary>
        public BackendReturnObject GetServerTime()
        {
            string url = URLS.TIME_GET;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        public BackendReturnObject GetServerStatus()
        {
            string url = URLS.GET_SERVER_STATUS;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        public BackendReturnObject GetLatestVersion()
        {
            string url = URLS.GET_LATEST_VERSION;

            // The suffix selects the platform. For example, on Android the URL becomes
            // GET_LATEST_VERSION followed by "a".
            if (os.Equals(Backend.OSAndroid))
                url += "a";
            else if (os.Equals(Backend.OSiOS))
                url += "i";
            else
            {
                // For any other os, an error object is built locally and no request is sent.
                BackendReturnObject tmp = new BackendReturnObject();
                tmp.SetErrorCode("NotFoundException");
                tmp.SetMessage("Not Available OS");
                return tmp;
            }

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
            };


            return ServerNetWork.GetInstance().GET(args);
        }
        
        /// <summary>
        /// Returns as soon as the request is queued. When the GET finishes, its IAsyncResult and
        /// isfinish are passed to FinishChecker.resultCheck2.
        /// </summary>
        public void GetServerTime(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.TIME_GET;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public void GetServerStatus(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_SERVER_STATUS;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public void GetLatestVersion(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_LATEST_VERSION;

            if (os.Equals(Backend.OSAndroid))
                url += "a";
            else if (os.Equals(Backend.OSiOS))
                url += "i";
            else
            {
                var tmp = new BackendReturnObject();
                tmp.SetErrorCode("NotFoundException");
                tmp.SetMessage("Not Available OS");
                // For an unsupported os, isfinish runs synchronously before this method returns,
                // unlike the request path.
                isfinish(tmp);
                return;
            }

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }
        
        private static string version = "3.4.2";
        /// <summary>
        /// These statics initialize on first use of the class, before the constructor body that
        /// logs version runs.
        /// </summary>
        private static string staticOs = UnityEngine.Application.platform.ToString().ToLower();
        private static string createDate = DateTime.Now.ToString("yyyy-MM-dd");
    }
}
