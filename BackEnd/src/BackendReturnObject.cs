using LitJson;

namespace BackEnd
{
    // 서버 응답 객체: the status code, error code, message and body of one answer from the server.
    public class BackendReturnObject
    {
        private string statusCode = "";
        private string errorCode = "";
        private string message = "";
        private string returnValue = "";

        public string GetStatusCode()
        {
            return statusCode;
        }

        public string GetReturnValue()
        {
            return returnValue;
        }

        /// <summary>
        /// Parses the body; throws when it is not JSON.
        /// </summary>
        public JsonData GetReturnValuetoJSON()
        {
            return JsonMapper.ToObject(returnValue);
        }

        public bool JsonDataContaionsKey(JsonData data, string key)
        {
            return data.IsObject && data.ContainsKey(key);
        }

        /// <summary>
        /// The inDate of the row an insert made, or an empty string when the answer holds none
        /// (a failed request).
        /// </summary>
        public string GetInDate()
        {
            if (!IsSuccess()) return "";
            JsonData json = GetReturnValuetoJSON();
            return JsonDataContaionsKey(json, "inDate") ? json["inDate"].ToString() : "";
        }

        /// <summary>
        /// True for any 2xx status.
        /// </summary>
        public bool IsSuccess()
        {
            return statusCode.Length == 3 && statusCode[0] == '2';
        }

        public void SetStatusCode(string statusCode)
        {
            this.statusCode = statusCode;
        }

        public void SetErrorCode(string errorCode)
        {
            this.errorCode = errorCode;
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        public void SetReturnValue(string returnValue)
        {
            this.returnValue = returnValue;
        }

        public override string ToString()
        {
            return "StatusCode : " + statusCode + "\nErrorCode : " + errorCode + "\nMessage : " + message +
                   "\nReturnValue : " + returnValue;
        }
    }
}
