using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace JsonFx.Json
{
    /// <summary>
    /// Reader for consuming JSON data
    /// </summary>
    /// <remarks>
    /// The text is first parsed into dictionaries, lists and plain values, then built into the
    /// requested type. With no requested type an object carrying the TypeHintName member becomes an
    /// instance of the class it names, any other object a Dictionary&lt;string, object&gt;, an
    /// array a typed array when all its items share one type (else object[]), an integer an int
    /// (or a long when too large), any other number a double.
    /// </remarks>
    public class JsonReader
    {
        #region Fields

        private readonly JsonReaderSettings Settings;
        private readonly string Source;
        private int index;

        #endregion Fields

        #region Init

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="input">the JSON text (null reads as empty)</param>
        /// <param name="settings">JsonReaderSettings</param>
        public JsonReader(string input, JsonReaderSettings settings)
        {
            // Null input reads as empty text, so Deserialize gives null.
            this.Source = input ?? String.Empty;
            this.Settings = settings;
        }

        #endregion Init

        #region Public Methods

        /// <summary>
        /// Reads the first JSON value of the input; empty input gives null.
        /// </summary>
        public object Deserialize()
        {
            // Resetting the index lets Deserialize run again on the same reader.
            this.index = 0;
            this.SkipWhitespace();
            if (this.index >= this.Source.Length)
            {
                return null;
            }

            // Only the first value is read, and any text after it is ignored.
            return this.Coerce(this.ParseValue(), null);
        }

        #endregion Public Methods

        #region Parsing

        /// <summary>
        /// A number as written, converted once its target type is known
        /// </summary>
        private sealed class Number
        {
            public readonly string Text;

            public Number(string text)
            {
                this.Text = text;
            }
        }

        private object ParseValue()
        {
            this.SkipWhitespace();
            if (this.index >= this.Source.Length)
            {
                throw this.Error("Unexpected end of input");
            }

            char ch = this.Source[this.index];
            switch (ch)
            {
                case '{':
                    return this.ParseObject();
                case '[':
                    return this.ParseArray();
                case '"':
                    return this.ParseString();
            }

            if (ch == '-' || (ch >= '0' && ch <= '9'))
            {
                // "-Infinity" starts with '-', so it must be tried before ParseNumber. Otherwise
                // ParseNumber would take the "-" alone.
                if (this.TryLiteral("-Infinity"))
                {
                    return Double.NegativeInfinity;
                }
                return this.ParseNumber();
            }
            // Literals match ordinally, so "True" or "NULL" is an error.
            if (this.TryLiteral("null"))
            {
                return null;
            }
            if (this.TryLiteral("true"))
            {
                return true;
            }
            if (this.TryLiteral("false"))
            {
                return false;
            }
            if (this.TryLiteral("NaN"))
            {
                return Double.NaN;
            }
            if (this.TryLiteral("Infinity"))
            {
                return Double.PositiveInfinity;
            }

            throw this.Error("Unexpected character '" + ch + "'");
        }

        private Dictionary<string, object> ParseObject()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            this.index++; // '{'

            this.SkipWhitespace();
            if (this.Peek() == '}')
            {
                this.index++;
                return result;
            }

            while (true)
            {
                this.SkipWhitespace();
                if (this.Peek() != '"')
                {
                    throw this.Error("Expected a member name");
                }
                string name = this.ParseString();

                this.SkipWhitespace();
                this.Expect(':');
                // A repeated member name keeps its last value.
                result[name] = this.ParseValue();

                this.SkipWhitespace();
                // After a ',' another member is required, so "{"a":1,}" throws "Expected a member
                // name". Arrays are the same: "[1,]" fails in ParseValue on ']'.
                if (this.Peek() == ',')
                {
                    this.index++;
                    continue;
                }
                this.Expect('}');
                return result;
            }
        }

        private List<object> ParseArray()
        {
            List<object> result = new List<object>();
            this.index++; // '['

            this.SkipWhitespace();
            if (this.Peek() == ']')
            {
                this.index++;
                return result;
            }

            while (true)
            {
                result.Add(this.ParseValue());

                this.SkipWhitespace();
                if (this.Peek() == ',')
                {
                    this.index++;
                    continue;
                }
                this.Expect(']');
                return result;
            }
        }

        private string ParseString()
        {
            StringBuilder builder = new StringBuilder();
            this.index++; // '"'

            while (true)
            {
                if (this.index >= this.Source.Length)
                {
                    throw this.Error("Unterminated string");
                }

                // Raw control characters inside a string are kept as they are.
                char ch = this.Source[this.index++];
                if (ch == '"')
                {
                    return builder.ToString();
                }
                if (ch != '\\')
                {
                    builder.Append(ch);
                    continue;
                }

                if (this.index >= this.Source.Length)
                {
                    throw this.Error("Unterminated string");
                }
                ch = this.Source[this.index++];
                switch (ch)
                {
                    case 'b':
                        builder.Append('\b');
                        break;
                    case 'f':
                        builder.Append('\f');
                        break;
                    case 'n':
                        builder.Append('\n');
                        break;
                    case 'r':
                        builder.Append('\r');
                        break;
                    case 't':
                        builder.Append('\t');
                        break;
                    case 'u':
                        // Exactly four hex digits must follow, or Int32.Parse throws
                        // FormatException. A surrogate pair arrives as two escapes and is appended
                        // as two chars.
                        if (this.index + 4 > this.Source.Length)
                        {
                            throw this.Error("Bad \\u escape");
                        }
                        builder.Append((char)Int32.Parse(this.Source.Substring(this.index, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
                        this.index += 4;
                        break;
                    default:
                        // '"', '\\', '/' and any other escaped character stand for themselves
                        builder.Append(ch);
                        break;
                }
            }
        }

        private Number ParseNumber()
        {
            int start = this.index;
            // Any run of these characters is taken, and it is only checked on conversion. For
            // example, "1-2" is read here and fails later in Parse.
            while (this.index < this.Source.Length && "+-0123456789.eE".IndexOf(this.Source[this.index]) >= 0)
            {
                this.index++;
            }
            return new Number(this.Source.Substring(start, this.index - start));
        }

        private bool TryLiteral(string literal)
        {
            if (String.CompareOrdinal(this.Source, this.index, literal, 0, literal.Length) != 0)
            {
                return false;
            }
            this.index += literal.Length;
            return true;
        }

        private void SkipWhitespace()
        {
            while (this.index < this.Source.Length && Char.IsWhiteSpace(this.Source[this.index]))
            {
                this.index++;
            }
        }

        private char Peek()
        {
            // '\0' at the end lets callers compare without a bounds check. Expect then reports the
            // position.
            return this.index < this.Source.Length ? this.Source[this.index] : '\0';
        }

        private void Expect(char ch)
        {
            if (this.Peek() != ch)
            {
                throw this.Error("Expected '" + ch + "'");
            }
            this.index++;
        }

        private FormatException Error(string message)
        {
            return new FormatException(message + " at position " + this.index + " of the JSON input");
        }

        #endregion Parsing

        #region Type Coercion

        /// <summary>
        /// Builds a parsed value into the type (null or object: the type the value itself gives)
        /// </summary>
        private object Coerce(object value, Type type)
        {
            // object counts as no type, so the value picks its own type.
            if (type == typeof(object))
            {
                type = null;
            }

            if (value == null)
            {
                // Null into a value type gives its default, for example 0 for int.
                return (type != null && type.IsValueType) ? Activator.CreateInstance(type) : null;
            }

            if (type != null)
            {
                JsonConverter converter = this.Settings.GetSimpleConverter(type);
                if (converter != null)
                {
                    // The value is first built into the converter's simple type and then handed to
                    // the converter.
                    return converter.ReadSimpleJson(type, this.Coerce(value, converter.GetSimpleType(type)));
                }

                converter = this.Settings.GetConverter(type);
                if (converter != null)
                {
                    // Types with this converter must appear in JSON as objects.
                    return converter.ReadJson(type, (Dictionary<string, object>)this.Coerce(value, typeof(Dictionary<string, object>)));
                }

                Type underlying = Nullable.GetUnderlyingType(type);
                if (underlying != null)
                {
                    // Nullable<T> is built as T. Null was already handled above.
                    return this.Coerce(value, underlying);
                }
            }

            if (value is Dictionary<string, object>)
            {
                return this.CoerceObject((Dictionary<string, object>)value, type);
            }

            if (value is List<object>)
            {
                return this.CoerceArray((List<object>)value, type);
            }

            return this.CoercePrimitive(value, type);
        }

        private object CoerceObject(Dictionary<string, object> members, Type type)
        {
            string hintName = this.Settings.TypeHintName;
            object hint;
            if (!String.IsNullOrEmpty(hintName) && members.TryGetValue(hintName, out hint) && hint is string)
            {
                // An unknown type name gives null, and the hint is then ignored. The hint is also
                // ignored when its type cannot be assigned to the requested type, and the member
                // then stays like any other.
                Type hintedType = Type.GetType((string)hint, false);
                if (hintedType != null && (type == null || type.IsAssignableFrom(hintedType)))
                {
                    type = hintedType;
                    // The hint member is removed from a copy, so the parsed dictionary is left as
                    // parsed.
                    members = new Dictionary<string, object>(members);
                    members.Remove(hintName);
                }
            }

            if (type == null)
            {
                type = typeof(Dictionary<string, object>);
            }

            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                Type keyType = typeof(object);
                Type valueType = typeof(object);
                // Only a dictionary type with two generic arguments supplies key and value types.
                // Others, such as Hashtable, get object for both.
                if (type.IsGenericType && type.GetGenericArguments().Length == 2)
                {
                    keyType = type.GetGenericArguments()[0];
                    valueType = type.GetGenericArguments()[1];
                }

                IDictionary dictionary = (IDictionary)Activator.CreateInstance(type);
                foreach (KeyValuePair<string, object> member in members)
                {
                    // Keys are converted from their text, for example "5" into an int key or a
                    // name into an enum key.
                    dictionary[this.CoercePrimitive(member.Key, keyType)] = this.Coerce(member.Value, valueType);
                }
                return dictionary;
            }

            // The type needs a public parameterless constructor (structs always have one), or
            // Activator throws MissingMethodException.
            object result = Activator.CreateInstance(type);
            foreach (KeyValuePair<string, object> member in members)
            {
                // Member names match case-sensitively. A property wins over a field of the same
                // name, and getter-only properties and readonly fields are not set.
                PropertyInfo property = type.GetProperty(member.Key, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.GetSetMethod() != null)
                {
                    property.SetValue(result, this.Coerce(member.Value, property.PropertyType), null);
                    continue;
                }

                FieldInfo field = type.GetField(member.Key, BindingFlags.Public | BindingFlags.Instance);
                if (field != null && !field.IsInitOnly)
                {
                    field.SetValue(result, this.Coerce(member.Value, field.FieldType));
                }
                // members the type does not have are skipped
            }
            return result;
        }

        private object CoerceArray(List<object> items, Type type)
        {
            Type itemType = null;
            if (type != null)
            {
                // The item type comes from T[] or the first IEnumerable<T>. A non-generic
                // collection gives object.
                itemType = type.IsArray ? type.GetElementType() : GetEnumerableItemType(type);
            }

            // Items are built first because type inference below looks at the built values.
            object[] values = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                values[i] = this.Coerce(items[i], itemType);
            }

            if (itemType == null)
            {
                // no type given: one shared item type makes a typed array
                foreach (object item in values)
                {
                    // [1,2] gives int[]. [1,2.5], [1,null] and [1,3000000000] (int and long) give
                    // object[]. An empty array gives object[].
                    Type current = (item == null) ? null : item.GetType();
                    if (current == null || (itemType != null && itemType != current))
                    {
                        itemType = typeof(object);
                        break;
                    }
                    itemType = current;
                }
                itemType = itemType ?? typeof(object);
            }

            Array array = Array.CreateInstance(itemType, values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                array.SetValue(values[i], i);
            }

            if (type == null || type.IsArray)
            {
                return array;
            }

            // List<T>, Queue<T>, ...: built from the items in order
            return Activator.CreateInstance(type, array);
        }

        private static Type GetEnumerableItemType(Type type)
        {
            foreach (Type face in type.GetInterfaces())
            {
                if (face.IsGenericType && face.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    return face.GetGenericArguments()[0];
                }
            }
            return typeof(object);
        }

        private object CoercePrimitive(object value, Type type)
        {
            Number number = value as Number;

            if (type == null)
            {
                if (number == null)
                {
                    return value;
                }

                int intValue;
                // Only a leading sign is allowed, so "42" becomes an int, "3000000000" a long, and
                // "1.5" or "1e3" a double.
                if (Int32.TryParse(number.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out intValue))
                {
                    return intValue;
                }
                long longValue;
                if (Int64.TryParse(number.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out longValue))
                {
                    return longValue;
                }
                return Double.Parse(number.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            if (type.IsEnum)
            {
                if (number != null)
                {
                    // Numbers map straight to enum values. Strings are parsed by name,
                    // case-sensitively, and a comma list such as "A, B" combines flags.
                    return Enum.ToObject(type, Int64.Parse(number.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
                }
                return Enum.Parse(type, (string)value);
            }

            if (number != null)
            {
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.Single:
                        // float and double are parsed directly, keeping exponents beyond the
                        // decimal range and avoiding a second rounding.
                        return Single.Parse(number.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                    case TypeCode.Double:
                        return Double.Parse(number.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                    case TypeCode.String:
                        return number.Text;
                    default:
                        // Other types go through decimal, so "1e2" into int gives 100 and "2.5"
                        // into int rounds to even, giving 2. A value out of range throws
                        // OverflowException.
                        return Convert.ChangeType(Decimal.Parse(number.Text, NumberStyles.Float, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
                }
            }

            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            // Strings convert through Convert, for example "true" into bool. A type that Convert
            // cannot handle throws InvalidCastException.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        #endregion Type Coercion
    }
}
