// Stand-in for the ADO COM library (assembly ADODB) as the program calls it: a connection opened
// with an ADO connection string and read-only record sets. It hands the SQL, as given, to the
// PostgreSQL database that stands in for Rewizor's SQL Server database (stubs/rewizor-db).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Npgsql;

[assembly: InternalsVisibleTo("RewizorGT")]

namespace ADODB
{
    public enum CursorLocationEnum
    {
        adUseServer = 2,
        adUseClient = 3,
    }

    public class Connection
    {
        internal NpgsqlConnection Polaczenie { get; private set; }

        /// <summary>
        /// Reads Data Source (or Server) as host[,port], Initial Catalog (or Database), User ID,
        /// Password and Integrated Security, which signs in as the user running the program.
        /// </summary>
        public void Open(string ConnectionString)
        {
            var csb = new NpgsqlConnectionStringBuilder();
            foreach (var czesc in ConnectionString.Split(';'))
            {
                var kv = czesc.Split(new[] { '=' }, 2);
                if (kv.Length < 2) continue;
                string wartosc = kv[1].Trim();
                switch (kv[0].Trim().ToLowerInvariant())
                {
                    case "data source":
                    case "server":
                        var hp = wartosc.Split(',');
                        csb.Host = hp[0];
                        if (hp.Length > 1) csb.Port = int.Parse(hp[1]);
                        break;
                    case "initial catalog":
                    case "database": csb.Database = wartosc; break;
                    case "user id":
                    case "uid": csb.Username = wartosc; break;
                    case "password":
                    case "pwd": csb.Password = wartosc; break;
                    case "integrated security":
                        if (wartosc.ToLowerInvariant() != "false") { csb.Username = Environment.UserName; csb.Password = null; }
                        break;
                }
            }
            Polaczenie = new NpgsqlConnection(csb.ConnectionString);
            Polaczenie.Open();
        }

        public void Close()
        {
            Polaczenie?.Close();
            Polaczenie = null;
        }
    }

    public class Field
    {
        public object Value { get; internal set; }
    }

    public class Fields
    {
        private readonly Recordset rs;
        internal Fields(Recordset rs) { this.rs = rs; }

        /// <summary>
        /// Names are found without regard to case, as SQL Server returns them as written and
        /// PostgreSQL in lower case. NULL is DBNull.
        /// </summary>
        public Field this[string name]
        {
            get
            {
                if (rs.EOF) throw new InvalidOperationException("Brak bieżącego rekordu");
                int i = rs.kolumny.FindIndex(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
                if (i < 0) throw new IndexOutOfRangeException("Brak kolumny " + name);
                return new Field { Value = rs.wiersze[rs.pozycja][i] };
            }
        }
    }

    public class Recordset
    {
        internal List<string> kolumny = new List<string>();
        internal List<object[]> wiersze = new List<object[]>();
        internal int pozycja;

        public CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;
        public Fields Fields { get { return new Fields(this); } }
        public bool EOF { get { return pozycja >= wiersze.Count; } }

        /// <summary>
        /// Runs the query and reads every row at once.
        /// </summary>
        public void Open(object Source, object ActiveConnection)
        {
            kolumny.Clear();
            wiersze.Clear();
            pozycja = 0;
            using (var cmd = new NpgsqlCommand((string)Source, ((Connection)ActiveConnection).Polaczenie))
            using (var reader = cmd.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++) kolumny.Add(reader.GetName(i));
                while (reader.Read())
                {
                    var wiersz = new object[reader.FieldCount];
                    reader.GetValues(wiersz);
                    wiersze.Add(wiersz);
                }
            }
        }

        public void MoveNext()
        {
            pozycja++;
        }

        public void Close()
        {
            wiersze.Clear();
            pozycja = 0;
        }
    }
}
