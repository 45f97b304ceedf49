// Stand-in for the Unity engine (part: UnityEngine.SceneManagement): a plain engine that lets the game's code run; not Unity.
// Scenes are not files: the player registers a builder for each scene name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        // Deferred to the end of the frame when a frame is running, else done at once.
        public static void LoadScene(string sceneName)
        {
            if (Engine.inFrame) Engine.pendingScene = sceneName;
            else Engine.LoadScene(sceneName);
        }
    }
}
