// Stand-in for the Unity engine (part: Social, UnityEngine.SocialPlatforms): plain state that lets the game's code run; not Unity.
// A sign-in service: this stand-in reports that the player is not signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; } = new LocalUser();

        class LocalUser : ILocalUser
        {
            public bool authenticated => false;

            /// <summary>Sign-in fails: the callback gets false.</summary>
            public void Authenticate(Action<bool> callback) { callback(false); }
        }
    }
}
