/*
 * Server startup: from config it sets the data folder, loads item names, then opens the local
 * listener on the NET IP and port.
 */
using REDLib;
using REDLib.Debugging;
using REDLib.Networking;
using REDLib.SQL;
using System;
using System.Collections.Concurrent;
using System.Data.Odbc;
using System.Xml.Serialization;
using System.IO;
using REDLib.IO;
using System.Data;

namespace GameLogServer
{
    class GameLogServer : REDLib.Server
    {
        #region Listener

        public Listener LocalListener
        {
            get;
            set;
        }

        protected override void PerformStartActions()
        {
            // This runs before LoadData, which appends ItemInfo.shn straight onto this path, so
            // DATA/Path must end in a separator.
            Program.ShinePath = AppDomain.CurrentDomain.BaseDirectory + Config.GetString("DATA", "Path");
            Program.LoadData();
            LocalListener = new Listener(Config.GetString("NET", "LocalListenIP"), Config.GetInt32("NET", "LocalListenPort"));
        }

        #endregion
    }
}
