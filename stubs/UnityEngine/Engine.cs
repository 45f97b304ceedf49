// Stand-in for the Unity engine (part: Engine, the stand-in's own API, and the object life cycle): a plain engine that lets the game's code run; not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // The simulated frame length (Time.deltaTime = DeltaTime * Time.timeScale).
        public static float DeltaTime = 0.05f;
        // How many blank elements the fill gives an array field that a builder left null.
        public static int DefaultArrayLength = 200;
        // Set by Application.Quit.
        public static bool QuitRequested;
        // The folder of the table data files (<TypeName>.json).
        public static string DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        internal static bool building, creatingAsset, inFrame;
        internal static string pendingScene;
        internal static List<GameObject> prefabsThisBuild = new List<GameObject>();
        // Components of the loaded scene in creation order (destroyed ones are skipped, then dropped).
        internal static List<Component> sceneComponents = new List<Component>();
        static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        static readonly CallList fixedUpdates = new CallList(0, "FixedUpdate"), updates = new CallList(1, "Update"), lateUpdates = new CallList(2, "LateUpdate");
        static readonly List<Object> destroyQueue = new List<Object>();

        // ---- the stand-in's API ----

        // One frame: pending Starts, FixedUpdate, Update, coroutines, LateUpdate, destroy queue, pending scene load.
        public static void Frame()
        {
            inFrame = true;
            Time.Advance();
            Input.BeginFrame();
            RunStarts();
            // FixedUpdate and the physics step run exactly once per frame here, unlike Unity,
            // where the fixed timestep makes them run zero or more times in a frame.
            fixedUpdates.Run();
            Physics2D.Step();
            Coroutines.Resume(true);
            updates.Run();
            Coroutines.Resume(false);
            lateUpdates.Run();
            EndOfFrame();
            inFrame = false;
            Input.EndFrame();
        }

        // Frames until that much time has passed (stops early when quit).
        public static void RunSeconds(float seconds)
        {
            int frames = (int)Math.Round(seconds / DeltaTime);
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        // OnApplicationQuit on every component, then PlayerPrefs.Save().
        public static void Shutdown()
        {
            foreach (var c in sceneComponents.ToArray())
                if (c is MonoBehaviour mb && mb.inScene && !mb.destroyed && mb.awoken) Messages.Call(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        public static void Pause(bool paused)
        {
            foreach (var c in sceneComponents.ToArray())
                if (c is MonoBehaviour mb && mb.inScene && !mb.destroyed && mb.awoken && mb.gameObject.activeInHierarchy)
                    Messages.Call(mb, "OnApplicationPause", paused);
        }

        // Input.GetKeyUp(key) is true during the next frame only.
        public static void PressKey(KeyCode key) => Input.Press(key);

        // A GameObject of no scene (an asset): no messages; Instantiate makes live copies of it.
        public static GameObject CreatePrefab(string name)
        {
            creatingAsset = true;
            try
            {
                var go = new GameObject(name);
                if (building) prefabsThisBuild.Add(go);
                return go;
            }
            finally { creatingAsset = false; }
        }

        // Components of the loaded scene in creation order (FindAll<T>: those on active objects).
        public static List<T> FindAll<T>()
        {
            var list = new List<T>();
            foreach (var c in FindAll(typeof(T), false)) list.Add((T)(object)c);
            return list;
        }

        public static List<Component> FindAll(Type t, bool includeInactive)
        {
            var list = new List<Component>();
            foreach (var c in sceneComponents)
                if (c.inScene && !c.destroyed && t.IsInstanceOfType(c) && (includeInactive || c.gameObject.activeInHierarchy)) list.Add(c);
            return list;
        }

        // Destroys everything and clears time, pending loads, key presses and registered scenes.
        public static void Reset()
        {
            UnloadScene();
            destroyQueue.Clear();
            pendingScene = null;
            SceneManager.builders.Clear();
            Time.Reset();
            Input.Reset();
            Coroutines.running.Clear();
            Tables.cache.Clear();
            PlayerPrefs.Unload();
            QuitRequested = false;
            building = creatingAsset = inFrame = false;
        }

        // ---- scenes ----

        internal static void LoadScene(string name)
        {
            if (!SceneManager.builders.TryGetValue(name, out var build))
            {
                Console.WriteLine("ERROR: Scene '" + name + "' couldn't be loaded because it has not been registered.");
                return;
            }
            UnloadScene();
            building = true;
            prefabsThisBuild = new List<GameObject>();
            try
            {
                build();
                Filler.Fill(sceneComponents.ToArray(), prefabsThisBuild);
            }
            finally { building = false; }
            foreach (var c in sceneComponents.ToArray())
                if (c is MonoBehaviour mb && mb.inScene && !mb.destroyed && mb.gameObject.activeInHierarchy) Wake(mb);
        }

        static void UnloadScene()
        {
            foreach (var c in sceneComponents.ToArray())
                if (c is Transform t && t.inScene && !t.destroyed && t.parentTr == null) DestroyGameObject(t.gameObject);
            sceneComponents.Clear();
            Physics2D.Clear();
            startQueue.Clear();
            fixedUpdates.Clear(); updates.Clear(); lateUpdates.Clear();
            Coroutines.running.RemoveAll(c => c.done);
        }

        // ---- life cycle ----

        static bool Live(GameObject go) => !go.isAsset && !building;

        internal static void RegisterComponent(Component c)
        {
            if (c.gameObject.isAsset) return;
            c.inScene = true;
            sceneComponents.Add(c);
            if (c is Collider2D col) Physics2D.Add(col);
            if (sceneComponents.Count > 1024 && sceneComponents.Count % 1024 == 0)
                sceneComponents.RemoveAll(x => !x.inScene || x.destroyed);
        }

        internal static void MakeAsset(GameObject go)
        {
            go.isAsset = true;
            foreach (var c in go.components) c.inScene = false;
            foreach (var child in go.tr.children) MakeAsset(child.gameObject);
        }

        internal static void ComponentAdded(Component c)
        {
            // Live is false while a scene builder runs, so a component added then gets Awake and
            // OnEnable only after the build and the field fill in LoadScene, unlike Unity, whose
            // AddComponent calls Awake at once on an active object.
            if (c is MonoBehaviour mb && Live(c.gameObject) && c.gameObject.activeInHierarchy) Wake(mb);
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (now == was || !Live(go)) return;
            if (now) Activate(go); else Deactivate(go);
        }

        internal static void ActivateNew(GameObject go)
        {
            if (Live(go) && go.activeInHierarchy) Activate(go);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!Live(mb.gameObject) || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled) Enable(mb); else Disable(mb);
        }

        static void Activate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                if (c is MonoBehaviour mb && !mb.destroyed) Wake(mb);
            }
            foreach (var child in go.tr.children.ToArray())
                if (go.activeInHierarchy && child.gameObject.activeSelf) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    Disable(mb);
                    Coroutines.Stop(mb, co => true);
                }
            foreach (var child in go.tr.children.ToArray())
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Messages.Call(mb, "Awake");
            }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Enable(mb);
        }

        static void Enable(MonoBehaviour mb)
        {
            if (mb.onEnableCalled) return;
            mb.onEnableCalled = true;
            Messages.Call(mb, "OnEnable");
            if (!mb.onEnableCalled) return;
            if (mb.started) AddToLists(mb);
            else if (!mb.startQueued) { mb.startQueued = true; startQueue.Add(mb); }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnableCalled) return;
            mb.onEnableCalled = false;
            fixedUpdates.Remove(mb); updates.Remove(mb); lateUpdates.Remove(mb);
            Messages.Call(mb, "OnDisable");
        }

        static void AddToLists(MonoBehaviour mb)
        {
            fixedUpdates.Add(mb); updates.Add(mb); lateUpdates.Add(mb);
        }

        static void RunStarts()
        {
            while (startQueue.Count > 0)
            {
                var batch = startQueue.ToArray();
                startQueue.Clear();
                foreach (var mb in batch)
                {
                    mb.startQueued = false;
                    if (mb.destroyed || mb.started || !mb.onEnableCalled) continue;
                    mb.started = true;
                    Messages.Call(mb, "Start");
                    if (mb.onEnableCalled && !mb.destroyed) AddToLists(mb);
                }
            }
        }

        // ---- finding and destroying ----

        internal static Object FindFirst(Type type)
        {
            foreach (var c in sceneComponents)
                if (c.inScene && !c.destroyed && type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy) return c;
            return null;
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) destroyQueue.Add(obj);
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (var o in batch) DestroyNow(o);
            }
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            switch (o)
            {
                case GameObject go: DestroyGameObject(go); break;
                // Destroying a Transform on its own is silently ignored here; Unity also refuses
                // it, but logs an error.
                case Transform _: break;
                case Component c:
                    if (c is MonoBehaviour mb) Retire(mb);
                    c.destroyed = true;
                    c.inScene = false;
                    c.gameObject.components.Remove(c);
                    break;
                default: o.destroyed = true; break;
            }
        }

        static void DestroyGameObject(GameObject go)
        {
            if (go.destroyed) return;
            if (Live(go) && go.activeInHierarchy) Deactivate(go);
            foreach (var child in go.tr.children.ToArray()) DestroyGameObject(child.gameObject);
            foreach (var c in go.components)
            {
                if (c is MonoBehaviour mb) Retire(mb);
                c.destroyed = true;
                c.inScene = false;
            }
            go.destroyed = true;
            go.tr.parentTr?.children.Remove(go.tr);
        }

        // OnDisable and OnDestroy of a component that goes away.
        static void Retire(MonoBehaviour mb)
        {
            Disable(mb);
            Coroutines.Stop(mb, co => true);
            if (mb.awoken && !mb.gameObject.isAsset) Messages.Call(mb, "OnDestroy");
        }
    }
}
