using System.Collections;

namespace BackEnd
{
    // 요청 파라미터: the fields of a request body, in key order.
    public class Param
    {
        private readonly SortedList values = new SortedList();

        /// <summary>
        /// A key added twice keeps the last value.
        /// </summary>
        public void Add(string key, object value)
        {
            values[key] = value;
        }

        /// <summary>
        /// The fields that ServerNetWork writes as the JSON body of the request.
        /// </summary>
        public SortedList GetValue()
        {
            return values;
        }
    }
}
