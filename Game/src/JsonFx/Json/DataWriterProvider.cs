using System;

namespace JsonFx.Json
{
    /// <summary>
    /// Media type helpers shared by the data reader and writer providers
    /// </summary>
    public class DataWriterProvider
    {
        /// <summary>
        /// Returns the bare media type of a Content-Type header: the first type of the list,
        /// without its parameters ("text/xml; charset=utf-8" gives "text/xml").
        /// A null or empty header gives the empty string.
        /// </summary>
        public static string ParseMediaType(string type)
        {
            if (String.IsNullOrEmpty(type))
            {
                return String.Empty;
            }

            return type.Split(',', ';')[0].Trim();
        }
    }
}
