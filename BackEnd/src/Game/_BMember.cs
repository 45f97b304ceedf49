using BackEnd.Util;
using BackEnd.Value;
using UnityEngine;

namespace BackEnd.Game
{
    // 회원 기능: sign-up and login with the game's own id, and the member's nickname.
    public class _BMember
    {
        private static _BMember Instance;
        private static readonly object syncRoot = new object();

        internal static _BMember InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new _BMember();
                }
            }

            return Instance;
        }

        private _BMember()
        {
        }

        /// <summary>
        /// A new member is logged in at once; an id already taken gets 409.
        /// </summary>
        public BackendReturnObject CustomSignUp(string id, string password, string etc)
        {
            return SignIn(URLS.CUSTOM_SIGNUP, id, password, etc);
        }

        /// <summary>
        /// An unknown id or a wrong password gets 401.
        /// </summary>
        public BackendReturnObject CustomLogin(string id, string password, string etc)
        {
            return SignIn(URLS.CUSTOM_LOGIN, id, password, etc);
        }

        /// <summary>
        /// With overwrite, the nickname replaces the member's current one; without it, a member
        /// who already has one gets 409. A nickname another member holds gets 409 either way.
        /// </summary>
        public BackendReturnObject CreateNickname(bool overwrite, string nickname)
        {
            Param value = new Param();
            value.Add("nickname", nickname);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = URLS.NICKNAME,
                parameterList = value.GetValue()
            };

            return overwrite ? ServerNetWork.GetInstance().PUT(args) : ServerNetWork.GetInstance().POST(args);
        }

        /// <summary>
        /// A successful answer carries the access token; it is kept for the next requests and
        /// saved for the next session.
        /// </summary>
        private BackendReturnObject SignIn(string url, string id, string password, string etc)
        {
            Param value = new Param();
            value.Add("id", id);
            value.Add("password", password);
            value.Add("etc", etc);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = value.GetValue()
            };

            BackendReturnObject result = ServerNetWork.GetInstance().POST(args);
            if (result.IsSuccess())
            {
                Token.accessToken = result.GetReturnValuetoJSON()["access_token"].ToString();
                PlayerPrefs.SetString("access_token", Token.accessToken);
                PlayerPrefs.Save();
            }

            return result;
        }
    }
}
