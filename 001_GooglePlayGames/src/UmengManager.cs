/*
 * Keeps one Unity object alive across scenes and forwards the app's pause, resume and quit events
 * to Umeng's Analytics calls.
 */
using UnityEngine;
using Umeng;

public class UmengManager : MonoBehaviour
{
    public UmengManager()
    {
        
    }
    void Awake()
    {
        // Without this, loading a new scene would destroy the object, and later pause or quit
        // events would not be reported.
        DontDestroyOnLoad(transform.gameObject);
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause == true)
        {
            Analytics.onPause();
        }
        else
        {
            Analytics.onResume();
        }
    }

    void OnApplicationQuit()
    {
        Analytics.onKillProcess();
    }
}
