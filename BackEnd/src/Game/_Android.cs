using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using BackEnd.Util;
using BackEnd.Value;
using UnityEngine;

namespace BackEnd.Game
{
    // 안드로이드 기능: the device's push registration and the hash that identifies the installed
    // build.
    public class _Android
    {
        private static _Android Instance;
        private static readonly object syncRoot = new object();

        internal static _Android InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                        Instance = new _Android();
                }
            }

            return Instance;
        }

        private _Android()
        {
        }

        /// <summary>
        /// Registers this device for the member's push messages.
        /// </summary>
        public BackendReturnObject PutDeviceToken()
        {
            Param value = new Param();
            value.Add("pushToken", SystemInfo.deviceUniqueIdentifier);

            RequestArgument args = new RequestArgument
            {
                RequestUrl = URLS.PUSH_URL,
                parameterList = value.GetValue()
            };

            return ServerNetWork.GetInstance().PUT(args);
        }

        public BackendReturnObject DeleteDeviceToken()
        {
            RequestArgument args = new RequestArgument
            {
                RequestUrl = URLS.PUSH_URL
            };

            return ServerNetWork.GetInstance().DELETE(args);
        }

        /// <summary>
        /// Base64 of the SHA-1 of the running program's file: as a package's key hash does, it
        /// names the build that is installed.
        /// </summary>
        public string GetGoogleHash()
        {
            Assembly program = Assembly.GetEntryAssembly() ?? typeof(_Android).Assembly;
            using (SHA1 sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(File.ReadAllBytes(program.Location)));
        }
    }
}
