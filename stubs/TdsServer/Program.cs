// Stand-in for the SQL Server that holds the accounting database of 002_DisaridanMuhasebe (class
// Muhasebe, through LorsaLin.Database with Mono's real System.Data.SqlClient). No SQL Server can be
// had here, so this is a small TDS server (SQL Server's wire protocol, TDS 7.4) on 127.0.0.1 that
// answers what SqlClient sends: prelogin (no encryption), login7, SQL batches, RPC sp_executesql,
// transaction manager requests (begin, commit, rollback) and attention. Each statement is translated
// from the T-SQL the library sends (TSql.cs) and run on SQLite (Mono.Data.Sqlite); a failed statement
// comes back as an error token.
//
// The database a login names (Initial Catalog; "muhasebe" when none) is the file NAME.db in the data
// folder, made from the schema file the first time it is named. The data folder is emptied at start.
// Usage: mono TdsServer.exe PORT DATADIR SCHEMA.sql USER PASSWORD
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace TdsServer
{
    static class Program
    {
        public static string User, Password;
        static string DataDir, Schema;
        static readonly object FileLock = new object();
        static long LastTransaction;

        static int Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.Error.WriteLine("usage: TdsServer.exe PORT DATADIR SCHEMA.sql USER PASSWORD");
                return 2;
            }
            DataDir = Path.GetFullPath(args[1]);
            Schema = Path.GetFullPath(args[2]);
            User = args[3];
            Password = args[4];
            if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
            Directory.CreateDirectory(DataDir);
            SqliteFunction.RegisterFunction(typeof(RightFunction));
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("TdsServer on 127.0.0.1:" + args[0] + ", databases in " + DataDir);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var thread = new Thread(() => new Session(client).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public static long NextTransaction()
        {
            return Interlocked.Increment(ref LastTransaction);
        }

        /// <summary>Opens NAME.db, making it from the schema when it is new.</summary>
        public static SqliteConnection OpenDatabase(string name)
        {
            string file = Path.Combine(DataDir, name + ".db");
            lock (FileLock)
            {
                bool fresh = !File.Exists(file);
                // Each Open sets the journal mode; WAL lets readers go on beside a writer.
                var conn = new SqliteConnection("Data Source=" + file + ";Journal Mode=WAL;Default Timeout=10");
                conn.Open();
                Exec(conn, "PRAGMA busy_timeout=10000");
                if (fresh) Exec(conn, File.ReadAllText(Schema));
                return conn;
            }
        }

        public static void Exec(SqliteConnection conn, string sql)
        {
            using (var cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery();
        }

        /// <summary>The names of the columns declared as text, for telling + between strings.</summary>
        public static HashSet<string> TextColumns(SqliteConnection conn)
        {
            var tables = new List<string>();
            using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", conn))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) tables.Add(rd.GetString(0));
            var text = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string t in tables)
                using (var cmd = new SqliteCommand("PRAGMA table_info([" + t + "])", conn))
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read())
                    {
                        string type = rd["type"].ToString().ToUpperInvariant();
                        if (type.Contains("CHAR") || type.Contains("TEXT")) text.Add(rd["name"].ToString());
                    }
            return text;
        }
    }

    /// <summary>T-SQL's RIGHT(text, n), which SQLite lacks.</summary>
    [SqliteFunction(Name = "TSQL_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
    class RightFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull) return null;
            string s = Convert.ToString(args[0], System.Globalization.CultureInfo.InvariantCulture);
            int n = Convert.ToInt32(args[1]);
            return n >= s.Length ? s : s.Substring(s.Length - Math.Max(n, 0));
        }
    }
}
