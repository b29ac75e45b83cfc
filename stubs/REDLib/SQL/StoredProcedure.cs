// Stand-in for REDLib's stored procedure call. On PostgreSQL the procedures are functions:
// the call is SELECT * FROM name(?, ...) with the input parameters in the order added,
// and the outputs are the columns of the row it returns, matched by name regardless of case.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;

namespace REDLib.SQL
{
    public class StoredProcedure : IDisposable
    {
        private readonly String Name;

        private readonly OdbcCommand Command;

        private readonly Dictionary<String, Object> Outputs = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);

        public StoredProcedure(String Name, OdbcConnection Connection)
        {
            this.Name = Name;
            Command = Connection.CreateCommand();
        }

        public void AddParameter(String Name, Object Value)
        {
            Command.Parameters.AddWithValue(Name, Value);
        }

        public void AddOutput<T>(String Name, Int32 Size = 0)
        {
            Outputs.Add(Name, null);
        }

        public StoredProcedure Run()
        {
            using (OdbcDataReader Reader = RunReader())
                if (Reader.Read())
                    for (Int32 i = 0; i < Reader.FieldCount; i++)
                        Outputs[Reader.GetName(i)] = Reader.GetValue(i);
            return this;
        }

        public T GetOutput<T>(String Name)
        {
            return Outputs[Name] is DBNull ? default : (T)Convert.ChangeType(Outputs[Name], typeof(T));
        }

        public OdbcDataReader RunReader()
        {
            Command.CommandText = String.Format("SELECT * FROM {0}({1})", Name, String.Join(", ", Enumerable.Repeat("?", Command.Parameters.Count)));
            return Command.ExecuteReader();
        }

        public void Dispose()
        {
            Command.Dispose();
        }
    }
}
