using System.Collections;
using UnityEngine;

/// <summary>
/// A root object kept over scene loads, on which static classes (AudioManager, LoginHelper, the
/// promotion loader) put components and run coroutines.
/// </summary>
public static class Manager
{
    /// <summary>
    /// The behaviour that runs Manager's coroutines.
    /// </summary>
    private class Runner : MonoBehaviour
    {
    }

    private static Runner s_runner;

    public static GameObject GO;

    /// <summary>
    /// Creates the "Manager" root once; after a scene reload the kept one is used again.
    /// </summary>
    public static void Init()
    {
        if (GO != null)
        {
            return;
        }
        GO = new GameObject("Manager");
        Object.DontDestroyOnLoad(GO);
        s_runner = GO.AddComponent<Runner>();
    }

    public static T AddComponent<T>() where T : Component
    {
        return GO.AddComponent<T>();
    }

    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        return s_runner.StartCoroutine(routine);
    }
}
