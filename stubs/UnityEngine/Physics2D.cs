// Stand-in for the Unity engine (part: 2D trigger contacts): plain overlap checks that let the game's code run; not Unity.
// Once a frame, right after FixedUpdate, every pair of enabled colliders on active objects of the loaded scene is
// checked as two axis-aligned boxes (rotation is ignored); a pair counts when at least one of the two isTrigger
// (no Rigidbody2D is needed here). A pair that starts overlapping sends OnTriggerEnter2D(other) to each side, one
// that stops overlapping (or whose collider was disabled, deactivated or destroyed since the last check) sends
// OnTriggerExit2D(other) to each side still there. As in Unity, the messages also reach disabled MonoBehaviours.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Physics2D
    {
        // The scene's colliders in creation order (destroyed ones are dropped at the next check).
        static readonly List<Collider2D> colliders = new List<Collider2D>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>(PairComparer.Instance);
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>(PairComparer.Instance);
        static readonly List<(Collider2D, Collider2D)> changed = new List<(Collider2D, Collider2D)>();
        static readonly List<(Collider2D c, Vector2 min, Vector2 max)> live = new List<(Collider2D, Vector2, Vector2)>();

        internal static void Add(Collider2D c) => colliders.Add(c);

        internal static void Clear()
        {
            colliders.Clear();
            contacts.Clear();
        }

        internal static void Step()
        {
            colliders.RemoveAll(c => c.destroyed || !c.inScene);
            live.Clear();
            foreach (var c in colliders)
                if (c.enabled && c.gameObject.activeInHierarchy) live.Add(Bounds(c));

            touching.Clear();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    var a = live[i]; var b = live[j];
                    if ((a.c.isTrigger || b.c.isTrigger) && a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y)
                        touching.Add((a.c, b.c));
                }

            var before = contacts;
            contacts = touching;
            touching = before;
            Send(before, contacts, "OnTriggerExit2D");
            Send(contacts, before, "OnTriggerEnter2D");
        }

        // The message to both sides of each pair in from that is not in other.
        static void Send(HashSet<(Collider2D, Collider2D)> from, HashSet<(Collider2D, Collider2D)> other, string message)
        {
            changed.Clear();
            foreach (var pair in from)
                if (!other.Contains(pair)) changed.Add(pair);
            foreach (var (a, b) in changed)
            {
                Tell(a, b, message);
                Tell(b, a, message);
            }
        }

        static void Tell(Collider2D self, Collider2D other, string message)
        {
            var go = self.gameObject;
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (var comp in go.components.ToArray())
                if (comp is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy) Messages.Call(mb, message, other);
        }

        // The collider's box: its transform's position plus the offset, both offset and size times the transform's
        // localScale (positions here leave the parents' scale out, so sizes do too); a capsule is taken as its box.
        static (Collider2D, Vector2, Vector2) Bounds(Collider2D c)
        {
            var t = c.transform;
            Vector3 scale = t.localScale;
            var size = c is CapsuleCollider2D capsule ? capsule.size : Vector2.zero;
            var center = (Vector2)t.position + new Vector2(c.offset.x * scale.x, c.offset.y * scale.y);
            var half = new Vector2(Mathf.Abs(size.x * scale.x) / 2f, Mathf.Abs(size.y * scale.y) / 2f);
            return (c, center - half, center + half);
        }

        // Pairs by reference (a destroyed collider equals null, and so every other destroyed one, under ==).
        sealed class PairComparer : IEqualityComparer<(Collider2D, Collider2D)>
        {
            internal static readonly PairComparer Instance = new PairComparer();
            public bool Equals((Collider2D, Collider2D) x, (Collider2D, Collider2D) y) =>
                ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2);
            public int GetHashCode((Collider2D, Collider2D) p) =>
                RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2);
        }
    }
}
