// Stand-in for the Unity engine (part: Transform, RectTransform): a plain engine that lets the game's code run; not Unity.
// World position is the parent's world position plus the local one; rotation and scale are kept as plain state.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTr;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 scale = Vector3.one;

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 position
        {
            get => parentTr == null ? localPos : parentTr.position + localPos;
            set => localPos = parentTr == null ? value : value - parentTr.position;
        }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Quaternion rotation { get => localRot; set => localRot = value; }
        public Vector3 localScale { get => scale; set => scale = value; }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Transform parent { get => parentTr; set => SetParent(value, true); }
        public void SetParent(Transform parent) => SetParent(parent, true);
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentTr) return;
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            parentTr?.children.Remove(this);
            parentTr = parent;
            parent?.children.Add(this);
            if (worldPositionStays) position = world;
            if (parent != null && parent.gameObject.isAsset && !gameObject.isAsset) Engine.MakeAsset(gameObject);
            Engine.ActiveChanged(gameObject, was);
        }

        // World point to this transform's local space (rotation and scale are not composed here).
        public Vector3 InverseTransformPoint(Vector3 position) => position - this.position;

        // A name, or a path of names separated by '/', below this transform.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                Transform next = null;
                foreach (var c in t.children) if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();

        // Used when a RectTransform replaces this transform on its object.
        internal void TakeOver(Transform old)
        {
            localPos = old.localPos; localRot = old.localRot; scale = old.scale;
            parentTr = old.parentTr;
            if (parentTr != null) parentTr.children[parentTr.children.IndexOf(old)] = this;
            children.AddRange(old.children);
            foreach (var c in children) c.parentTr = this;
            old.destroyed = true;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
    }
}
