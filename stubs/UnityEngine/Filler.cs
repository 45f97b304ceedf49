// Stand-in for the Unity engine (part: filling of serialized fields, tables, Instantiate): a plain engine that lets the game's code run; not Unity.
// Unity fills every serialized field from the scene and prefab files; here the fields that a builder left null are filled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Filler
    {
        const int MaxDepth = 10;

        // Components of game (and plug-in) types; the engine's own components keep the state they were made with.
        static bool IsGameType(Type t) => t.Assembly != typeof(Object).Assembly;

        static Dictionary<Type, List<Component>> sceneCandidates;

        internal static void Fill(Component[] scene, List<GameObject> prefabs)
        {
            sceneCandidates = new Dictionary<Type, List<Component>>();
            foreach (var c in scene)
                if (IsGameType(c.GetType()) && c.inScene && !c.destroyed) FillFields(c, c.GetType(), c.gameObject, null, 0);
            foreach (var prefab in prefabs)
                foreach (var c in Hierarchy(prefab))
                    if (IsGameType(c.GetType())) FillFields(c, c.GetType(), c.gameObject, prefab, 0);
        }

        static List<Component> Hierarchy(GameObject root)
        {
            var list = new List<Component>(root.components);
            foreach (var child in root.tr.children) list.AddRange(Hierarchy(child.gameObject));
            return list;
        }

        static void FillFields(object target, Type type, GameObject owner, GameObject prefab, int depth)
        {
            foreach (var f in SerializedFields.Of(type))
            {
                var t = f.FieldType;
                var v = f.GetValue(target);
                if (t.IsArray)
                {
                    var elem = t.GetElementType();
                    // A null array is given Engine.DefaultArrayLength elements here, where Unity's
                    // serializer gives an empty array.
                    var arr = (Array)v ?? Array.CreateInstance(elem, Engine.DefaultArrayLength);
                    if (!elem.IsValueType)
                    {
                        var found = IsGameComponent(elem) ? Candidates(elem, prefab) : null;
                        for (int i = 0; i < arr.Length; i++)
                        {
                            var e = arr.GetValue(i);
                            // A null element of a game component type takes the scene's or
                            // prefab's matching component at the same index (null past the last
                            // one), and any other null reference element gets a new object from
                            // Make; Unity leaves an unassigned object reference null.
                            if (e == null)
                                arr.SetValue(found != null ? (i < found.Count ? found[i] : null) : Make(elem, f.Name + i, owner, prefab, depth), i);
                            else if (SerializedFields.IsPlainSerializable(e.GetType()) && depth < MaxDepth)
                                FillFields(e, e.GetType(), owner, prefab, depth + 1);
                        }
                    }
                    if (v == null) f.SetValue(target, arr);
                }
                else if (v == null)
                {
                    var made = Make(t, f.Name, owner, prefab, depth);
                    if (made != null) f.SetValue(target, made);
                }
                else if (!t.IsValueType && SerializedFields.IsPlainSerializable(v.GetType()) && depth < MaxDepth)
                    FillFields(v, v.GetType(), owner, prefab, depth + 1);
            }
        }

        static bool IsGameComponent(Type t) => typeof(Component).IsAssignableFrom(t) && IsGameType(t);

        // The objects of a game component type that a field may point at: in the scene, or inside the prefab.
        static List<Component> Candidates(Type t, GameObject prefab)
        {
            if (prefab == null)
            {
                if (!sceneCandidates.TryGetValue(t, out var list)) sceneCandidates[t] = list = Engine.FindAll(t, true);
                return list;
            }
            return Hierarchy(prefab).FindAll(c => t.IsInstanceOfType(c));
        }

        static object Make(Type t, string name, GameObject owner, GameObject prefab, int depth)
        {
            if (t == typeof(string)) return "";
            if (t.IsAbstract) return null;
            if (SerializedFields.IsList(t)) return Activator.CreateInstance(t);
            // An unset GameObject field gets a new child of the owner named after the field, not
            // null as in Unity.
            if (t == typeof(GameObject)) return Child(name, owner, false);
            if (typeof(Component).IsAssignableFrom(t))
            {
                // An unset field of a game component type takes the first matching component in
                // the scene (inactive ones included) or in the prefab, so every such field of one
                // type points at the same object.
                if (IsGameType(t))
                {
                    var found = Candidates(t, prefab);
                    return found.Count > 0 ? found[0] : null;
                }
                // An unset field of an engine component type gets a new child holding a new
                // component of that type, and a Transform field gets that child's transform; Unity
                // leaves these null.
                var go = Child(name, owner, t == typeof(RectTransform) || t.Namespace == "UnityEngine.UI");
                return typeof(Transform).IsAssignableFrom(t) ? go.tr : go.AddComponent(t);
            }
            // An unset ScriptableObject field gets the shared table from Tables.Load, not null as
            // in Unity.
            if (typeof(ScriptableObject).IsAssignableFrom(t)) return Tables.Load(t);
            if (typeof(Object).IsAssignableFrom(t))
            {
                var o = (Object)Activator.CreateInstance(t, true);
                o.name = name;
                return o;
            }
            if (SerializedFields.IsPlainSerializable(t) && !t.IsValueType && depth < MaxDepth)
            {
                var o = Activator.CreateInstance(t, true);
                FillFields(o, t, owner, prefab, depth + 1);
                return o;
            }
            return null;
        }

        static GameObject Child(string name, GameObject owner, bool rect)
        {
            Engine.creatingAsset = owner.isAsset;
            try
            {
                var go = rect ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
                go.tr.SetParent(owner.tr, false);
                return go;
            }
            finally { Engine.creatingAsset = false; }
        }
    }

    // The game's tables: one ScriptableObject per type, loaded from <Engine.DataPath>/<TypeName>.json
    // (a type with no data file gets a new empty instance each time).
    internal static class Tables
    {
        internal static readonly Dictionary<Type, ScriptableObject> cache = new Dictionary<Type, ScriptableObject>();

        internal static ScriptableObject Load(Type t)
        {
            if (cache.TryGetValue(t, out var so)) return so;
            so = ScriptableObject.CreateBlank(t);
            var file = Path.Combine(Engine.DataPath, t.Name + ".json");
            bool table = File.Exists(file);
            if (table) JsonUtility.FromJsonOverwrite(File.ReadAllText(file), so);
            Messages.Call(so, "OnEnable");
            if (table) cache[t] = so;
            return so;
        }
    }

    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> engineFields = new Dictionary<Type, FieldInfo[]>();
        static readonly FieldInfo enabledField = typeof(Behaviour).GetField("isEnabled", BindingFlags.Instance | BindingFlags.NonPublic);

        // A live copy of the original's hierarchy, in the loaded scene; returns the copy of the original.
        internal static Object Instantiate(Object original)
        {
            var src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var root = CloneTree(src, map);
            foreach (var kv in map)
                if (kv.Key is Component c) Copy(c, (Component)kv.Value, map);
            root.name = src.name + "(Clone)";
            root.tr.position = src.tr.position;
            Engine.ActivateNew(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = src.tr is RectTransform ? new GameObject(src.name, typeof(RectTransform)) : new GameObject(src.name);
            go.tag = src.tag;
            go.SetActiveRaw(src.activeSelf);
            map[src] = go;
            map[src.tr] = go.tr;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in src.tr.children)
            {
                var cc = CloneTree(child.gameObject, map);
                cc.tr.SetParent(go.tr, false);
            }
            return go;
        }

        static void Copy(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Transform st)
            {
                var dt = (Transform)dst;
                dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
                if (st is RectTransform sr && dt is RectTransform dr) { dr.sizeDelta = sr.sizeDelta; dr.pivot = sr.pivot; }
                return;
            }
            if (src is Behaviour) enabledField.SetValue(dst, enabledField.GetValue(src));
            bool engine = src.GetType().Assembly == typeof(Object).Assembly;
            foreach (var f in engine ? EngineFields(src.GetType()) : SerializedFields.Of(src.GetType()))
                f.SetValue(dst, CloneValue(f.GetValue(src), map, engine, 0));
        }

        // All the state of an engine component (its own classes' fields, below Behaviour).
        static FieldInfo[] EngineFields(Type type)
        {
            if (engineFields.TryGetValue(type, out var fields)) return fields;
            var list = new List<FieldInfo>();
            for (var t = type; t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetFields(Flags));
            return engineFields[type] = list.ToArray();
        }

        // Serialized values are copied (plain classes, arrays and lists deep); a reference into the
        // cloned hierarchy points at the clone, any other reference is kept.
        static object CloneValue(object v, Dictionary<Object, Object> map, bool engine, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var c) ? c : o;
            var t = v.GetType();
            if (t.IsValueType || v is string || v is Delegate || depth >= 10) return v;
            if (v is Array arr)
            {
                var copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CloneValue(arr.GetValue(i), map, engine, depth + 1), i);
                return copy;
            }
            if (SerializedFields.IsList(t))
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) copy.Add(CloneValue(e, map, engine, depth + 1));
                return copy;
            }
            if (!engine && !SerializedFields.IsPlainSerializable(t)) return v;
            var obj = Activator.CreateInstance(t, true);
            foreach (var f in engine ? AllFields(t) : SerializedFields.Of(t))
                f.SetValue(obj, CloneValue(f.GetValue(v), map, engine, depth + 1));
            return obj;
        }

        static FieldInfo[] AllFields(Type type)
        {
            if (engineFields.TryGetValue(type, out var fields)) return fields;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType) list.AddRange(t.GetFields(Flags));
            return engineFields[type] = list.ToArray();
        }
    }
}
