// Stand-in for the game engine (UnityEngine.Social and UnityEngine.SocialPlatforms): the active social platform and its local user, signed in on a later frame from settings.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }

        string userName { get; }

        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }

    /// <summary>
    /// The engine's own platform, active until another one is installed.
    /// </summary>
    internal class LocalSocialPlatform : ISocialPlatform
    {
        private readonly LocalUser m_LocalUser = new LocalUser();

        public ILocalUser localUser
        {
            get { return m_LocalUser; }
        }
    }

    /// <summary>
    /// Signs in on a later frame with id UNITY_LOCAL_USER_ID ("local-user-1") and name UNITY_LOCAL_USER_NAME ("LocalUser").
    /// </summary>
    internal class LocalUser : ILocalUser
    {
        private bool m_Authenticated;

        public bool authenticated
        {
            get { return m_Authenticated; }
        }

        public string id
        {
            get { return m_Authenticated ? Setting("UNITY_LOCAL_USER_ID", "local-user-1") : ""; }
        }

        public string userName
        {
            get { return m_Authenticated ? Setting("UNITY_LOCAL_USER_NAME", "LocalUser") : ""; }
        }

        public void Authenticate(Action<bool> callback)
        {
            Action done = () =>
            {
                m_Authenticated = true;
                if (callback != null)
                {
                    callback(true);
                }
            };
            if (Engine.s_context != null)
            {
                // Posted work runs at the start of the next frame.
                Engine.s_context.Post(s => done(), null);
            }
            else
            {
                done();
            }
        }

        private static string Setting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private static ISocialPlatform s_Active;

        public static ISocialPlatform Active
        {
            get
            {
                if (s_Active == null)
                {
                    s_Active = new LocalSocialPlatform();
                }
                return s_Active;
            }
            set { s_Active = value; }
        }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }
    }
}
