using LitJson;

namespace BackEnd.Value
{
    // 구글 영수증: the Google Play receipt as Unity IAP hands it over,
    // {"Store":"GooglePlay","TransactionID":...,"Payload":"{\"json\":\"{...purchase...}\",\"signature\":...}"}:
    // Payload and its json member are JSON texts inside strings, parsed in turn.
    public class GooglePurchase
    {
        public string Payload;
        public GooglePayloadData PayloadData;

        /// <summary>
        /// Throws when the text, its Payload or the purchase inside it is not JSON.
        /// </summary>
        public static GooglePurchase FromJson(string json)
        {
            GooglePurchase purchase = JsonMapper.ToObject<GooglePurchase>(json);
            purchase.PayloadData = JsonMapper.ToObject<GooglePayloadData>(purchase.Payload);
            purchase.PayloadData.PurchaseData = JsonMapper.ToObject<GooglePurchaseData>(purchase.PayloadData.json);
            return purchase;
        }
    }

    public class GooglePayloadData
    {
        public string json;
        public GooglePurchaseData PurchaseData;
    }

    // Keys that the purchase holds besides these (orderId, purchaseTime...) are skipped.
    public class GooglePurchaseData
    {
        public string productId;
        public string purchaseToken;
    }
}
