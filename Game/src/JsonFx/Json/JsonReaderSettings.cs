using System;
using System.Collections.Generic;

namespace JsonFx.Json
{
    /// <summary>
    /// Controls the deserialization settings for JsonReader
    /// </summary>
    public class JsonReaderSettings
    {
        #region Fields

        private readonly List<JsonConverter> converters = new List<JsonConverter>();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets and sets the name of the member that names the type to build for an object
        /// (no member is taken as a type hint when null or empty)
        /// </summary>
        public virtual string TypeHintName { get; set; }

        #endregion Properties

        #region Methods

        public virtual void AddTypeConverter(JsonConverter converter)
        {
            this.converters.Add(converter);
        }

        /// <summary>
        /// Returns the first converter whose CanConvert accepts the type, or null
        /// </summary>
        public virtual JsonConverter GetConverter(Type type)
        {
            return this.converters.Find(c => c.CanConvert(type));
        }

        /// <summary>
        /// Returns the first converter whose CanSimpleConvert accepts the type, or null
        /// </summary>
        public virtual JsonConverter GetSimpleConverter(Type type)
        {
            return this.converters.Find(c => c.CanSimpleConvert(type));
        }

        #endregion Methods
    }
}
