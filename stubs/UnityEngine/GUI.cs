// Stand-in for the game engine (UnityEngine): immediate-mode GUI labels (GUI, GUIStyle, FontStyle); a label's text is recorded in EngineHost.GuiLabels for the frame.
namespace UnityEngine
{
    public enum FontStyle
    {
        Normal,
        Bold
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }

        public FontStyle fontStyle { get; set; }
    }

    public static class GUI
    {
        public static Color contentColor { get; set; } = Color.white;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            EngineHost.GuiLabels.Add(text);
        }
    }
}
