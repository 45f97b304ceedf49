namespace BackEnd.Util
{
    // 액세스 토큰: the member's access token, sent with every request once a sign-up or login gave
    // one; empty before.
    public static class Token
    {
        public static string accessToken = "";
    }
}
