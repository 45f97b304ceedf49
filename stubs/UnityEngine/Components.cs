// Stand-in for the Unity engine (part: assets, renderers, colliders, Animator, ParticleSystem, AudioSource, Camera, SortingGroup): plain state that lets the game's code run; not Unity.
// Nothing is drawn or heard: each component keeps the state the game sets and reads.

namespace UnityEngine
{
    /// <summary>An image asset: a name and its size in pixels (blank art here).</summary>
    public sealed class Sprite : Object
    {
        public Rect rect { get; set; }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>Blank art: a clip lasts no time.</summary>
        public float length { get; set; }
    }

    public class RuntimeAnimatorController : Object { }

    public sealed class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public bool isTrigger { get; set; }
    }

    public sealed class CapsuleCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(0.5f, 1f);
    }

    /// <summary>Plays no animation: keeps its controller and the last trigger set.</summary>
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string lastTrigger { get; private set; }

        public void SetTrigger(string name) { lastTrigger = name; }
    }

    /// <summary>Draws nothing. Play runs the system for duration seconds of game time (or until Stop when it loops).</summary>
    public sealed class ParticleSystem : Component
    {
        float stopAt = float.NegativeInfinity;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; }
        public Color startColor { get; set; } = Color.white;

        public bool isPlaying => loop ? stopAt == float.PositiveInfinity : Time.time < stopAt;
        public bool isStopped => !isPlaying;

        public void Play()
        {
            if (!isPlaying) stopAt = loop ? float.PositiveInfinity : Time.time + duration;
        }

        public void Stop() { stopAt = float.NegativeInfinity; }

        /// <summary>Emits count particles at once; they are not drawn and do not start the system.</summary>
        public void Emit(int count) { }
    }

    /// <summary>Plays no sound: Play makes isPlaying true until Stop.</summary>
    public sealed class AudioSource : Behaviour
    {
        float vol = 1f;

        public AudioClip clip { get; set; }
        public float volume { get => vol; set => vol = Mathf.Clamp01(value); }
        bool playing;
        float endTime;

        /// <summary>Playing until the clip's length has passed: a blank clip ends at once.</summary>
        public bool isPlaying => playing && Time.time < endTime;

        public void Play() { playing = true; endTime = Time.time + (clip != null ? clip.length : 0f); }
        public void Stop() { playing = false; }

        /// <summary>A one-shot sound: nothing to hear and it leaves isPlaying as it is.</summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    /// <summary>
    /// An orthographic camera looking along +z, without rotation: the middle of its viewport (rect, a
    /// fraction of Screen) shows its position, and the viewport's height shows 2 * orthographicSize units.
    /// </summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        /// <summary>The first enabled, active camera tagged "MainCamera", else the first enabled, active camera.</summary>
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (Camera cam in Engine.FindAll<Camera>())
                {
                    if (!cam.enabled || !cam.gameObject.activeInHierarchy) continue;
                    if (cam.CompareTag("MainCamera")) return cam;
                    if (first == null) first = cam;
                }
                return first;
            }
        }

        Rect PixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);

        /// <summary>Screen pixels (z = distance in front of the camera) to world units.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Rect px = PixelRect;
            float unitsPerPixel = 2f * orthographicSize / px.height;
            Vector3 cam = transform.position;
            return new Vector3(
                cam.x + (position.x - px.x - px.width / 2f) * unitsPerPixel,
                cam.y + (position.y - px.y - px.height / 2f) * unitsPerPixel,
                cam.z + position.z);
        }

        /// <summary>World units to screen pixels (z = distance in front of the camera).</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Rect px = PixelRect;
            float pixelsPerUnit = px.height / (2f * orthographicSize);
            Vector3 cam = transform.position;
            return new Vector3(
                px.x + px.width / 2f + (position.x - cam.x) * pixelsPerUnit,
                px.y + px.height / 2f + (position.y - cam.y) * pixelsPerUnit,
                position.z - cam.z);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>Through the camera's mapping; without a camera, world x, y are screen pixels (an overlay canvas).</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) =>
            cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);

        /// <summary>The screen point, taken onto the rectangle's plane, in the rectangle's local coordinates.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam == null
                ? new Vector3(screenPoint.x, screenPoint.y, rect.position.z)
                : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z));
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}

namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public int sortingOrder { get; set; }
    }
}
