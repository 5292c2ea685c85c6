// Stand-in for the game engine (UnityEngine): TextAsset, a text file loaded from Resources.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly string m_text;

        internal TextAsset(string text)
        {
            m_text = text;
        }

        public string text
        {
            get { return m_text; }
        }

        public override string ToString()
        {
            return m_text;
        }
    }
}
