using System.IO;
using System.Net;
using System.Text;
using BackEnd.Value;
using LitJson;

namespace BackEnd.Util
{
    // 서버 통신: every request to the server. Each carries the app id and signature key, and the
    // member's access token once there is one; the answer's status and body come back in a
    // BackendReturnObject.
    public class ServerNetWork
    {
        private static ServerNetWork Instance;
        private static readonly object syncRoot = new object();

        private readonly string address;
        private readonly string clientAppId;
        private readonly string appSignatureKey;

        internal static ServerNetWork InitInstance(string address, string clientAppId, string appSignatureKey)
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new ServerNetWork(address, clientAppId, appSignatureKey);
                }
            }

            return Instance;
        }

        /// <summary>
        /// Null until Backend.Initialize has created the instance.
        /// </summary>
        public static ServerNetWork GetInstance()
        {
            return Instance;
        }

        private ServerNetWork(string address, string clientAppId, string appSignatureKey)
        {
            this.address = address.TrimEnd('/');
            this.clientAppId = clientAppId;
            this.appSignatureKey = appSignatureKey;
        }

        public BackendReturnObject GET(RequestArgument args)
        {
            return Send("GET", args, true);
        }

        public BackendReturnObject POST(RequestArgument args)
        {
            return Send("POST", args, true);
        }

        public BackendReturnObject PUT(RequestArgument args)
        {
            return Send("PUT", args, true);
        }

        public BackendReturnObject DELETE(RequestArgument args)
        {
            return Send("DELETE", args, true);
        }

        /// <summary>
        /// Asks the server whether it knows this app id and signature key; sent without the
        /// access token, as it runs before any login.
        /// </summary>
        public BackendReturnObject VALIDATE_SERVER(string url)
        {
            return Send("GET", new RequestArgument { RequestUrl = url }, false);
        }

        private BackendReturnObject Send(string method, RequestArgument args, bool withToken)
        {
            BackendReturnObject result = new BackendReturnObject();

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address + args.RequestUrl);
            request.Method = method;
            request.Headers["x-client-app-id"] = clientAppId;
            request.Headers["x-signature-key"] = appSignatureKey;
            if (withToken && Token.accessToken.Length > 0)
                request.Headers["Authorization"] = "Bearer " + Token.accessToken;

            try
            {
                if (args.parameterList != null)
                {
                    byte[] body = Encoding.UTF8.GetBytes(JsonMapper.ToJson(args.parameterList));
                    request.ContentType = "application/json";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    Read(response, result);
            }
            catch (WebException e)
            {
                // A 4xx or 5xx answer arrives as an exception that still holds the response; a
                // failed connection has none, and only its error and message are reported.
                if (e.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)e.Response)
                        Read(response, result);
                }
                else
                {
                    result.SetErrorCode(e.Status.ToString());
                    result.SetMessage(e.Message);
                }
            }

            // The wallet caches the balance that the TBC services answer with.
            if (args.RequestUrl == URLS.TBC_URL || args.RequestUrl == URLS.TBC_USE_URL)
                Backend.TBC.UpdateTBC(result);

            return result;
        }

        private static void Read(HttpWebResponse response, BackendReturnObject result)
        {
            string body;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                body = reader.ReadToEnd();

            result.SetStatusCode(((int)response.StatusCode).ToString());
            result.SetReturnValue(body);

            // An error answer names its error code and message.
            if (!result.IsSuccess() && body.StartsWith("{"))
            {
                JsonData error = JsonMapper.ToObject(body);
                if (result.JsonDataContaionsKey(error, "errorCode")) result.SetErrorCode(error["errorCode"].ToString());
                if (result.JsonDataContaionsKey(error, "message")) result.SetMessage(error["message"].ToString());
            }
        }
    }
}
