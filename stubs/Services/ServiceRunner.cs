// Stand-in helper shared by the service stand-ins (ads, sign-in, billing, share): runs their SDK callbacks on a later frame.
using System;
using System.Collections;
using UnityEngine;

namespace ServiceStandIns
{
    /// <summary>
    /// A hidden DontDestroyOnLoad object whose behaviour runs the stand-ins' deferred callbacks.
    /// </summary>
    internal class ServiceRunner : MonoBehaviour
    {
        private static ServiceRunner s_Instance;

        /// <summary>
        /// Runs the action on the next frame (on the main thread, inside the frame loop).
        /// </summary>
        internal static void NextFrame(Action action)
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("ServiceRunner");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<ServiceRunner>();
            }
            s_Instance.StartCoroutine(RunNextFrame(action));
        }

        private static IEnumerator RunNextFrame(Action action)
        {
            yield return null;
            action();
        }

        /// <summary>
        /// An environment setting, or the default when it is unset or empty.
        /// </summary>
        internal static string Setting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
