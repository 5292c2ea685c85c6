// Stand-in for the Google Play Games plugin (GooglePlayGames and its BasicApi, Native, OurUtils namespaces): Activate builds its client through the game's PlayGamesClientFactory and becomes Social.Active; the native client signs in the local user on a later frame.
using System;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Nearby;
using ServiceStandIns;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private static PlayGamesPlatform s_Instance;

        private readonly PlayGamesLocalUser m_LocalUser;

        private PlayGamesPlatform(IPlayGamesClient client)
        {
            m_LocalUser = new PlayGamesLocalUser(client);
        }

        public ILocalUser localUser
        {
            get
            {
                return m_LocalUser;
            }
        }

        /// <summary>
        /// Creates the platform once, with the client from the game's factory, and installs it as Social.Active.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            // The configuration passed to the factory is always empty, so game settings never
            // reach the client here.
            if (s_Instance == null)
            {
                s_Instance = new PlayGamesPlatform(PlayGamesBootstrap.PlayGamesClientFactory.CreateClient(new PlayGamesClientConfiguration()));
            }
            UnityEngine.Social.Active = s_Instance;
            return s_Instance;
        }
    }

    internal class PlayGamesLocalUser : ILocalUser
    {
        private readonly IPlayGamesClient m_Client;

        internal PlayGamesLocalUser(IPlayGamesClient client)
        {
            m_Client = client;
        }

        public bool authenticated
        {
            get
            {
                return m_Client.IsAuthenticated();
            }
        }

        public string id
        {
            get
            {
                return m_Client.GetUserId();
            }
        }

        public string userName
        {
            get
            {
                return m_Client.GetUserDisplayName();
            }
        }

        public void Authenticate(Action<bool> callback)
        {
            m_Client.Authenticate(callback);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);

        bool IsAuthenticated();

        string GetUserId();

        string GetUserDisplayName();
    }

    public class PlayGamesClientConfiguration
    {
    }

    /// <summary>
    /// The editor's client: signing in always fails (on a later frame).
    /// </summary>
    public class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback)
        {
            ServiceRunner.NextFrame(() =>
            {
                if (callback != null)
                {
                    callback(false);
                }
            });
        }

        public bool IsAuthenticated()
        {
            return false;
        }

        public string GetUserId()
        {
            return string.Empty;
        }

        public string GetUserDisplayName()
        {
            return string.Empty;
        }
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public interface INearbyConnectionClient
    {
    }

    public class DummyNearbyConnectionClient : INearbyConnectionClient
    {
    }

    public enum InitializationStatus
    {
        Success,
        VersionUpdateRequired,
        InternalError
    }

    public enum NearbyStatusCode
    {
        Success,
        VersionUpdateRequired,
        InternalError
    }
}

namespace GooglePlayGames.Native
{
    public class NativeClientServices
    {
    }

    /// <summary>
    /// The device's client: signs in the local user (UNITY_LOCAL_USER_ID / UNITY_LOCAL_USER_NAME, as the engine's
    /// Social.localUser) on a later frame.
    /// </summary>
    public class NativeClient : IPlayGamesClient
    {
        private bool m_Authenticated;

        public NativeClient(PlayGamesClientConfiguration configuration, NativeClientServices services)
        {
        }

        /// <summary>
        /// Sign-in always succeeds here, with no sign-in UI. On a device the plugin can report a
        /// failed sign-in.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            ServiceRunner.NextFrame(() =>
            {
                m_Authenticated = true;
                if (callback != null)
                {
                    callback(true);
                }
            });
        }

        public bool IsAuthenticated()
        {
            return m_Authenticated;
        }

        public string GetUserId()
        {
            return m_Authenticated ? ServiceRunner.Setting("UNITY_LOCAL_USER_ID", "local-user-1") : string.Empty;
        }

        public string GetUserDisplayName()
        {
            return m_Authenticated ? ServiceRunner.Setting("UNITY_LOCAL_USER_NAME", "LocalUser") : string.Empty;
        }
    }

    internal class NativeNearbyConnectionClient : INearbyConnectionClient
    {
    }

    public static class NativeNearbyConnectionClientFactory
    {
        public static void Create(Action<INearbyConnectionClient> callback)
        {
            callback(new NativeNearbyConnectionClient());
        }
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        /// <summary>
        /// Always logs here. The plugin logs debug lines only when its debug logging is turned on.
        /// </summary>
        public static void d(string message)
        {
            UnityEngine.Debug.Log(" [Play Games Plugin] DEBUG: " + message);
        }

        public static void w(string message)
        {
            UnityEngine.Debug.Log(" !!! [Play Games Plugin] WARNING: " + message);
        }
    }
}
