// Stand-in for the SharpServer network client library: the frame both the client and the stand-in server use.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Threading.Tasks;
using Google.Protobuf;

namespace SharpServer
{
    /// <summary>
    /// One message on the wire: ushort message number, int32 body length (both little-endian),
    /// then the protobuf bytes of the message.
    /// </summary>
    public static class Frame
    {
        public const int HeaderSize = 6;

        public static byte[] Build(ushort msgid, IMessage message)
        {
            byte[] body = message.ToByteArray();
            byte[] frame = new byte[HeaderSize + body.Length];
            BinaryPrimitives.WriteUInt16LittleEndian(frame, msgid);
            BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(2), body.Length);
            body.CopyTo(frame, HeaderSize);
            return frame;
        }

        /// <summary>
        /// Reads the next frame; null when the other side has closed the connection.
        /// </summary>
        public static async Task<(ushort msgid, byte[] body)?> ReadAsync(Stream stream)
        {
            byte[] header = new byte[HeaderSize];
            if (await stream.ReadAtLeastAsync(header, HeaderSize, false) < HeaderSize)
            {
                return null;
            }
            byte[] body = new byte[BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(2))];
            await stream.ReadExactlyAsync(body);
            return (BinaryPrimitives.ReadUInt16LittleEndian(header), body);
        }
    }
}
