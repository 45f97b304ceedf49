/*
 * Turns XML text into an object of a requested type by running an XmlSerializer over an XmlReader
 * built with the settings given to the constructor. CreateSettings supplies a ready configuration
 * for that reader.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using JsonFx.Json;

namespace JsonFx.Xml
{
	/// <summary>
	/// Deserializes XML data into CLR objects
	/// </summary>
	public class XmlDataReader : IDataReader
	{
		#region Constants

		public const string XmlMimeType = "application/xml";

		#endregion Constants

		#region Fields

		private readonly XmlReaderSettings Settings;
		private readonly XmlSerializerNamespaces Namespaces;

		#endregion Fields

		#region Init

		public XmlDataReader(XmlReaderSettings settings, XmlSerializerNamespaces namespaces)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");
			this.Settings = settings;

			// With no namespaces supplied, a set is built that maps the empty prefix to the empty
			// namespace.
			if (namespaces == null)
			{
				namespaces = new XmlSerializerNamespaces();
				namespaces.Add(String.Empty, String.Empty);
			}
			this.Namespaces = namespaces;
		}

		#endregion Init

		#region IDataReader Members

		public string ContentType
		{
			get { return XmlMimeType; }
		}

		public object Deserialize(TextReader input, Type type)
		{
			XmlReader reader = XmlReader.Create(input, this.Settings);

			// establish current position first element
			reader.MoveToContent();

			// A new XmlSerializer is built for the given type on every call.
			XmlSerializer deserializer = new XmlSerializer(type);

			return deserializer.Deserialize(reader);
		}

		public static XmlReaderSettings CreateSettings()
		{
			// CloseInput false leaves the caller's TextReader open once reading ends. Auto
			// conformance lets the reader decide between a whole document and a fragment. A null
			// XmlResolver keeps external resources from being fetched.
			return new XmlReaderSettings
			{
				CloseInput = false,
				ConformanceLevel = ConformanceLevel.Auto,
				IgnoreComments = true,
				IgnoreWhitespace = true,
				IgnoreProcessingInstructions = true,
				XmlResolver = null
			};
		}
		#endregion IDataReader Members
	}
}
