// Stand-in for REDLib's Server: reads the settings, opens the database connection,
// registers the message handlers and runs the server's own start actions.
using REDLib.IO;
using REDLib.Networking;
using REDLib.Networking.Messages;
using System;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace REDLib
{
    public abstract class Server
    {
        public IniFile Config { get; private set; }

        public OdbcConnection ODBCConnection { get; private set; }

        protected abstract void PerformStartActions();

        public void Start()
        {
            Config = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
            ODBCConnection = new OdbcConnection(Config.GetString("ODBC", "ConnectionString"));
            ODBCConnection.Open();
            foreach (MethodInfo Method in GetType().Assembly.GetTypes().SelectMany(T => T.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)))
                foreach (MessageHandlerAttribute Handler in Method.GetCustomAttributes<MessageHandlerAttribute>())
                    Listener.Handlers[Handler.Command] = Method.CreateDelegate<Action<NetworkMessage>>();
            PerformStartActions();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
