// Stand-in for the game's zone server: sends one log message to the GameLog server at the
// address and port in Config.ini. Usage: ZoneSender NC_LOG_GAME_DATA_TYPE_X Field...
// The fields come in the order and sizes that the server's handler reads them:
// 5 is an Int32, 5L an Int64, s12:Text a string of 12 bytes.
using REDLib.IO;
using REDLib.Networking.Messages;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace ZoneSender
{
    public static class Sender
    {
        public static void Main(String[] Args)
        {
            Send(Frame(Args[0], Args[1..]));
        }

        public static void Send(params Byte[][] Frames)
        {
            IniFile Config = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
            using (TcpClient Client = new TcpClient(Config.GetString("NET", "LocalListenIP"), Config.GetInt32("NET", "LocalListenPort")))
                foreach (Byte[] Frame in Frames)
                    Client.GetStream().Write(Frame);
        }

        public static Byte[] Frame(String Command, params String[] Fields)
        {
            MemoryStream Body = new MemoryStream();
            BinaryWriter Writer = new BinaryWriter(Body);
            Writer.Write((UInt16)Enum.Parse<NETCOMMAND>(Command));
            foreach (String Field in Fields)
                if (Field.StartsWith("s"))
                {
                    String[] Parts = Field.Substring(1).Split(':', 2);
                    Byte[] Text = new Byte[Int32.Parse(Parts[0])];
                    Encoding.ASCII.GetBytes(Parts[1]).CopyTo(Text, 0);
                    Writer.Write(Text);
                }
                else if (Field.EndsWith("L"))
                    Writer.Write(Int64.Parse(Field.TrimEnd('L')));
                else
                    Writer.Write(Int32.Parse(Field));
            Byte[] Payload = Body.ToArray();
            Byte[] Length = Payload.Length < 256 ? new[] { (Byte)Payload.Length } : new Byte[] { 0, (Byte)Payload.Length, (Byte)(Payload.Length >> 8) };
            return [.. Length, .. Payload];
        }
    }
}
