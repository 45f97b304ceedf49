using System;
using System.IO;

namespace JsonFx.Json
{
    /// <summary>
    /// A data reader for one content type
    /// </summary>
    public interface IDataReader
    {
        #region Properties

        /// <summary>
        /// Gets the content type (media type) that this reader handles
        /// </summary>
        string ContentType { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Deserializes the input into an object of the given type
        /// </summary>
        object Deserialize(TextReader input, Type type);

        #endregion Methods
    }
}
