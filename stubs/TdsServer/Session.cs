// One client connection of the TDS stand-in: reads TDS messages, answers them with token streams,
// and holds the connection's SQLite database and its transaction.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace TdsServer
{
    /// <summary>A value the client passed to sp_executesql.</summary>
    class Param
    {
        public string Name;
        public object Value;
        public bool IsText;
    }

    class Session
    {
        const int Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        // SQL_Latin1_General_CP1_CI_AS; SqlClient writes it back with every string parameter.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        readonly TcpClient client;
        readonly NetworkStream net;
        MemoryStream o = new MemoryStream();
        int packetSize = 4096;
        byte packetId;
        SqliteConnection db;
        HashSet<string> textColumns;
        long transaction;

        public Session(TcpClient client)
        {
            this.client = client;
            net = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] p;
                while (Read(out type, out status, out p))
                {
                    if ((status & 0x18) != 0 && db != null) Reset((status & 0x08) != 0);
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10:
                            if (!Login(p)) { Flush(); return; }
                            break;
                        case 0x01: Batch(p); break;
                        case 0x03: Rpc(p); break;
                        case 0x0E: TransactionRequest(p); break;
                        // Attention: every request is answered whole before the next is read, so
                        // there is nothing left to cancel.
                        case 0x06: WriteDone(Done, DoneAttention, 0); break;
                        default:
                            WriteError(50000, 16, "TDS message type " + type + " is not supported");
                            WriteDone(Done, DoneError, 0);
                            break;
                    }
                    Flush();
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            finally
            {
                if (db != null) db.Dispose();
                client.Close();
            }
        }

        // ---- packets

        bool Read(out byte type, out byte status, out byte[] payload)
        {
            var ms = new MemoryStream();
            type = status = 0;
            payload = null;
            for (bool first = true; ; first = false)
            {
                byte[] h = ReadExact(8);
                if (h == null) return false;
                if (first) { type = h[0]; status = h[1]; }
                byte[] b = ReadExact(((h[2] << 8) | h[3]) - 8);
                if (b == null) return false;
                ms.Write(b, 0, b.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            payload = ms.ToArray();
            return true;
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            for (int got = 0; got < n; )
            {
                int r = net.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        /// <summary>Sends the tokens written so far as one reply, cut into packets.</summary>
        void Flush()
        {
            byte[] data = o.ToArray();
            o = new MemoryStream();
            for (int pos = 0; pos < data.Length; )
            {
                int n = Math.Min(packetSize - 8, data.Length - pos);
                var pkt = new byte[n + 8];
                pkt[0] = 0x04;
                pkt[1] = (byte)(pos + n == data.Length ? 0x01 : 0x00);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)(n + 8);
                pkt[5] = 0x33;
                pkt[6] = ++packetId;
                Buffer.BlockCopy(data, pos, pkt, 8, n);
                net.Write(pkt, 0, pkt.Length);
                pos += n;
            }
        }

        // ---- token writing

        void U8(int v) { o.WriteByte((byte)v); }
        void U16(int v) { U8(v); U8(v >> 8); }
        void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)((v >> 16) & 0xFFFF)); }
        void U64(long v) { U32(v & 0xFFFFFFFF); U32((v >> 32) & 0xFFFFFFFF); }
        void Bytes(byte[] b) { o.Write(b, 0, b.Length); }
        void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token whose body follows a two-byte length.</summary>
        void Sized(int token, Action body)
        {
            MemoryStream outer = o;
            o = new MemoryStream();
            body();
            byte[] b = o.ToArray();
            o = outer;
            U8(token);
            U16(b.Length);
            Bytes(b);
        }

        void WriteDone(int token, int status, long count)
        {
            U8(token);
            U16(status);
            U16(0);
            U64(count);
        }

        void WriteError(int number, int cls, string message)
        {
            Sized(0xAA, () => { U32(number); U8(1); U8(cls); UsVarChar(message); BVarChar("TdsServer"); BVarChar(""); U32(1); });
        }

        void EnvChange(int type, string value, string old)
        {
            Sized(0xE3, () => { U8(type); BVarChar(value); BVarChar(old); });
        }

        void EnvChange(int type, byte[] value, byte[] old)
        {
            Sized(0xE3, () => { U8(type); U8(value.Length); Bytes(value); U8(old.Length); Bytes(old); });
        }

        // ---- login

        void PreLogin()
        {
            // VERSION, ENCRYPTION (2: not supported, so the login comes in plain), INSTOPT, THREADID, MARS.
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                U8(i); U8(offset >> 8); U8(offset); U8(0); U8(options[i].Length);
                offset += options[i].Length;
            }
            U8(0xFF);
            foreach (byte[] b in options) Bytes(b);
        }

        static string LoginString(byte[] p, int index)
        {
            int offset = BitConverter.ToUInt16(p, 36 + index * 4), length = BitConverter.ToUInt16(p, 38 + index * 4);
            return Encoding.Unicode.GetString(p, offset, length * 2);
        }

        bool Login(byte[] p)
        {
            string user = LoginString(p, 1), database = LoginString(p, 8);
            int offset = BitConverter.ToUInt16(p, 44), length = BitConverter.ToUInt16(p, 46);
            var pw = new byte[length * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = p[offset + i] ^ 0xA5;
                pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            if (user != Program.User || Encoding.Unicode.GetString(pw) != Program.Password)
            {
                WriteError(18456, 14, "Login failed for user '" + user + "'.");
                WriteDone(Done, DoneError, 0);
                return false;
            }
            if (database == "") database = "muhasebe";
            if (!Regex.IsMatch(database, "^[A-Za-z0-9_]+$"))
            {
                WriteError(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                WriteDone(Done, DoneError, 0);
                return false;
            }
            db = Program.OpenDatabase(database);
            textColumns = Program.TextColumns(db);
            int asked = BitConverter.ToInt32(p, 8);
            int size = asked >= 512 && asked <= 32767 ? asked : 4096;
            EnvChange(1, database, "master");
            EnvChange(7, Collation, new byte[0]);
            Sized(0xAD, () => { U8(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVarChar("TdsServer"); Bytes(new byte[] { 15, 0, 0x07, 0xD0 }); });
            EnvChange(4, size.ToString(), packetSize.ToString());
            WriteDone(Done, 0, 0);
            Flush();
            packetSize = size;
            return true;
        }

        /// <summary>A pooled connection taken again: its open transaction ends, unless kept.</summary>
        void Reset(bool transactionToo)
        {
            if (transactionToo && transaction != 0)
            {
                Rollback();
                transaction = 0;
            }
            EnvChange(18, new byte[0], new byte[0]);
        }

        // ---- requests

        void Batch(byte[] p)
        {
            int headers = BitConverter.ToInt32(p, 0);
            Execute(Encoding.Unicode.GetString(p, headers, p.Length - headers), new Dictionary<string, Param>(), false);
        }

        void Rpc(byte[] p)
        {
            var r = new Reader(p, BitConverter.ToInt32(p, 0));
            var args = new List<Param>();
            string proc;
            try
            {
                int nameLength = r.U16();
                proc = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "#") : r.Str(nameLength);
                r.U16(); // option flags
                while (r.Pos < p.Length) args.Add(r.Param());
            }
            catch (NotSupportedException e)
            {
                WriteError(50000, 16, e.Message);
                WriteDone(DoneProc, DoneError, 0);
                return;
            }
            // Only sp_executesql is run, called by name or by its procedure id 10; any other
            // procedure gets error 2812 here, where SQL Server would run it if it exists.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
            {
                WriteError(2812, 16, "Could not find stored procedure '" + proc + "'.");
                WriteDone(DoneProc, DoneError, 0);
                return;
            }
            var pars = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
            // The second argument, sp_executesql's parameter declarations, is skipped, so each
            // value keeps the type it was sent with; SQL Server converts it to the declared type
            // instead.
            for (int i = 2; i < args.Count; i++) pars[args[i].Name.TrimStart('@')] = args[i];
            Execute(Convert.ToString(args[0].Value), pars, true);
        }

        /// <summary>Runs each statement of the batch on SQLite; the first failure ends the batch.</summary>
        void Execute(string sql, Dictionary<string, Param> pars, bool rpc)
        {
            int done = rpc ? DoneInProc : Done;
            List<TSql.Statement> statements = TSql.Translate(sql,
                name => { Param q; return pars.TryGetValue(name, out q) && q.IsText; },
                column => textColumns.Contains(column));
            bool failed = false;
            // The first failing statement ends the batch here, while SQL Server goes on to the
            // next statement after many statement-level errors, such as a constraint violation.
            for (int i = 0; i < statements.Count && !failed; i++)
            {
                int more = rpc || i < statements.Count - 1 ? DoneMore : 0;
                try
                {
                    using (var cmd = new SqliteCommand(statements[i].Text, db))
                    {
                        foreach (string name in statements[i].Params)
                        {
                            Param q;
                            if (!pars.TryGetValue(name, out q)) throw new SqlError(137, "Must declare the scalar variable \"@" + name + "\".");
                            cmd.Parameters.Add(new SqliteParameter("@" + name, q.Value));
                        }
                        using (var rd = cmd.ExecuteReader())
                        {
                            long count = rd.FieldCount > 0 ? WriteRows(rd) : rd.RecordsAffected;
                            WriteDone(done, more | DoneCount, Math.Max(count, 0));
                        }
                    }
                }
                catch (Exception e)
                {
                    if (e is IOException) throw;
                    failed = true;
                    // Severity is always 16, and only the few SQLite messages in ErrorNumber get
                    // SQL Server's numbers; everything else is reported as 50000, where SQL Server
                    // would send the error's own number and severity.
                    WriteError(e is SqlError ? ((SqlError)e).Number : ErrorNumber(e.Message), 16, Message(e));
                    WriteDone(done, more | DoneError, 0);
                }
            }
            if (statements.Count == 0 && !rpc) WriteDone(Done, 0, 0);
            if (rpc)
            {
                U8(0x79);
                U32(failed ? 1 : 0);
                WriteDone(DoneProc, failed ? DoneError : 0, 0);
            }
        }

        static string Message(Exception e)
        {
            return Regex.Replace(e.Message, "^SQLite error\\r?\\n", "");
        }

        /// <summary>SQL Server's numbers for the failures a caller may tell apart.</summary>
        static int ErrorNumber(string message)
        {
            if (message.Contains("no such table")) return 208;
            if (message.Contains("no such column")) return 207;
            if (message.Contains("UNIQUE constraint failed")) return 2627;
            if (message.Contains("NOT NULL constraint failed")) return 515;
            if (message.Contains("syntax error")) return 102;
            return 50000;
        }

        /// <summary>COLMETADATA and the rows; each column's type comes from the values it holds.</summary>
        long WriteRows(SqliteDataReader rd)
        {
            int n = rd.FieldCount;
            var rows = new List<object[]>();
            while (rd.Read())
            {
                var v = new object[n];
                rd.GetValues(v);
                rows.Add(v);
            }
            var kinds = new char[n];
            // Column types come from the returned values, not from declared column types as in SQL
            // Server: an empty result or an all-null column is described as int, bool as int and
            // decimal as float.
            for (int c = 0; c < n; c++)
            {
                kinds[c] = 'i';
                foreach (object[] row in rows)
                {
                    char k = Kind(row[c]);
                    if ("ildfs".IndexOf(k) > "ildfs".IndexOf(kinds[c])) kinds[c] = k;
                }
                if (kinds[c] == 'd' && Array.Exists(rows.ToArray(), row => row[c] != null && !(row[c] is DBNull) && !(row[c] is DateTime))) kinds[c] = 's';
            }
            U8(0x81);
            U16(n);
            for (int c = 0; c < n; c++)
            {
                U32(0);
                U16(0x0001); // nullable
                switch (kinds[c])
                {
                    case 'i': U8(0x26); U8(4); break;
                    case 'l': U8(0x26); U8(8); break;
                    case 'f': U8(0x6D); U8(8); break;
                    case 'd': U8(0x6F); U8(8); break;
                    default: U8(0xE7); U16(8000); Bytes(Collation); break;
                }
                BVarChar(rd.GetName(c));
            }
            foreach (object[] row in rows)
            {
                U8(0xD1);
                for (int c = 0; c < n; c++)
                {
                    object v = row[c];
                    bool isNull = v == null || v is DBNull;
                    switch (kinds[c])
                    {
                        case 'i':
                            if (isNull) U8(0); else { U8(4); U32(Convert.ToInt32(v)); }
                            break;
                        case 'l':
                            if (isNull) U8(0); else { U8(8); U64(Convert.ToInt64(v)); }
                            break;
                        case 'f':
                            if (isNull) U8(0); else { U8(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                            break;
                        case 'd':
                            if (isNull) U8(0);
                            else
                            {
                                var d = (DateTime)v;
                                U8(8);
                                U32((d.Date - Epoch).Days);
                                U32((long)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond));
                            }
                            break;
                        default:
                            if (isNull) { U16(0xFFFF); break; }
                            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
                            // Longer strings are cut to 4000 characters to fit the nvarchar(4000)
                            // metadata above, where SQL Server would send an nvarchar(max) column
                            // whole.
                            if (s.Length > 4000) s = s.Substring(0, 4000);
                            U16(s.Length * 2);
                            Bytes(Encoding.Unicode.GetBytes(s));
                            break;
                    }
                }
            }
            return rows.Count;
        }

        static char Kind(object v)
        {
            if (v == null || v is DBNull) return 'i';
            if (v is int || v is short || v is byte || v is bool) return 'i';
            if (v is long) return 'l';
            if (v is double || v is float || v is decimal) return 'f';
            if (v is DateTime) return 'd';
            return 's';
        }

        void TransactionRequest(byte[] p)
        {
            int request = BitConverter.ToUInt16(p, BitConverter.ToInt32(p, 0));
            try
            {
                // Only begin, commit and rollback are handled, and begin ignores the isolation
                // level and transaction name the request carries; save points and other
                // transaction manager requests, which SQL Server accepts, get an error here.
                switch (request)
                {
                    case 5: // begin: takes SQLite's write lock at once, so two posting sessions queue rather than deadlock
                        Program.Exec(db, "BEGIN IMMEDIATE");
                        transaction = Program.NextTransaction();
                        EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
                        break;
                    case 7: // commit
                        Program.Exec(db, "COMMIT");
                        EnvChange(9, new byte[0], BitConverter.GetBytes(transaction));
                        transaction = 0;
                        break;
                    case 8: // rollback
                        Rollback();
                        EnvChange(10, new byte[0], BitConverter.GetBytes(transaction));
                        transaction = 0;
                        break;
                    default:
                        throw new SqlError(50000, "Transaction manager request " + request + " is not supported");
                }
                WriteDone(Done, 0, 0);
            }
            catch (Exception e)
            {
                if (!(e is SqlError || e is SqliteException)) throw;
                WriteError(e is SqlError ? ((SqlError)e).Number : ErrorNumber(e.Message), 16, Message(e));
                WriteDone(Done, DoneError, 0);
            }
        }

        void Rollback()
        {
            try { Program.Exec(db, "ROLLBACK"); }
            catch (SqliteException e)
            {
                // SQLite ends the transaction itself after some failures.
                if (!e.Message.Contains("no transaction is active")) throw;
            }
        }
    }

    class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>Reads the parameters of an RPC request.</summary>
    class Reader
    {
        readonly byte[] b;
        public int Pos;

        public Reader(byte[] b, int pos) { this.b = b; Pos = pos; }

        public int U8() { return b[Pos++]; }
        public int U16() { int v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public long U32() { long v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Str(int chars) { string s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }

        /// <summary>Name, status, TYPE_INFO and value, for the types SqlClient sends for strings,
        /// integers, doubles and dates.</summary>
        public Param Param()
        {
            var q = new Param();
            q.Name = Str(U8());
            U8(); // status
            int type = U8();
            switch (type)
            {
                case 0x26: // INTN
                    {
                        U8();
                        int len = U8();
                        byte[] v = Take(len);
                        q.Value = len == 0 ? (object)DBNull.Value : len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v, 0) : len == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                        break;
                    }
                case 0x6D: // FLTN
                    {
                        U8();
                        int len = U8();
                        byte[] v = Take(len);
                        q.Value = len == 0 ? (object)DBNull.Value : len == 4 ? BitConverter.ToSingle(v, 0) : (object)BitConverter.ToDouble(v, 0);
                        break;
                    }
                case 0x6F: // DATETIMN
                    {
                        U8();
                        int len = U8();
                        byte[] v = Take(len);
                        // Days since 1900-01-01, then 1/300 seconds since midnight.
                        q.Value = len == 0 ? (object)DBNull.Value : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddTicks((BitConverter.ToUInt32(v, 4) * TimeSpan.TicksPerSecond + 150) / 300);
                        break;
                    }
                case 0xE7: // NVARCHAR, up to 4000 characters or (max)
                    {
                        int max = U16();
                        Take(5); // collation
                        q.IsText = true;
                        if (max == 0xFFFF) q.Value = Plp();
                        else
                        {
                            int len = U16();
                            q.Value = len == 0xFFFF ? (object)DBNull.Value : Str(len / 2);
                        }
                        break;
                    }
                // Other parameter types, such as the bit, decimal, uniqueidentifier or varbinary
                // values that SqlClient sends for bool, decimal, Guid and byte arrays, are refused
                // here, where SQL Server accepts them.
                default:
                    throw new NotSupportedException("Parameter @" + q.Name.TrimStart('@') + " has TDS type 0x" + type.ToString("X2") + ", which this stand-in does not take");
            }
            return q;
        }

        /// <summary>A partially length-prefixed value: total length, then chunks up to a zero one.</summary>
        object Plp()
        {
            long total = (long)U32() | ((long)U32() << 32);
            if (total == -1) return DBNull.Value;
            var s = new StringBuilder();
            for (long len = U32(); len != 0; len = U32()) s.Append(Str((int)len / 2));
            return s.ToString();
        }
    }
}
