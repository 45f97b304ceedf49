// Stand-in for the Unity engine (part: coroutines and yield instructions): a plain engine that lets the game's code run; not Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        // What the coroutine waits on, and the frame in which it began waiting.
        internal object wait;
        internal double resumeAt;
        internal int waitFrame;
    }

    internal static class Coroutines
    {
        internal static List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                // The message goes to standard output here, where Unity logs it to its console as
                // an error; as in Unity, no coroutine starts and null is returned.
                Console.WriteLine("ERROR: Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            (owner.coroutines ??= new List<Coroutine>()).Add(co);
            running.Add(co);
            Step(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            if (owner.coroutines == null) return;
            foreach (var co in owner.coroutines.ToArray())
                if (match(co)) Finish(co);
        }

        internal static void Finish(Coroutine co)
        {
            co.done = true;
            co.stack.Clear();
            co.owner.coroutines?.Remove(co);
        }

        // Runs the coroutine until it yields something to wait on, or ends.
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var e = co.stack.Peek();
                bool more;
                // An exception thrown inside the coroutine ends it, and the exception is written
                // to standard output, where Unity logs it to its console instead.
                try { more = e.MoveNext(); }
                catch (Exception ex) { Console.WriteLine("ERROR: " + ex); Finish(co); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                var y = e.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.waitFrame = Time.frameCount;
                if (y is WaitForSeconds w) co.resumeAt = Time.exactTime + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co, bool fixedPhase)
        {
            if (co.waitFrame >= Time.frameCount) return false;
            switch (co.wait)
            {
                case WaitForFixedUpdate _: return fixedPhase;
                case WaitForSeconds _: return !fixedPhase && Time.exactTime + 1e-5 >= co.resumeAt;
                case Coroutine other: return !fixedPhase && other.done;
                case CustomYieldInstruction c: return !fixedPhase && !c.keepWaiting;
                default: return !fixedPhase;
            }
        }

        // Resumes the coroutines whose wait is over: the WaitForFixedUpdate ones after FixedUpdate, the others after Update.
        internal static void Resume(bool fixedPhase)
        {
            int n = running.Count;
            for (int i = 0; i < n; i++)
            {
                var co = running[i];
                if (!co.done && Ready(co, fixedPhase)) Step(co);
            }
            running.RemoveAll(c => c.done);
        }
    }
}
