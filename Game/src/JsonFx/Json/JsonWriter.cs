using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace JsonFx.Json
{
    /// <summary>
    /// Writer for producing JSON data
    /// </summary>
    /// <remarks>
    /// Objects are written with their public read/write properties and public fields; when
    /// TypeHintName is set, each one starts with that member holding "FullName, AssemblyName" of
    /// its class. Dictionaries are written as objects, other collections as arrays, enums by name,
    /// numbers in the invariant culture.
    /// </remarks>
    public class JsonWriter
    {
        #region Fields

        private readonly TextWriter Writer;
        private readonly JsonWriterSettings settings;

        #endregion Fields

        #region Init

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="output">StringBuilder for appending</param>
        /// <param name="settings">JsonWriterSettings</param>
        public JsonWriter(StringBuilder output, JsonWriterSettings settings)
        {
            // Output is appended to the caller's builder, with invariant formatting.
            this.Writer = new StringWriter(output, CultureInfo.InvariantCulture);
            this.settings = settings;
        }

        #endregion Init

        #region Public Methods

        public void Write(object value)
        {
            if (value == null)
            {
                this.Writer.Write("null");
                return;
            }

            Type type = value.GetType();

            JsonConverter converter = this.settings.GetSimpleConverter(type);
            if (converter != null)
            {
                converter.WriteSimpleJson(this, type, value);
                return;
            }

            // The converter's result is written in place of the value, so it must be something
            // Write can handle.
            converter = this.settings.GetConverter(type);
            if (converter != null)
            {
                this.Write(converter.WriteJson(type, value));
                return;
            }

            if (type.IsEnum)
            {
                // Enums are written by name. A value with no name writes its digits as a string,
                // for example "5", which Enum.Parse reads back.
                this.Write(value.ToString());
                return;
            }

            switch (Type.GetTypeCode(type))
            {
                case TypeCode.String:
                case TypeCode.Char:
                    this.Write(value.ToString());
                    return;
                case TypeCode.Boolean:
                    this.Write((bool)value);
                    return;
                case TypeCode.Single:
                    this.Write((float)value);
                    return;
                case TypeCode.Double:
                    this.Write((double)value);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal:
                    // e.g. decimal 1.50 is written as 1.50, and an untyped read gives a double.
                    this.Writer.Write(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
                    return;
            }

            // IDictionary is tested before IEnumerable because dictionaries are enumerable too and
            // would otherwise become arrays of entries.
            if (value is IDictionary)
            {
                this.WriteDictionary((IDictionary)value);
                return;
            }

            if (value is IEnumerable)
            {
                this.WriteArray((IEnumerable)value);
                return;
            }

            this.WriteObject(value, type);
        }

        public void Write(string value)
        {
            if (value == null)
            {
                this.Writer.Write("null");
                return;
            }

            this.Writer.Write('"');
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '"':
                        this.Writer.Write("\\\"");
                        break;
                    case '\\':
                        this.Writer.Write("\\\\");
                        break;
                    case '\b':
                        this.Writer.Write("\\b");
                        break;
                    case '\f':
                        this.Writer.Write("\\f");
                        break;
                    case '\n':
                        this.Writer.Write("\\n");
                        break;
                    case '\r':
                        this.Writer.Write("\\r");
                        break;
                    case '\t':
                        this.Writer.Write("\\t");
                        break;
                    default:
                        if (ch < ' ')
                        {
                            this.Writer.Write("\\u");
                            this.Writer.Write(((int)ch).ToString("X4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            this.Writer.Write(ch);
                        }
                        break;
                }
            }
            this.Writer.Write('"');
        }

        public void Write(bool value)
        {
            this.Writer.Write(value ? "true" : "false");
        }

        public void Write(int value)
        {
            this.Writer.Write(value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(long value)
        {
            this.Writer.Write(value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes the shortest form that reads back as the same float; NaN and the infinities
        /// are written as the literals NaN, Infinity and -Infinity, which JsonReader reads back.
        /// </summary>
        public void Write(float value)
        {
            string text = value.ToString("R", CultureInfo.InvariantCulture);
            // If the "R" text does not parse back to the same value, G9 is used instead, which
            // always carries enough digits. NaN is excluded because it never equals itself.
            if (!Single.IsNaN(value) && Single.Parse(text, CultureInfo.InvariantCulture) != value)
            {
                text = value.ToString("G9", CultureInfo.InvariantCulture);
            }
            this.Writer.Write(text);
        }

        /// <summary>
        /// Writes the shortest form that reads back as the same double; NaN and the infinities
        /// are written as the literals NaN, Infinity and -Infinity, which JsonReader reads back.
        /// </summary>
        public void Write(double value)
        {
            string text = value.ToString("R", CultureInfo.InvariantCulture);
            // Same check as for float, with G17 as the fallback for double. NaN is excluded
            // because it never equals itself.
            if (!Double.IsNaN(value) && Double.Parse(text, CultureInfo.InvariantCulture) != value)
            {
                text = value.ToString("G17", CultureInfo.InvariantCulture);
            }
            this.Writer.Write(text);
        }

        #endregion Public Methods

        #region Private Methods

        private void WriteDictionary(IDictionary value)
        {
            this.Writer.Write('{');
            bool appendDelim = false;
            foreach (DictionaryEntry entry in value)
            {
                if (appendDelim)
                {
                    this.Writer.Write(',');
                }
                // Keys are written as invariant text. Keys such as 1 and "1" end up with the same
                // name, and the reader then keeps the last one.
                this.Write(Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                this.Writer.Write(':');
                this.Write(entry.Value);
                appendDelim = true;
            }
            this.Writer.Write('}');
        }

        private void WriteArray(IEnumerable value)
        {
            this.Writer.Write('[');
            bool appendDelim = false;
            foreach (object item in value)
            {
                if (appendDelim)
                {
                    this.Writer.Write(',');
                }
                this.Write(item);
                appendDelim = true;
            }
            this.Writer.Write(']');
        }

        private void WriteObject(object value, Type type)
        {
            this.Writer.Write('{');
            bool appendDelim = false;

            if (!String.IsNullOrEmpty(this.settings.TypeHintName))
            {
                // The hint is written first so it leads the object. The reader finds it by name
                // wherever it stands.
                this.Write(this.settings.TypeHintName);
                this.Writer.Write(':');
                this.Write(type.FullName + ", " + type.Assembly.GetName().Name);
                appendDelim = true;
            }

            // Properties are written before fields. Reflection gives no fixed order within each.
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only non-indexed properties with both accessors are written, which matches what
                // JsonReader can set back. Indexers would need arguments.
                if (property.GetGetMethod() == null || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                this.WriteMember(property.Name, property.GetValue(value, null), appendDelim);
                appendDelim = true;
            }

            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Readonly fields are skipped because JsonReader cannot set them.
                if (field.IsInitOnly)
                {
                    continue;
                }
                this.WriteMember(field.Name, field.GetValue(value), appendDelim);
                appendDelim = true;
            }

            this.Writer.Write('}');
        }

        private void WriteMember(string name, object value, bool appendDelim)
        {
            if (appendDelim)
            {
                this.Writer.Write(',');
            }
            this.Write(name);
            this.Writer.Write(':');
            this.Write(value);
        }

        #endregion Private Methods
    }
}
