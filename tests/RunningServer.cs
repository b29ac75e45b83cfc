/*
 * Runs the server's entry point once inside the test process and lets tests read what it prints,
 * wait for a condition and query its database. The static constructor runs on first use of any
 * member, so all tests share one server and one growing captured log. Output returns a copy of all
 * of that log each time.
 */
using GameLogServer.Handlers;
using REDLib.IO;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GameLogServer.Tests
{
    // The server, started once as Program.Main starts it, with its console kept for the tests to read.
    static class RunningServer
    {
        public static readonly IniFile Config = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");

        private static readonly StringWriter Text = new StringWriter();

        private static readonly TextWriter Console = TextWriter.Synchronized(Text);

        static RunningServer()
        {
            // The field Console hides System.Console in this class, hence the full name.
            // Redirecting before the server thread starts lets its first lines, such as the one
            // saying it listens, land in the captured text.
            System.Console.SetOut(Console);
            new Thread(() => typeof(LogHandlers).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true }.Start();
        }

        public static String Output
        {
            get { lock (Console) return Text.ToString(); }
        }

        public static Boolean WaitFor(Func<Boolean> Condition)
        {
            // Checks at once, then about every 50 ms, and returns false after 20 seconds; an
            // exception from the condition ends the wait.
            for (Stopwatch Time = Stopwatch.StartNew(); Time.Elapsed < TimeSpan.FromSeconds(20); Thread.Sleep(50))
                if (Condition())
                    return true;
            return false;
        }

        public static List<Object[]> Query(String Sql, params Object[] Values)
        {
            using (OdbcConnection Connection = new OdbcConnection(Config.GetString("ODBC", "ConnectionString")))
            using (OdbcCommand Command = new OdbcCommand(Sql, Connection))
            {
                Connection.Open();
                foreach (Object Value in Values)
                    Command.Parameters.AddWithValue("", Value);
                List<Object[]> Rows = new List<Object[]>();
                using (OdbcDataReader Reader = Command.ExecuteReader())
                    while (Reader.Read())
                    {
                        Rows.Add(new Object[Reader.FieldCount]);
                        Reader.GetValues(Rows[^1]);
                    }
                return Rows;
            }
        }
    }
}
