// Stand-in for the game engine (UnityEngine): EngineHost, the host's handle on the simulated engine (start the scene, run frames, feed input).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineHost
    {
        private static readonly List<string> s_guiLabels = new List<string>();

        // Set by Application.Quit.
        public static bool QuitRequested { get; internal set; }

        public static Vector3 MousePosition { get; set; }

        public static bool MouseButton { get; set; }

        // Every root GameObject of the running scene (DontDestroyOnLoad ones too), in creation order.
        public static List<GameObject> SceneRoots
        {
            get
            {
                List<GameObject> list = new List<GameObject>();
                foreach (GameObject go in Engine.s_roots)
                {
                    if (!go.m_destroyed)
                    {
                        list.Add(go);
                    }
                }
                return list;
            }
        }

        // Text drawn by GUI.Label in the last frame.
        public static List<string> GuiLabels
        {
            get { return s_guiLabels; }
        }

        // Installs the main-thread SynchronizationContext, registers the builder (reused by SceneManager.LoadScene) and builds the scene.
        public static void Start(Action buildStartupScene)
        {
            Engine.Start(buildStartupScene);
        }

        // One frame of 1/60 s.
        public static void Frame()
        {
            Engine.Frame();
        }

        // Input.GetKeyDown(key) is true during the next frame.
        public static void PressKey(KeyCode key)
        {
            Engine.s_pendingKeys.Add(key);
        }
    }
}
