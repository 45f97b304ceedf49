// Stand-in for the Unity engine (part: Debug, Application, SystemInfo, Screen, QualitySettings): a plain engine that lets the game's code run; not Unity.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
        public static void LogError(object message) => Console.WriteLine("ERROR: " + (message ?? "Null"));
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string version => "1.0";
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        // GAME_DATA_DIR moves the saves, so a run can start as a first launch.
        public static string persistentDataPath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "game");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class SystemInfo
    {
        static string id;

        // Stable on this machine: a hash of /etc/machine-id, or of the host name where there is none.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id != null) return id;
                string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                using (var sha = SHA1.Create())
                {
                    var sb = new StringBuilder();
                    foreach (var b in sha.ComputeHash(Encoding.UTF8.GetBytes(seed))) sb.Append(b.ToString("x2"));
                    return id = sb.ToString();
                }
            }
        }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static float dpi => 320f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
