using System;
using System.Runtime.Remoting.Messaging;

namespace BackEnd.Util
{
    // 비동기 요청 완료 처리: the async forms run a ServerNetWork request through the delegate's
    // BeginInvoke and hand its result to the caller's callback here.
    public class FinishChecker
    {
        public delegate BackendReturnObject RequestInvoker(RequestArgument args);

        public delegate void isCompleted(BackendReturnObject result);

        private static FinishChecker Instance;
        private static readonly object syncRoot = new object();

        public static FinishChecker GetInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new FinishChecker();
                }
            }

            return Instance;
        }

        /// <summary>
        /// Ends the BeginInvoke of a RequestInvoker and calls isfinish with its result, on the
        /// pool thread that ran the request.
        /// </summary>
        public void resultCheck2(IAsyncResult result, isCompleted isfinish)
        {
            RequestInvoker invoker = (RequestInvoker)((AsyncResult)result).AsyncDelegate;
            isfinish(invoker.EndInvoke(result));
        }
    }
}
