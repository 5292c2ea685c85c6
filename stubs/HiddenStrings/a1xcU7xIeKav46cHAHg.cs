// Stand-in for the obfuscator's string table: returns the number as an opaque token, never the hidden text.
namespace GVe3tOxQWIY1jPrICML
{
    public static class a1xcU7xIeKav46cHAHg
    {
        /// <summary>
        /// I7eqLQeJpC(62430) is "62430".
        /// </summary>
        public static string I7eqLQeJpC(int n) => n.ToString();
    }
}
