/*
 * Sends purchase receipts to the server for validation, in blocking and callback forms. Google
 * receipts arrive as JSON: single quotes are converted and the receipt is parsed, and only its
 * product id and purchase token are posted. Apple receipts are posted unchanged as the token.
 * Every request goes to RECEIPT_URL with the caller's description as details.
 */
using System;
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    // 영수증 검증 
    public class _Receipt
    {
        /// <summary>
        /// Single shared instance; InitInstance is internal and the constructor is private, so only
        /// this assembly creates it.
        /// </summary>
        private static _Receipt Instance;

        private static readonly object syncRoot = new object();
        /// <summary>
        /// 인스턴스를 생성하는 메서드
        /// </summary>
        /// <returns>
        /// 생성된 인스턴스를 반환
        /// </returns>
        internal static _Receipt InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new _Receipt();
                }
            }
            return Instance;
        }
        private _Receipt()
        {
        }
        ~_Receipt()
        {
        }

        /// <summary>
        /// FromJson exceptions are not caught here, so malformed receipt JSON throws to the caller
        /// before any request is made.
        /// </summary>
        public BackendReturnObject IsValidateGooglePurchase(string json, string receiptDescription)
        {
            string url = URLS.RECEIPT_URL;

            //' to " 로 교체
            //Json Deserialize 에러 방지
            GooglePurchase result = GooglePurchase.FromJson(json.Replace("'", "\""));

            Param value = new Param();
            // Only productId and purchaseToken are taken from the parsed receipt; the rest of the
            // receipt is not sent.
            value.Add("productId",  result.PayloadData.PurchaseData.productId);
            value.Add("token",  result.PayloadData.PurchaseData.purchaseToken);
            value.Add("details", receiptDescription);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };
            return ServerNetWork.GetInstance().POST(args);
        }


        /// <summary>
        /// The receipt string is sent as the token exactly as given, with no quote replacement and
        /// no parsing, and no productId key is sent.
        /// </summary>
        public BackendReturnObject IsValidateApplePurchase(string json, string receiptDescription)
        {
            string url = URLS.RECEIPT_URL;

            Param value = new Param();

            value.Add("token", json);
            value.Add("details", receiptDescription);
            
            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };
            
            return ServerNetWork.GetInstance().POST(args);
        }

        /// <summary>
        /// Parsing happens synchronously before the request is queued, so a malformed receipt
        /// throws from this call and isfinish is never invoked.
        /// </summary>
        public void IsValidateGooglePurchase(string json, string receiptDescription, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.RECEIPT_URL;

            //' to " 로 교체
            //Json Deserialize 에러 방지
            GooglePurchase result = GooglePurchase.FromJson(json.Replace("'", "\""));
            
            Param value = new Param();
            value.Add("productId", result.PayloadData.PurchaseData.productId);
            value.Add("token", result.PayloadData.PurchaseData.purchaseToken);
            value.Add("details", receiptDescription);
            
            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            // The POST runs through BeginInvoke; the completion goes to FinishChecker.resultCheck2
            // with isfinish.
            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public void IsValidateApplePurchase(string json, string receiptDescription, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.RECEIPT_URL;
            
            Param value = new Param();

            value.Add("token", json);
            value.Add("details", receiptDescription);
            
            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            // Same asynchronous path as the Google form; only the body differs.
            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }
    }
}
