using System;

namespace JsonFx.Json
{
    /// <summary>
    /// Finds the data reader for a content type
    /// </summary>
    public interface IDataReaderProvider
    {
        /// <summary>
        /// Returns the data reader registered for the media type of the header, or null
        /// </summary>
        IDataReader Find(string contentTypeHeader);
    }
}
