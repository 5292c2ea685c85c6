// Stand-in for the game engine (UnityEngine): Input, fed by EngineHost (PressKey, MousePosition, MouseButton).
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.s_downKeys.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && EngineHost.MouseButton;
        }

        public static Vector3 mousePosition
        {
            get { return EngineHost.MousePosition; }
        }

        public static int touchCount
        {
            get { return EngineHost.MouseButton ? 1 : 0; }
        }
    }
}
