using System;
using System.Collections.Generic;

namespace JsonFx.Json
{
    /// <summary>
    /// Controls the serialization settings for JsonWriter
    /// </summary>
    public class JsonWriterSettings
    {
        #region Fields

        private readonly List<JsonConverter> converters = new List<JsonConverter>();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets and sets the name of the member that holds each object's type name
        /// (none is written when null or empty)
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
