using System;
using System.Collections.Generic;
using System.Globalization;

namespace JsonFx.Json
{
    /// <summary>
    /// Converts values of chosen types while writing and reading JSON.
    /// </summary>
    /// <remarks>
    /// A type for which CanSimpleConvert is true is written by WriteSimpleJson as one JSON value,
    /// and read back as GetSimpleType's type then handed to ReadSimpleJson.
    /// A type for which CanConvert is true is written as the object WriteJson returns, and read
    /// back by ReadJson from that object's members (plain numbers, strings, booleans, ...).
    /// </remarks>
    public abstract class JsonConverter
    {
        #region Object conversion

        public abstract bool CanConvert(Type t);

        public abstract Dictionary<string, object> WriteJson(Type type, object value);

        public abstract object ReadJson(Type type, Dictionary<string, object> value);

        #endregion Object conversion

        #region Simple conversion

        public abstract bool CanSimpleConvert(Type t);

        public abstract Type GetSimpleType(Type t);

        public abstract void WriteSimpleJson(JsonWriter writer, Type type, object value);

        public abstract object ReadSimpleJson(Type type, object value);

        #endregion Simple conversion

        #region Helpers

        /// <summary>
        /// Converts a member value read by the JsonReader (int, long, double, string, ...) to a float
        /// </summary>
        public float CastFloat(object o)
        {
            return Convert.ToSingle(o, CultureInfo.InvariantCulture);
        }

        #endregion Helpers
    }
}
