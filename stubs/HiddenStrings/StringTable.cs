// Stand-in for the obfuscator's string table and its start-up call: returns the number as an opaque token, never the
// hidden text.
namespace LookupTable
{
    public static class StringTable
    {
        /// <summary>
        /// The tool's start-up call: nothing to set up here.
        /// </summary>
        public static void Init()
        {
        }

        /// <summary>
        /// GetString(62430) is "62430".
        /// </summary>
        public static string GetString(int n) => n.ToString();
    }
}
