// Stand-in for the game engine (UnityEngine): the Android Java bridge (AndroidJavaObject, AndroidJavaClass), answering only the calls Market.cs makes: the current activity, its package manager and application info (meta-data without a market entry), intents and Uri.parse; starting an activity prints one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private const string ActivityClass = "com.unity3d.player.UnityPlayerActivity";
        private const string PackageManagerClass = "android.content.pm.PackageManager";
        private const string ApplicationInfoClass = "android.content.pm.ApplicationInfo";
        private const string BundleClass = "android.os.Bundle";
        private const string IntentClass = "android.content.Intent";
        private const string UriClass = "android.net.Uri";

        private readonly string m_ClassName;
        // An intent's action, data and package; a Uri's text.
        private readonly Dictionary<string, object> m_State = new Dictionary<string, object>();

        /// <summary>
        /// The arguments are ignored; Unity passes them on to the Java constructor.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        internal string ClassName
        {
            get { return m_ClassName; }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Invoke(methodName, args);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T Get<T>(string fieldName)
        {
            if (m_ClassName == ApplicationInfoClass && fieldName == "metaData")
            {
                return (T)(object)new AndroidJavaObject(BundleClass);
            }
            throw Unknown(fieldName);
        }

        public override string ToString()
        {
            object text;
            return m_State.TryGetValue("uri", out text) ? (string)text : m_ClassName;
        }

        internal static AndroidJavaObject NewUri(string text)
        {
            AndroidJavaObject uri = new AndroidJavaObject(UriClass);
            uri.m_State["uri"] = text;
            return uri;
        }

        internal static AndroidJavaObject NewActivity()
        {
            return new AndroidJavaObject(ActivityClass);
        }

        /// <summary>
        /// Anything not answered here throws InvalidOperationException; Unity throws
        /// AndroidJavaException when a Java member cannot be found.
        /// </summary>
        internal Exception Unknown(string member)
        {
            return new InvalidOperationException("Android stand-in: " + m_ClassName + "." + member + " is not available");
        }

        private object Invoke(string methodName, object[] args)
        {
            if (m_ClassName == ActivityClass && methodName == "getPackageManager")
            {
                return new AndroidJavaObject(PackageManagerClass);
            }
            if (m_ClassName == ActivityClass && methodName == "startActivity")
            {
                AndroidJavaObject intent = (AndroidJavaObject)args[0];
                Console.WriteLine("[Android] startActivity action=" + intent.StateText("action") + " data=" + intent.StateText("data")
                    + " package=" + intent.StateText("package"));
                return null;
            }
            if (m_ClassName == PackageManagerClass && methodName == "getApplicationInfo")
            {
                return new AndroidJavaObject(ApplicationInfoClass);
            }
            if (m_ClassName == BundleClass && methodName == "getString")
            {
                // No meta-data entries, so the game's default channel applies.
                return null;
            }
            if (m_ClassName == IntentClass && (methodName == "setAction" || methodName == "setData" || methodName == "setPackage"))
            {
                string key = methodName.Substring(3).ToLowerInvariant();
                m_State[key] = args[0];
                return this;
            }
            throw Unknown(methodName);
        }

        private string StateText(string key)
        {
            object value;
            return m_State.TryGetValue(key, out value) && value != null ? value.ToString() : "";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            if (ClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
            {
                return (T)(object)NewActivity();
            }
            if (ClassName == "android.content.Intent" && fieldName == "ACTION_VIEW")
            {
                return (T)(object)"android.intent.action.VIEW";
            }
            throw Unknown(fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (ClassName == "android.net.Uri" && methodName == "parse")
            {
                return (T)(object)NewUri((string)args[0]);
            }
            throw Unknown(methodName);
        }
    }
}
