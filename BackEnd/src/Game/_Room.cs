/*
 * Wraps the server's room REST endpoints, each of which has a blocking form and a callback form.
 * Every address is derived from ROOM_URL. The base path lists rooms (GET) and creates them (POST).
 * Adding "/" and a room id gives the path to read (GET), update (PUT) or delete (DELETE) one room.
 * Adding "/user" to that path gives the path to join (POST) or leave (DELETE) it. Bodies are built
 * with Param, and its SortedList becomes the request parameter list. The callback forms return at
 * once, and their results are passed to FinishChecker.resultCheck2.
 */
using System.Collections;
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    // 룸 기능
    internal class _Room
    {
        /// <summary>
        /// Single shared instance created by InitInstance; the class is internal, so it is used
        /// only inside this assembly.
        /// </summary>
        private static _Room Instance;
        private static readonly object syncRoot = new object();
        /// <summary>
        /// 인스턴스를 생성하는 메서드
        /// </summary>
        /// <returns>
        /// 생성된 인스턴스를 반환
        /// </returns>
        public static _Room InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new _Room();
                }
            }
            return Instance;
        }
        private _Room()
        {
        }
        ~_Room()
        {
        }

        /// <summary>
        /// 방 정보 메서드
        /// </summary>
        /// <returns>
        /// 방 정보 리턴
        /// </returns>
        public BackendReturnObject GetRoomList()
        {
            // GET on the base room path, with no parameters.
            string url = URLS.ROOM_URL;
            
            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        /// <summary>
        /// 원하는 룸 정보 메서드
        /// </summary>
        /// <param name="roomId">String: 룸 고유 아이디</param>
        /// <returns>
        /// 원하는 룸 정보 리턴
        /// </returns>
        public BackendReturnObject GetRoom(string roomId)
        {
            // The room id is concatenated without encoding. For example, roomId "r1" gives
            // ROOM_URL + "/r1", and an id containing "/" would change the path.
            string url = URLS.ROOM_URL + "/" + roomId;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(args);
        }

        /// <summary>
        /// 방 정보 삭제
        /// </summary>
        /// <param name="roomId">String: 룸 고유 아이디</param>
        public BackendReturnObject DeleteRoom(string roomId)
        {
            string url = URLS.ROOM_URL + "/" + roomId;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            // DELETE on the room's own path; ExitRoom uses the same path with "/user" added, so
            // the suffix is what separates deleting a room from leaving it.
            return ServerNetWork.GetInstance().DELETE(args);
        }

        /// <summary>
        /// 방 생성
        /// </summary>
        /// <returns>
        /// 만들어진 방 정보 리턴
        /// </returns>
        public BackendReturnObject CreateRoom(string title, string state, string gameInfo)
        {
            // All three fields are always sent, even when null or empty.
            string url = URLS.ROOM_URL;

            Param value = new Param();
            value.Add("title", title);
            value.Add("state", state);
            value.Add("gameInfo", gameInfo);

            // GetValue supplies the SortedList that the request serializes as its body parameters.
            SortedList list = value.GetValue();
            
            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = list
            };

            return ServerNetWork.GetInstance().POST(args);
        }

        /// <summary>
        /// 방 입장
        /// </summary>
        /// <param name="roomId">String: 룸 고유 아이디</param>
        public BackendReturnObject JoinRoom(string roomId)
        {
            string url = URLS.ROOM_URL + "/" + roomId + "/user";

            // The body is an empty parameter list; the room id in the path is the only input the
            // method sends.
            Param value = new Param();
            SortedList list = value.GetValue();

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = list
            };

            return ServerNetWork.GetInstance().POST(args);
        }

        /// <summary>
        /// 방 퇴장
        /// </summary>
        /// <param name="roomId">String: 룸 고유 아이디</param>
        public BackendReturnObject ExitRoom(string roomId)
        {
            // DELETE with no body on the "/user" path of the room.
            string url = URLS.ROOM_URL + "/" + roomId + "/user";

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().DELETE(args);
        }

        /// <summary>
        /// 방 정보 업데이트
        /// </summary>
        /// <param name="roomId">String: 룸 고유 아이디</param>
        /// <param name="title">String: 룸 이름</param>
        /// <param name="state">String: 룸 상태</param>
        /// <param name="gameInfo">String: 룸 게임 정보</param>
        public BackendReturnObject UpdateRoom(string roomId, string title = "", string state = "", string gameInfo = "")
        {
            // The three fields default to empty strings, and all keys are always sent, so an
            // omitted argument goes to the server as "" rather than being left out.
            string url = URLS.ROOM_URL + "/" + roomId;

            Param value = new Param();
            value.Add("title", title);
            value.Add("state", state);
            value.Add("gameInfo", gameInfo);

            SortedList list = value.GetValue();

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = list
            };

            // PUT is used for updates, whereas creation uses POST on the base path.
            return ServerNetWork.GetInstance().PUT(args);
        }

        /// <summary>
        /// Returns immediately; the GET result goes to FinishChecker.resultCheck2 with isfinish.
        /// </summary>
        public void GetRoomList(FinishChecker.isCompleted isfinish)
        {
            string url = URLS.ROOM_URL;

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

        public void GetRoom(string roomId, FinishChecker.isCompleted isfinish)
        {
            // Same path rule as the blocking GetRoom: the id is appended after "/" without
            // encoding.
            string url = URLS.ROOM_URL + "/" + roomId;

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

        public void DeleteRoom(string roomId, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.ROOM_URL + "/" + roomId;

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url
            };

            // Asynchronous DELETE on the room path; it deletes the room rather than leaving it.
            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().DELETE;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public void CreateRoom(string title, string state, string gameInfo, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.ROOM_URL;

            Param value = new Param();
            value.Add("title", title);
            value.Add("state", state);
            value.Add("gameInfo", gameInfo);

            // The body is built the same way as in the blocking CreateRoom, so both forms send
            // identical requests.
            SortedList list = value.GetValue();

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = list
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        public void JoinRoom(string roomId, FinishChecker.isCompleted isfinish)
        {
            // Same "/user" path as the blocking JoinRoom, posted with an empty parameter list.
            string url = URLS.ROOM_URL + "/" + roomId + "/user";

            Param value = new Param();
            SortedList list = value.GetValue();

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = list
            };

            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }

        /// <summary>
        /// Unlike the blocking overload, this one has no default values, so every field must be
        /// passed explicitly and all three are sent.
        /// </summary>
        public void UpdateRoom(string roomId, string title, string state, string gameInfo, FinishChecker.isCompleted isfinish)
        {
            string url = URLS.ROOM_URL + "/" + roomId;

            Param value = new Param();
            value.Add("title", title);
            value.Add("state", state);
            value.Add("gameInfo", gameInfo);

            SortedList list = value.GetValue();

            RequestArgument args = new RequestArgument
            {
                RequestUrl = url,
                parameterList = list
            };

            // The PUT runs through BeginInvoke, and its completion is routed to
            // FinishChecker.resultCheck2.
            FinishChecker.RequestInvoker func = ServerNetWork.GetInstance().PUT;
            func.BeginInvoke(args, go =>
            {
                FinishChecker.GetInstance().resultCheck2(go, isfinish);
            }, null);
        }
    }
    
}
