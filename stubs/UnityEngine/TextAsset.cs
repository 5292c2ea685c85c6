// Stand-in for the game engine (UnityEngine): TextAsset, a text or bytes file loaded from Resources.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly string m_text;
        private readonly byte[] m_bytes;

        public TextAsset() : this("")
        {
        }

        public TextAsset(string text)
        {
            m_text = text ?? "";
            m_bytes = Encoding.UTF8.GetBytes(m_text);
        }

        internal TextAsset(string text, byte[] bytes)
        {
            m_text = text;
            m_bytes = bytes;
        }

        public string text
        {
            get { return m_text; }
        }

        public byte[] bytes
        {
            get { return m_bytes; }
        }

        public override string ToString()
        {
            return m_text;
        }
    }
}
