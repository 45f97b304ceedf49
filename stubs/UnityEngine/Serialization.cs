// Stand-in for the Unity engine (part: Unity's serialization rules, JsonUtility, PlayerPrefs): a plain engine that lets the game's code run; not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using LitJson;

namespace UnityEngine
{
    // Which fields Unity serializes: public or [SerializeField], not static, not [NonSerialized], not readonly,
    // of a type Unity can serialize; inherited ones first.
    internal static class SerializedFields
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] Of(Type type)
        {
            if (cache.TryGetValue(type, out var fields)) return fields;
            var chain = new List<Type>();
            for (var t = type; t != null && !IsEngineBase(t); t = t.BaseType) chain.Insert(0, t);
            var list = new List<FieldInfo>();
            foreach (var t in chain)
                foreach (var f in t.GetFields(Flags))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && !f.IsInitOnly && !f.IsLiteral && IsSerializable(f.FieldType))
                        list.Add(f);
            return cache[type] = list.ToArray();
        }

        static bool IsEngineBase(Type t) =>
            t == typeof(object) || t == typeof(ValueType) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject);

        internal static bool IsSerializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && IsElement(t.GetElementType());
            if (IsList(t)) return IsElement(t.GetGenericArguments()[0]);
            return IsElement(t);
        }

        static bool IsElement(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray || IsList(t) || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return IsPlainSerializable(t);
        }

        // A [Serializable] class or struct of the game or a plug-in (not a framework type such as Dictionary).
        internal static bool IsPlainSerializable(Type t) =>
            t.IsSerializable && !t.IsPrimitive && !t.IsEnum && t != typeof(string) && !t.IsArray && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t)
            && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly && !t.Assembly.GetName().Name.StartsWith("System");

        internal static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
    }

    public static class JsonUtility
    {
        /// <summary>
        /// For a null or empty string, Unity returns null without parsing, while this stub passes
        /// the string to the parser.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            // Unity throws ArgumentException when asked to create a type derived from
            // UnityEngine.Object, and such objects must go through FromJsonOverwrite. This stub
            // creates one anyway with Activator.
            object obj = Activator.CreateInstance(typeof(T), true);
            Read(Parse(json), ref obj, typeof(T));
            return (T)obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            object obj = objectToOverwrite;
            Read(Parse(json), ref obj, obj.GetType());
        }

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var sb = new StringBuilder();
            WriteObject(sb, obj, obj.GetType(), prettyPrint, 0);
            return sb.ToString();
        }

        static JsonData Parse(string json)
        {
            try
            {
                var data = JsonMapper.ToObject(json);
                if (data == null || !data.IsObject) throw new ArgumentException("JSON must represent an object type.");
                return data;
            }
            catch (Exception ex) when (!(ex is ArgumentException)) { throw new ArgumentException("JSON parse error: " + ex.Message, ex); }
        }

        // ---- reading ----

        static void Read(JsonData data, ref object target, Type type)
        {
            var keys = (IDictionary)data;
            foreach (var f in SerializedFields.Of(type))
            {
                if (!keys.Contains(f.Name)) continue;
                if (Convert(data[f.Name], f.FieldType, f.GetValue(target), out var value)) f.SetValue(target, value);
            }
        }

        static bool Convert(JsonData d, Type t, object existing, out object value)
        {
            value = null;
            if (typeof(Object).IsAssignableFrom(t)) return false;
            if (d == null) { value = t.IsValueType ? existing : null; return !t.IsValueType; }
            var inv = CultureInfo.InvariantCulture;
            if (t == typeof(string)) { value = d.IsString ? (string)d : d.ToJson(); return true; }
            if (t == typeof(bool)) { value = d.IsBoolean ? (bool)d : d.IsString ? bool.Parse((string)d) : Number(d) != 0; return true; }
            if (t.IsEnum) { value = d.IsString ? Enum.Parse(t, (string)d) : Enum.ToObject(t, (long)Number(d)); return true; }
            if (t.IsPrimitive)
            {
                double n = d.IsString ? double.Parse((string)d, inv) : d.IsBoolean ? ((bool)d ? 1 : 0) : Number(d);
                if (t == typeof(long) && d.IsLong) { value = (long)d; return true; }
                value = System.Convert.ChangeType(t == typeof(float) || t == typeof(double) ? n : Math.Truncate(n), t, inv);
                return true;
            }
            if (t.IsArray || SerializedFields.IsList(t))
            {
                if (!d.IsArray) return false;
                var elem = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elem));
                for (int i = 0; i < d.Count; i++)
                {
                    Convert(d[i], elem, elem.IsValueType ? Activator.CreateInstance(elem) : null, out var v);
                    list.Add(v);
                }
                if (t.IsArray)
                {
                    var arr = Array.CreateInstance(elem, list.Count);
                    list.CopyTo(arr, 0);
                    value = arr;
                }
                else value = list;
                return true;
            }
            if (!d.IsObject) return false;
            object obj = existing ?? Activator.CreateInstance(t, true);
            Read(d, ref obj, obj.GetType());
            value = obj;
            return true;
        }

        static double Number(JsonData d) =>
            d.IsInt ? (int)d : d.IsLong ? (long)d : d.IsDouble ? (double)d : throw new ArgumentException("JSON value is not a number: " + d.ToJson());

        // ---- writing ----

        static void WriteObject(StringBuilder sb, object obj, Type type, bool pretty, int depth)
        {
            var fields = SerializedFields.Of(type);
            sb.Append('{');
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0) sb.Append(',');
                Line(sb, pretty, depth + 1);
                WriteString(sb, fields[i].Name);
                sb.Append(pretty ? ": " : ":");
                WriteValue(sb, fields[i].GetValue(obj), fields[i].FieldType, pretty, depth + 1);
            }
            if (fields.Length > 0) Line(sb, pretty, depth);
            sb.Append('}');
        }

        static void WriteValue(StringBuilder sb, object v, Type t, bool pretty, int depth)
        {
            var inv = CultureInfo.InvariantCulture;
            // Unity writes the referenced object's real instance ID here, while this stub writes 0
            // for every reference.
            if (typeof(Object).IsAssignableFrom(t)) { sb.Append(pretty ? "{\n" + new string(' ', 4 * depth + 4) + "\"instanceID\": 0\n" + new string(' ', 4 * depth) + "}" : "{\"instanceID\":0}"); return; }
            if (t == typeof(string)) { WriteString(sb, (string)v ?? ""); return; }
            if (t == typeof(bool)) { sb.Append((bool)v ? "true" : "false"); return; }
            if (t.IsEnum) { sb.Append(System.Convert.ToInt64(v, inv).ToString(inv)); return; }
            if (t == typeof(float) || t == typeof(double))
            {
                string s = t == typeof(float) ? ((float)v).ToString("R", inv) : ((double)v).ToString("R", inv);
                sb.Append(s.Contains(".") || s.Contains("E") ? s : s + ".0");
                return;
            }
            if (t == typeof(char)) { sb.Append((int)(char)v); return; }
            if (t.IsPrimitive) { sb.Append(System.Convert.ToString(v, inv)); return; }
            if (t.IsArray || SerializedFields.IsList(t))
            {
                var elem = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = (IList)v;
                sb.Append('[');
                int n = items?.Count ?? 0;
                for (int i = 0; i < n; i++)
                {
                    if (i > 0) sb.Append(',');
                    Line(sb, pretty, depth + 1);
                    WriteValue(sb, items[i], elem, pretty, depth + 1);
                }
                if (n > 0) Line(sb, pretty, depth);
                sb.Append(']');
                return;
            }
            // Like Unity, this writes a default instance for a null nested object. Unity stops
            // nesting at a depth limit of 10, but this stub recurses without a limit.
            if (v == null) v = Activator.CreateInstance(t, true);
            WriteObject(sb, v, v.GetType(), pretty, depth);
        }

        static void Line(StringBuilder sb, bool pretty, int depth)
        {
            if (pretty) sb.Append('\n').Append(' ', 4 * depth);
        }

        internal static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }

    // Kept in <persistentDataPath>/playerprefs.json: loaded on first use, written on Save().
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity's PlayerPrefs also stores floats (GetFloat, SetFloat) and offers HasKey and
        /// DeleteKey. This stub keeps only strings and ints.
        /// </summary>
        static Dictionary<string, object> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                {
                    var data = JsonMapper.ToObject(File.ReadAllText(FilePath));
                    foreach (string key in ((IDictionary)data).Keys)
                        values[key] = data[key].IsString ? (object)(string)data[key] : (int)data[key];
                }
                return values;
            }
        }

        public static void SetString(string key, string value) => Values[key] = value;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void DeleteAll() => Values.Clear();

        public static void Save()
        {
            var sb = new StringBuilder("{");
            foreach (var kv in Values)
            {
                if (sb.Length > 1) sb.Append(",\n");
                JsonUtility.WriteString(sb, kv.Key);
                sb.Append(':');
                if (kv.Value is string s) JsonUtility.WriteString(sb, s);
                else sb.Append(((int)kv.Value).ToString(CultureInfo.InvariantCulture));
            }
            File.WriteAllText(FilePath, sb.Append('}').ToString());
        }

        internal static void Unload() => values = null;
    }
}
