using System.Collections;

namespace BackEnd.Util
{
    // 요청 인자: the path of a request (one of URLS) and its body fields, if any.
    public class RequestArgument
    {
        public string RequestUrl;
        public SortedList parameterList;
    }
}
