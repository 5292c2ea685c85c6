// Stand-in for the game engine (UnityEngine): Application, settings read from the environment (UNITY_PERSISTENT_DATA_PATH, UNITY_INTERNET, UNITY_PLATFORM, UNITY_SYSTEM_LANGUAGE).
using System;
using System.IO;
using System.Threading;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static string s_persistentDataPath;

        public static event LogCallback logMessageReceived;

        public static string persistentDataPath
        {
            get
            {
                if (s_persistentDataPath == null)
                {
                    string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(path))
                    {
                        path = Path.Combine(AppContext.BaseDirectory, "persistent");
                    }
                    Directory.CreateDirectory(path);
                    s_persistentDataPath = path;
                }
                return s_persistentDataPath;
            }
        }

        /// <summary>
        /// Only the UNITY_INTERNET setting decides; reachability through a carrier network is never
        /// reported.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get
            {
                string v = Environment.GetEnvironmentVariable("UNITY_INTERNET");
                return string.Equals(v, "none", StringComparison.OrdinalIgnoreCase)
                    ? NetworkReachability.NotReachable
                    : NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }

        public static RuntimePlatform platform
        {
            get { return EnvEnum("UNITY_PLATFORM", RuntimePlatform.Android); }
        }

        public static SystemLanguage systemLanguage
        {
            get { return EnvEnum("UNITY_SYSTEM_LANGUAGE", SystemLanguage.English); }
        }

        /// <summary>
        /// isEditor, identifier and version are fixed here; Unity reports whether it runs in the
        /// editor, and the identifier and version set for the build.
        /// </summary>
        public static bool isEditor
        {
            get { return false; }
        }

        public static string identifier
        {
            get { return "com.example.game"; }
        }

        public static string version
        {
            get { return "1.0"; }
        }

        public static int targetFrameRate { get; set; }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[OpenURL] " + url);
        }

        public static void Quit()
        {
            EngineHost.QuitRequested = true;
            Engine.Broadcast("OnApplicationQuit");
        }

        private static T EnvEnum<T>(string variable, T fallback) where T : struct
        {
            string v = Environment.GetEnvironmentVariable(variable);
            T parsed;
            if (!string.IsNullOrEmpty(v) && Enum.TryParse(v, true, out parsed))
            {
                return parsed;
            }
            return fallback;
        }

        // Raised on the main thread; a message logged on another thread is handed over through the frame loop.
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived == null)
            {
                return;
            }
            if (Thread.CurrentThread.ManagedThreadId != Engine.s_mainThreadId && Engine.s_context != null)
            {
                Engine.s_context.Post(_ => RaiseLog(condition, stackTrace, type), null);
                return;
            }
            try
            {
                logMessageReceived(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }
    }
}
