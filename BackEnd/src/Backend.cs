using System;
using System.IO;
using System.Runtime.Serialization;
using BackEnd.Game;
using BackEnd.Util;
using LitJson;
using UnityEngine;

namespace BackEnd
{
    // 뒤끝 진입점: the facade the game calls. Initialize reads the settings that ship with the game
    // and creates the services' single instances; the properties hand them on.
    public static class Backend
    {
        public const string OSAndroid = "android";
        public const string OSiOS = "ios";

        /// <summary>
        /// The settings file (clientAppId, signatureKey, packageName, serverAddress), beside the
        /// running program.
        /// </summary>
        public static string SettingsFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("data", "backend-settings.json"));

        /// <summary>
        /// OSAndroid, OSiOS, or the lower-cased name of any other platform.
        /// </summary>
        public static string os { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static BackendUtils Utils { get; private set; }
        public static TbcWallet TBC { get; private set; }
        public static _Chart Chart { get; private set; }
        public static _Receipt Receipt { get; private set; }
        public static _BMember BMember { get; private set; }
        public static _GameInfo GameInfo { get; private set; }
        public static _Android Android { get; private set; }

        /// <summary>
        /// Blocking: the settings check asks the server. A failure (a setting missing or empty, a
        /// refused app id or signature key, no server) is logged and leaves IsInitialized false;
        /// callback runs in every case, after the attempt.
        /// </summary>
        public static void Initialize(Action callback)
        {
            try
            {
                JsonData settings = JsonMapper.ToObject(File.ReadAllText(SettingsFile));
                string clientAppId = (string)settings["clientAppId"];
                string signatureKey = (string)settings["signatureKey"];
                string packageName = (string)settings["packageName"];

                if (Application.platform == RuntimePlatform.Android)
                    os = OSAndroid;
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                    os = OSiOS;
                else
                    os = Application.platform.ToString().ToLower();

                ServerNetWork.InitInstance((string)settings["serverAddress"], clientAppId, signatureKey);
                Android = _Android.InitInstance();
                Utils = BackendUtils.InitInstance(clientAppId, packageName, signatureKey, os,
                    Environment.OSVersion.VersionString, Environment.MachineName,
                    os == OSAndroid ? Android.GetGoogleHash() : "");
                TBC = TbcWallet.InitInstance(os);
                Chart = _Chart.InitInstance();
                Receipt = _Receipt.InitInstance();
                BMember = _BMember.InitInstance();
                GameInfo = _GameInfo.InitInstance();
                IsInitialized = true;
            }
            catch (Exception e)
            {
                Debug.LogError("Backend initialize failed: " + e.Message);
                // Utils still answers, as the game calls it unguarded: its constructor, which runs
                // the settings check, is skipped, and its requests fail as the server does.
                if (Utils == null)
                    Utils = (BackendUtils)FormatterServices.GetUninitializedObject(typeof(BackendUtils));
            }

            callback();
        }
    }
}
