// Stand-in for the obfuscator's start-up call (same tool as the string table): does nothing.
namespace CZ4Tbrx8bEurb0MFjSC
{
    public static class ziOBWtxZJXqVvM08yta
    {
        public static void JUBygvEzgkseO()
        {
        }
    }
}
