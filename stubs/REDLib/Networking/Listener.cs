// Stand-in for REDLib's TCP listener: reads each connection as a stream of frames
// (length byte, or 0 and a uint16 length; uint16 command; payload) and hands each
// frame to the handler registered for its command, one message at a time.
using REDLib.Debugging;
using REDLib.Networking.Messages;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace REDLib.Networking
{
    public class Listener
    {
        public static readonly ConcurrentDictionary<NETCOMMAND, Action<NetworkMessage>> Handlers = new ConcurrentDictionary<NETCOMMAND, Action<NetworkMessage>>();

        private static readonly Object HandlerLock = new Object();

        private readonly TcpListener Socket;

        public Listener(String IP, Int32 Port)
        {
            Socket = new TcpListener(IPAddress.Parse(IP), Port);
            Socket.Start();
            Log.Print(String.Format("Listening on {0}:{1}.", IP, Port));
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient Client = Socket.AcceptTcpClient();
                new Thread(() => Serve(Client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient Client)
        {
            EndPoint Remote = Client.Client.RemoteEndPoint;
            using (Client)
            using (BinaryReader Reader = new BinaryReader(Client.GetStream()))
                try
                {
                    while (true)
                    {
                        Int32 Length = Reader.ReadByte();
                        if (Length == 0)
                            Length = Reader.ReadUInt16();
                        Byte[] Frame = Reader.ReadBytes(Length);
                        if (Frame.Length < Length)
                            throw new EndOfStreamException();
                        Handle(Frame);
                    }
                }
                catch (IOException)
                {
                    Log.Print(String.Format("Connection from {0} closed.", Remote));
                }
        }

        private static void Handle(Byte[] Frame)
        {
            try
            {
                NETCOMMAND Command = (NETCOMMAND)BitConverter.ToUInt16(Frame, 0);
                if (!Handlers.TryGetValue(Command, out Action<NetworkMessage> Handler))
                    Log.Print(String.Format("Unknown command 0x{0:X4}.", (UInt16)Command));
                else
                    lock (HandlerLock)
                        Handler(new NetworkMessage(Frame[2..]));
            }
            catch (Exception Ex)
            {
                Log.Print(String.Format("Message failed: {0}", Ex.Message));
            }
        }
    }
}
