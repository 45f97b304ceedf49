using System;
using System.Collections.Generic;

namespace JsonFx.Json
{
    /// <summary>
    /// Provides automatic registration of data readers
    /// </summary>
    public class DataReaderProvider : IDataReaderProvider
    {
        #region Fields

        /// <summary>
        /// Content types match case-insensitively, so "Application/JSON" and "application/json"
        /// share one slot.
        /// </summary>
        private readonly IDictionary<string, IDataReader> ReadersByMime =
            new Dictionary<string, IDataReader>(StringComparer.OrdinalIgnoreCase);

        #endregion Fields

        #region Init

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="readers"></param>
        public DataReaderProvider(IEnumerable<IDataReader> readers)
        {
            // A null list gives a provider that finds nothing.
            if (readers != null)
            {
                foreach (IDataReader reader in readers)
                {
                    // Readers without a content type are skipped. A later reader with the same
                    // content type replaces an earlier one.
                    if (!String.IsNullOrEmpty(reader.ContentType))
                    {
                        this.ReadersByMime[reader.ContentType] = reader;
                    }
                }
            }
        }

        #endregion Init

        /// <summary>
        /// Returns a data reader to handle the specified input.
        /// </summary>
        /// <param name="contentTypeHeader"></param>
        /// <returns></returns>
        /// <remarks>
        /// Returns null if no reader is registered for the media type
        /// </remarks>
        public IDataReader Find(string contentTypeHeader)
        {
            string mimeType = DataWriterProvider.ParseMediaType(contentTypeHeader);

            // The lookup uses the parsed media type, not the raw header.
            if (this.ReadersByMime.ContainsKey(mimeType))
            {
                return this.ReadersByMime[mimeType];
            }

            return null;
        }
    }
}
