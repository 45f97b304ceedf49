namespace BackEnd.Value
{
    // 서버 경로: the paths of the server's services, under the address in the settings file.
    public static class URLS
    {
        public const string VALIDATESERVERSETTING = "/v1/validate";
        public const string TIME_GET = "/v1/utils/time";
        public const string GET_SERVER_STATUS = "/v1/utils/status";
        // Followed by "a" (Android) or "i" (iOS).
        public const string GET_LATEST_VERSION = "/v1/utils/version/";

        public const string CUSTOM_SIGNUP = "/v1/user/custom";
        public const string CUSTOM_LOGIN = "/v1/user/custom/login";
        public const string NICKNAME = "/v1/user/nickname";
        public const string PUSH_URL = "/v1/push";

        // Followed by the table name, then "/" and the row's inDate for an update.
        public const string GAMEINFO_URL = "/v1/gameinfo/";
        public const string GAMELOG_URL = "/v1/gamelog";

        public const string GAMEINFO_GET_CHARTLIST = "/v1/chart";
        // Followed by the chart file's uuid.
        public const string GAMEINFO_GET_CHART = "/v1/chart/";

        public const string PRODUCT_URL = "/v1/tbc/product";
        public const string TBC_URL = "/v1/tbc";
        public const string TBC_USE_URL = "/v1/tbc/use";

        public const string RECEIPT_URL = "/v1/receipt";

        public const string ROOM_URL = "/v1/room";
    }
}
