/*
 * Manages the player's TBC balance and the requests that change or read it on the server. Charging
 * posts a store receipt's product id and token with type "save"; spending posts a product uuid
 * with type "use"; both go to the same URL. The charge overloads that take raw receipt JSON
 * convert single quotes, parse the receipt, and then delegate to the id-and-token overload. The
 * balance is cached locally and changes only through UpdateTBC, which reads successful responses.
 * Every request has a blocking form and a callback form that runs through delegate BeginInvoke and
 * FinishChecker.resultCheck2.
 */
using System;
using BackEnd.Util;
using BackEnd.Value;
using LitJson;
using UnityEngine;

namespace BackEnd.Game
{
    // 게이머 다이아 기능
    public class TbcWallet
    {
        /// <summary>
        /// Fixed at construction: iOS maps to "apple", and every other os, including unknown ones,
        /// maps to "google". Only charge requests send it.
        /// </summary>
        private string platform;
        private static TbcWallet Instance;
        private static readonly object syncRoot = new object();
        internal static TbcWallet InitInstance(string os)
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new TbcWallet(os);
                }
            }
            return Instance;
        }

        /// <summary>
        /// Cached balance text; it stays an empty string until UpdateTBC sees a response carrying
        /// amountTBC.
        /// </summary>
        private string gamerTBC = "";
        private TbcWallet(string os)
        {
            if (os == Backend.OSiOS)
                platform = "apple";
            else
                platform = "google";
        }
        ~TbcWallet()
        {
        }

        /// <summary>
        /// Only status "200" or "201" with an amountTBC key replaces the cache. For example, a
        /// "404" response, or a 200 without that key, leaves the previous value in place.
        /// </summary>
        internal void UpdateTBC(BackendReturnObject result)
        {
            string statuscode = result.GetStatusCode();
            if (statuscode == "200" || statuscode == "201")
            {
                JsonData returnValue = result.GetReturnValuetoJSON();
                if (result.JsonDataContaionsKey(returnValue, "amountTBC"))
                {
                    gamerTBC = returnValue["amountTBC"].ToString();
                }
            }
        }

        /// <summary>
        /// Reads the cache only and never contacts the server.
        /// </summary>
        public string GetAmountTBC()
        {
            return gamerTBC;
        }

        public BackendReturnObject GetProductList()
        {
            string url = URLS.PRODUCT_URL;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        /// <summary>
        /// Sends type "save" together with the platform, so the server receives both the store and
        /// the receipt token.
        /// </summary>
        public BackendReturnObject ChargeTBC(string productId, string receiptToken, string details)
        {
            string url = URLS.TBC_USE_URL;

            Param value = new Param();
            value.Add("type", "save");
            value.Add("platform", platform);
            value.Add("productId", productId);
            value.Add("token", receiptToken);
            value.Add("details", details);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            return ServerNetWork.GetInstance().POST(args);
        }

        public BackendReturnObject ChargeTBC(string receiptJson, string details)
        {
            BackendReturnObject result = new BackendReturnObject();

            // With an empty access token, the method returns a fresh, empty result and sends no
            // request.
            if (Token.accessToken.Length > 0)
            {
                string url = URLS.TBC_USE_URL;

                //' to " 로 교체
                //Json Deserialize 에러 방지
                string receipt_json = receiptJson.Replace("'", "\"");

                GooglePurchase gp;

                try
                {
                    gp = GooglePurchase.FromJson(receipt_json);
                }
                catch (Exception e)
                {
                    // A parse failure is reported in the returned object: the message is set and
                    // the exception text is placed in the return value.
                    result.SetMessage("Not a Receipt Json Format");
                    result.SetReturnValue(e.ToString());
                    return result;
                }

                // Delegates to the id-and-token overload, so the request body is built in one
                // place for both overloads.
                return ChargeTBC(gp.PayloadData.PurchaseData.productId, gp.PayloadData.PurchaseData.purchaseToken, details);
            }

            return result;
        }

        /// <summary>
        /// Shares TBC_USE_URL with charging; only the type "use" and the productUuid key tell the
        /// two requests apart. No platform is sent.
        /// </summary>
        public BackendReturnObject UseTBC(string productUuid, string details)
        {
            string url = URLS.TBC_USE_URL;

            Param value = new Param();
            value.Add("type", "use");
            value.Add("productUuid", productUuid);
            value.Add("details", details);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            return ServerNetWork.GetInstance().POST(args);
        }

        /// <summary>
        /// The response is returned as received; the cached balance changes only if the caller
        /// passes it to UpdateTBC.
        /// </summary>
        public BackendReturnObject GetTBC()
        {
            string url = URLS.TBC_URL;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        /// <summary>
        /// Returns immediately; isfinish is reached through FinishChecker.resultCheck2 once the GET
        /// completes.
        /// </summary>
        public void GetProductList(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.PRODUCT_URL;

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

        public void ChargeTBC(string productId, string receiptToken, string details, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.TBC_USE_URL;

            Param value = new Param();
            value.Add("type", "save");
            value.Add("platform", platform);
            value.Add("productId", productId);
            value.Add("token", receiptToken);
            value.Add("details", details);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public void ChargeTBC(string receiptJson, string details, FinishChecker.isCompleted isfinish)
        {
            // With an empty access token, the method returns without sending a request or calling
            // isfinish.
            if (Token.accessToken.Length > 0)
            {
                string url = URLS.TBC_USE_URL;

                //' to " 로 교체
                //Json Deserialize 에러 방지
                string receipt_json = receiptJson.Replace("'", "\"");
                GooglePurchase gp;

                try
                {
                    gp = GooglePurchase.FromJson(receipt_json);
                }
                catch (Exception e)
                {
                    // On a parse failure, the error is only logged, and isfinish is not called.
                    Debug.LogError("Not a Receipt Json Format\n" + e);
                    return;
                }

                // A receipt missing productId or purchaseToken also ends the call with no request
                // and no callback.
                if (gp.PayloadData.PurchaseData.productId == null || gp.PayloadData.PurchaseData.purchaseToken == null)
                    return;

                ChargeTBC(gp.PayloadData.PurchaseData.productId, gp.PayloadData.PurchaseData.purchaseToken, details, isfinish);
            }
        }

        /// <summary>
        /// Same request body as the blocking UseTBC, sent asynchronously.
        /// </summary>
        public void UseTBC(string productUuid, string details, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.TBC_USE_URL;

            Param value = new Param();
            value.Add("type", "use");
            value.Add("productUuid", productUuid);
            value.Add("details", details);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        /// <summary>
        /// Like the blocking GetTBC, this does not update the cached balance itself.
        /// </summary>
        public void GetTBC(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.TBC_URL;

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
    }
}
