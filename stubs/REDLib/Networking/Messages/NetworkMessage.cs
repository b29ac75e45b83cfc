// Stand-in for REDLib's received message: reads the payload in order, little-endian; reading past its end throws.
using System;
using System.IO;
using System.Text;

namespace REDLib.Networking.Messages
{
    public class NetworkMessage
    {
        private readonly BinaryReader Reader;

        public NetworkMessage(Byte[] Payload)
        {
            Reader = new BinaryReader(new MemoryStream(Payload));
        }

        public Int32 ReadInt32()
        {
            return Reader.ReadInt32();
        }

        public Int64 ReadInt64()
        {
            return Reader.ReadInt64();
        }

        public String ReadString(Int32 Length)
        {
            Byte[] Bytes = Reader.ReadBytes(Length);
            if (Bytes.Length < Length)
                throw new EndOfStreamException();
            return Encoding.ASCII.GetString(Bytes).Split('\0')[0];
        }
    }
}
