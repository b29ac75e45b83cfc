/*
 * Main registers the crash handler and starts the server; the server's start actions set ShinePath
 * and call LoadData, which fills ItemNames, the item id to name map that LogService reads when
 * printing item logs.
 */
using REDLib;
using System;
using System.Text;
using GameLogServer.Services;
using System.Data;

namespace GameLogServer
{
    internal class Program
    {
        public static GameLogServer ServerInstance;

        public static String ShinePath;
        public static REDLib.Collections.FastConcurrentDictionary<UInt16, String> ItemNames;

        private static void Main()
        {
            AppDomain.CurrentDomain.UnhandledException += REDLib.Debugging.MiniDump.TopLevelFilter;
            ServerInstance = new GameLogServer();
            ServerInstance.Start();
        }

        public static void LoadData()
        {
            // Each call builds a new map and replaces the old reference.
            ItemNames = new REDLib.Collections.FastConcurrentDictionary<ushort, string>();
            using (REDLib.IO.SHNFile SHN = new REDLib.IO.SHNFile(String.Format("{0}ItemInfo.shn", ShinePath)))
                using (DataTableReader DTR = new DataTableReader(SHN))
                {
                    if (DTR.HasRows)
                        while (DTR.Read())
                        {
                            // The unbox cast needs column 0 to hold a UInt16. For duplicate ids
                            // the first row's name (column 2) is kept.
                            if (!ItemNames.ContainsKey((UInt16)DTR.GetValue(0)))
                                ItemNames.Add((UInt16)DTR.GetValue(0), DTR.GetString(2));
                        }
                }
        }
    }
}
