// Stand-in for the SharpServer network client library: the description of one message type.
namespace SharpServer
{
    public class MessageDesc
    {
        public ushort msgid;
        public int printLevel;
    }
}
