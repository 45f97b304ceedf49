// Stand-in for Unity's player, the host's part: it starts the game's first scene, runs frames and
// delivers a player's touches, read as commands one a line (see README):
//   wait SECONDS              runs frames for that much game time
//   tap Type[N].Method [args] calls the method of the Nth active component of that type, as the
//                             button wired to it would, then runs one frame
//   type Type[N].field TEXT   types TEXT into the InputField held in that field
//   key KEYNAME               presses a key (Escape is the back key) and runs one frame
//   drag Type[N] X Y          a finger held on that object moves to screen pixel X Y (its
//                             OnMouseDrag runs, as the engine calls it), then one frame
//   pause / resume            the app goes to the background / comes back, then one frame
//   show Type[N].field[.member...]  prints what that Text shows, or that value
// Lines starting with # and blank lines are skipped. It stops at the end of the input or when the
// game calls Application.Quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace PlayerHost
{
    public static class Player
    {
        static readonly Assembly[] Assemblies = { typeof(GameManager).Assembly, typeof(Engine).Assembly };

        public static int Main(string[] args)
        {
            // The PlayerPrefs folder comes from GAME_DATA_DIR, which the engine reads itself;
            // an argument sets it for this run.
            if (args.Length > 0)
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", args[0]);
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            Run(Console.In, Console.Out);
            return 0;
        }

        /// <summary>
        /// Registers the scenes, loads IntroScene, then plays the commands until their end or until
        /// the game quits, and shuts the engine down. Debug.Log output goes to output too.
        /// </summary>
        public static void Run(TextReader commands, TextWriter output)
        {
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Scenes.Register();
                SceneManager.LoadScene("IntroScene");
                Engine.Frame();
                string line;
                while (!Engine.QuitRequested && (line = commands.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                        continue;
                    try
                    {
                        Execute(line, output);
                    }
                    catch (Exception e)
                    {
                        if (e is TargetInvocationException && e.InnerException != null)
                            e = e.InnerException;
                        output.WriteLine("ERROR: " + line + ": " + e.GetType().Name + ": " + e.Message);
                        output.WriteLine(e.StackTrace);
                    }
                    output.Flush();
                }
                Engine.Shutdown();
                output.Flush();
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        static void Execute(string line, TextWriter output)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string verb = parts[0];
            string rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (verb)
            {
                case "wait":
                    Engine.RunSeconds(float.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "tap":
                    Tap(rest, output);
                    Engine.Frame();
                    break;
                case "type":
                    TypeText(rest);
                    Engine.Frame();
                    break;
                case "drag":
                    Drag(rest);
                    Engine.Frame();
                    break;
                case "key":
                    Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
                    Engine.Frame();
                    break;
                case "pause":
                    Engine.Pause(true);
                    Engine.Frame();
                    break;
                case "resume":
                    Engine.Pause(false);
                    Engine.Frame();
                    break;
                case "show":
                    output.WriteLine(rest + " = " + Describe(Show(rest)));
                    break;
                default:
                    output.WriteLine("unknown command: " + line);
                    break;
            }
        }

        /// <summary>
        /// "Type.Method args": the method may be public or not, as a button's wiring allows; the
        /// arguments are converted to its parameter types (a string parameter takes the rest of the
        /// line).
        /// </summary>
        static void Tap(string rest, TextWriter output)
        {
            string[] parts = rest.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string[] path = parts[0].Split('.');
            if (path.Length != 2)
                throw new ArgumentException("tap wants Type.Method");
            // A button may be wired to a method that opens a hidden popup (PopupShow, or
            // BuildingPop's RevivePopopShow); no other method of a hidden object can be tapped.
            Component target = FindComponent(path[0], path[1] == "PopupShow" || path[1] == "RevivePopopShow");
            string argText = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            MethodInfo[] methods = target.GetType().GetMethods(flags).Where(m => m.Name == path[1]).ToArray();
            if (methods.Length == 0)
                throw new MissingMethodException(target.GetType().Name, path[1]);
            foreach (MethodInfo method in methods.OrderBy(m => m.GetParameters().Length))
            {
                object[] values;
                if (TryConvertArguments(method.GetParameters(), argText, out values))
                {
                    method.Invoke(target, values);
                    return;
                }
            }
            throw new ArgumentException("no " + path[1] + " of " + target.GetType().Name + " takes \"" + argText + "\"");
        }

        static bool TryConvertArguments(ParameterInfo[] parameters, string argText, out object[] values)
        {
            values = new object[parameters.Length];
            string remaining = argText;
            for (int i = 0; i < parameters.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                string word;
                if (remaining.Length == 0)
                {
                    if (!parameters[i].IsOptional)
                        return false;
                    values[i] = parameters[i].DefaultValue;
                    continue;
                }
                if (type == typeof(string) && i == parameters.Length - 1)
                {
                    word = remaining;
                    remaining = string.Empty;
                }
                else
                {
                    string[] split = remaining.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    word = split[0];
                    remaining = split.Length > 1 ? split[1].Trim() : string.Empty;
                }
                try
                {
                    values[i] = Convert(word, type);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return remaining.Length == 0;
        }

        static object Convert(string word, Type type)
        {
            if (type == typeof(string))
                return word;
            if (type.IsEnum)
                return Enum.Parse(type, word, true);
            if (typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
            {
                Component c = FindComponent(word);
                return type == typeof(GameObject) ? (object)c.gameObject : c;
            }
            if (type.IsPrimitive || type == typeof(decimal))
                return System.Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
            // Obscured types and the like convert from their plain value.
            foreach (MethodInfo op in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (op.Name == "op_Implicit" && op.ReturnType == type)
                {
                    Type from = op.GetParameters()[0].ParameterType;
                    if (from.IsPrimitive || from == typeof(string))
                        return op.Invoke(null, new[] { Convert(word, from) });
                }
            }
            throw new InvalidCastException("cannot make a " + type.Name + " of " + word);
        }

        /// <summary>
        /// "Type[N] X Y": one touch in phase Moved at screen pixel (X, Y), and the mouse there,
        /// while the object's OnMouseDrag runs; then the finger is lifted.
        /// </summary>
        static void Drag(string rest)
        {
            string[] parts = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Component target = FindComponent(parts[0]);
            var point = new Vector2(float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
            Input.touches = new[] { new Touch { position = point, deltaPosition = point - (Vector2)Input.mousePosition, deltaTime = Time.deltaTime, phase = TouchPhase.Moved } };
            Input.mousePosition = point;
            try
            {
                MethodInfo drag = target.GetType().GetMethod("OnMouseDrag", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (drag == null)
                    throw new MissingMethodException(target.GetType().Name, "OnMouseDrag");
                drag.Invoke(target, null);
            }
            finally
            {
                Input.touches = new Touch[0];
            }
        }

        /// <summary>"Type.field TEXT": sets the InputField's text and the Text that displays it.</summary>
        static void TypeText(string rest)
        {
            string[] parts = rest.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string text = parts.Length > 1 ? parts[1] : string.Empty;
            InputField field = Show(parts[0]) as InputField;
            if (field == null)
                throw new ArgumentException(parts[0] + " is not an InputField");
            field.text = text;
            Text display;
            if (Scenes.InputDisplay.TryGetValue(field, out display) && display != null)
                display.text = text;
        }

        /// <summary>Follows "Type[N].member.member..." from a component of the loaded scene.</summary>
        static object Show(string path)
        {
            string[] names = path.Split('.');
            object value = FindComponent(names[0], true);
            for (int i = 1; i < names.Length; i++)
                value = Member(value, names[i]);
            return value;
        }

        static object Member(object owner, string name)
        {
            string key = null;
            int bracket = name.IndexOf('[');
            if (bracket >= 0)
            {
                key = name.Substring(bracket + 1, name.Length - bracket - 2);
                name = name.Substring(0, bracket);
            }
            if (owner == null)
                throw new NullReferenceException("null before ." + name);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            object value;
            FieldInfo field = null;
            for (Type t = owner.GetType(); t != null && field == null; t = t.BaseType)
                field = t.GetField(name, flags);
            if (field != null)
                value = field.GetValue(owner);
            else
            {
                PropertyInfo property = owner.GetType().GetProperty(name, flags);
                if (property == null)
                    throw new MissingMemberException(owner.GetType().Name, name);
                value = property.GetValue(owner, null);
            }
            if (key != null)
                value = Index(value, key);
            return value;
        }

        static object Index(object collection, string key)
        {
            IDictionary dictionary = collection as IDictionary;
            if (dictionary != null)
            {
                foreach (object k in dictionary.Keys)
                    if (k.ToString() == key)
                        return dictionary[k];
                throw new KeyNotFoundException(key);
            }
            IList list = collection as IList;
            if (list != null)
                return list[int.Parse(key, CultureInfo.InvariantCulture)];
            throw new ArgumentException("cannot index a " + collection.GetType().Name);
        }

        /// <summary>
        /// "Type" or "Type[N]": the Nth active component of that type in the loaded scene (or, to
        /// look at a hidden one, the Nth inactive one when none is active).
        /// </summary>
        static Component FindComponent(string spec, bool orInactive = false)
        {
            int n = 0;
            int bracket = spec.IndexOf('[');
            if (bracket >= 0)
            {
                n = int.Parse(spec.Substring(bracket + 1, spec.Length - bracket - 2), CultureInfo.InvariantCulture);
                spec = spec.Substring(0, bracket);
            }
            Type type = FindType(spec);
            List<Component> found = Engine.FindAll(type, false);
            if (found.Count == 0 && orInactive)
                found = Engine.FindAll(type, true);
            if (n >= found.Count)
                throw new ArgumentException("no active " + spec + (n > 0 ? "[" + n + "]" : "") + " (" + found.Count + " active)");
            return found[n];
        }

        static Type FindType(string name)
        {
            foreach (Assembly assembly in Assemblies)
                foreach (Type type in assembly.GetTypes())
                    if ((type.Name == name || type.FullName == name) && typeof(Component).IsAssignableFrom(type))
                        return type;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException) { continue; }
                foreach (Type type in types)
                    if ((type.Name == name || type.FullName == name) && typeof(Component).IsAssignableFrom(type))
                        return type;
            }
            throw new ArgumentException("no component type " + name);
        }

        /// <summary>What a Text shows, an Obscured value's value, or the value itself.</summary>
        static string Describe(object value)
        {
            if (value == null || (value is UnityEngine.Object && (UnityEngine.Object)value == null))
                return "null";
            Text text = value as Text;
            if (text != null)
                return text.text;
            InputField input = value as InputField;
            if (input != null)
                return input.text;
            if (value is string)
                return (string)value;
            Type type = value.GetType();
            if (type.Namespace != null && type.Namespace.StartsWith("CodeStage"))
            {
                foreach (MethodInfo op in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    if (op.Name == "op_Implicit" && op.GetParameters()[0].ParameterType == type
                        && (op.ReturnType.IsPrimitive || op.ReturnType == typeof(string)))
                        return System.Convert.ToString(op.Invoke(null, new[] { value }), CultureInfo.InvariantCulture);
            }
            IDictionary dictionary = value as IDictionary;
            if (dictionary != null)
                return "{" + dictionary.Count + "} " + string.Join(", ", dictionary.Keys.Cast<object>().Select(k => k.ToString()).ToArray());
            if (value is IEnumerable && !(value is UnityEngine.Object))
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Describe).ToArray()) + "]";
            if (value is IFormattable)
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }
}
