// Stand-in for the Unity engine (part: message calls by reflection): a plain engine that lets the game's code run; not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        // The method of that name on the class or its bases (private ones included), or null.
        internal static MethodInfo Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                foreach (var mi in t.GetMethods(Flags))
                    if (mi.Name == name) { m = mi; break; }
            return cache[(type, name)] = m;
        }

        internal static void Call(Object target, string name, params object[] args)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return;
            try
            {
                var r = m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Error(ex.InnerException); }
        }

        internal static Action Delegate(MonoBehaviour target, string name)
        {
            var m = Find(target.GetType(), name);
            if (m == null || m.GetParameters().Length != 0) return null;
            if (m.ReturnType != typeof(void)) return () => Call(target, name);
            return (Action)System.Delegate.CreateDelegate(typeof(Action), target, m);
        }

        internal static void Error(Exception ex) => Console.WriteLine("ERROR: " + ex);
    }

    // The components that have one per-frame message (Update, FixedUpdate or LateUpdate), in the order they joined.
    internal sealed class CallList
    {
        readonly int slot;
        readonly string message;
        readonly List<MonoBehaviour> items = new List<MonoBehaviour>();
        readonly List<Action> actions = new List<Action>();
        bool dirty;

        internal CallList(int slot, string message) { this.slot = slot; this.message = message; }

        internal void Add(MonoBehaviour mb)
        {
            if (mb.listSlot[slot] >= 0) return;
            var a = Messages.Delegate(mb, message);
            if (a == null) return;
            mb.listSlot[slot] = items.Count;
            items.Add(mb);
            actions.Add(a);
        }

        internal void Remove(MonoBehaviour mb)
        {
            int i = mb.listSlot[slot];
            if (i < 0) return;
            items[i] = null;
            actions[i] = null;
            mb.listSlot[slot] = -1;
            dirty = true;
        }

        internal void Run()
        {
            int n = actions.Count;
            for (int i = 0; i < n; i++)
            {
                var a = actions[i];
                if (a == null) continue;
                try { a(); }
                catch (Exception ex) { Messages.Error(ex); }
            }
            if (!dirty) return;
            int k = 0;
            for (int i = 0; i < items.Count; i++)
            {
                if ((object)items[i] == null) continue;
                items[k] = items[i]; actions[k] = actions[i];
                items[k].listSlot[slot] = k;
                k++;
            }
            items.RemoveRange(k, items.Count - k);
            actions.RemoveRange(k, actions.Count - k);
            dirty = false;
        }

        internal void Clear()
        {
            foreach (var mb in items) if ((object)mb != null) mb.listSlot[slot] = -1;
            items.Clear(); actions.Clear(); dirty = false;
        }
    }
}
