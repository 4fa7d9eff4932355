/*
 * Gives the tests one-shot access to the Oracle schema as its owner: Exec, Scalar and Column each
 * open a new LorsaLin.Database on Owner, run one statement and close it in a finally block, so no
 * connection outlives a call. CreateUser turns a program user into a database account, and Root
 * finds the checkout from the test binaries.
 */
using System.Configuration;
using LorsaLin;

namespace Tests
{
    /// <summary>The schema owner's connection, for the tests' own rows and database accounts.</summary>
    static class MainDb
    {
        /// <summary>
        /// Read from the app settings on every access.
        /// </summary>
        public static string Owner { get { return ConfigurationManager.AppSettings["OwnerConnectString"]; } }

        public static int Exec(string sql, params object[] values)
        {
            var db = new Database(Database.FProviderType.Oracle, Owner);
            db.ConnectionOpen();
            // The count that ExecuteQuery returns is passed through; tests compare it with the
            // number of rows changed.
            try { return db.ExecuteQuery(sql, values); }
            finally { db.ConnectionClose(); }
        }

        public static object Scalar(string sql, params object[] values)
        {
            var db = new Database(Database.FProviderType.Oracle, Owner);
            db.ConnectionOpen();
            try
            {
                var r = db.SetQuery(sql, values);
                // Null when the query yields no row; a row whose first column is empty gives
                // DBNull instead.
                return r.Read() ? r[0] : null;
            }
            finally { db.ConnectionClose(); }
        }

        /// <summary>The first column of each row, as text.</summary>
        public static string[] Column(string sql, params object[] values)
        {
            var db = new Database(Database.FProviderType.Oracle, Owner);
            db.ConnectionOpen();
            try
            {
                var r = db.SetQuery(sql, values);
                var list = new System.Collections.Generic.List<string>();
                while (r.Read()) list.Add(r[0].ToString());
                return list.ToArray();
            }
            finally { db.ConnectionClose(); }
        }

        /// <summary>The checkout's root, where Program.sln is.</summary>
        public static string Root
        {
            get
            {
                var dir = new System.IO.DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
                while (!System.IO.File.Exists(System.IO.Path.Combine(dir.FullName, "Program.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>A program user: the database account that Database.OracleUser and
        /// OraclePassword derive, as the README makes it.</summary>
        public static void CreateUser(string name, string password)
        {
            // With an empty connection string this instance only derives the account name and
            // password and is never opened.
            var d = new Database(Database.FProviderType.Oracle, "");
            string account = d.OracleUser(name).ToUpperInvariant();
            // The upper-cased account name is used by both this statement and the grant.
            Exec("CREATE USER IF NOT EXISTS :ACCOUNT IDENTIFIED BY :PASS", account, d.OraclePassword(password));
            Exec("GRANT ALL PRIVILEGES ON ZALDARIA.* TO :ACCOUNT", account);
        }
    }
}
