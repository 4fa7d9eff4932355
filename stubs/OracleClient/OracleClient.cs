// Stand-in for System.Data.OracleClient. No Oracle server can be had on this machine, so these
// classes, under the framework's namespace and names, hand every command to MariaDB through
// MySqlConnector, each session in sql_mode 'ORACLE,EMPTY_STRING_IS_NULL'. Only the members that
// the program calls are here. oracle.sql beside this file adds the Oracle built-ins the program's
// SQL uses and MariaDB lacks.
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public enum OracleType
    {
        BFile = 1, Blob = 2, Char = 3, Clob = 4, Cursor = 5, DateTime = 6, IntervalDayToSecond = 7,
        IntervalYearToMonth = 8, LongRaw = 9, LongVarChar = 10, NChar = 11, NClob = 12, Number = 13,
        NVarChar = 14, Raw = 15, RowId = 16, Timestamp = 18, TimestampLocal = 19, TimestampWithTZ = 20,
        VarChar = 22, Byte = 23, UInt16 = 24, UInt32 = 25, SByte = 26, Int16 = 27, Int32 = 28,
        Float = 29, Double = 30
    }

    /// <summary>An Oracle error: Code is the ORA- number (1017 wrong user or password,
    /// 28000 locked account, 28001 expired password); other MariaDB errors keep their number.</summary>
    public sealed class OracleException : DbException
    {
        private readonly int _code;
        internal OracleException(int code, string message, Exception inner) : base(message, inner) { _code = code; }
        public int Code { get { return _code; } }

        internal static OracleException From(MySqlException e)
        {
            switch (e.Number)
            {
                case 1045: return new OracleException(1017, "ORA-01017: invalid username/password; logon denied", e);
                case 4151: return new OracleException(28000, "ORA-28000: the account is locked", e);
                case 1820:
                case 1862: return new OracleException(28001, "ORA-28001: the password has expired", e);
            }
            return new OracleException(e.Number, e.Message, e);
        }
    }

    public sealed class OracleConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        private string _connectionString = "";

        public OracleConnection() { }
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>Oracle's form: Data Source=HOST[:PORT][/DATABASE];User Id=..;Password=..
        /// Unquoted Oracle user names are upper case, so the user name is too.</summary>
        public override string ConnectionString
        {
            get { return _connectionString; }
            // Stores the string as given, with null kept as empty. Unlike the framework's
            // OracleConnection, nothing is parsed or checked until Open, and keys it does not know
            // are skipped there instead of rejected.
            set { _connectionString = value ?? ""; }
        }

        private string MariaDbConnectionString()
        {
            // Pooling is off, while the framework's OracleConnection pools connections by default,
            // so every Open here makes a new server session.
            var b = new MySqlConnectionStringBuilder { AllowUserVariables = true, IgnoreCommandTransaction = true, SslMode = MySqlSslMode.None, CharacterSet = "utf8mb4", Pooling = false };
            foreach (string part in _connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string key = part.Substring(0, eq).Trim().ToUpperInvariant(), value = part.Substring(eq + 1).Trim();
                if (key == "DATA SOURCE")
                {
                    int slash = value.IndexOf('/');
                    if (slash >= 0) { b.Database = value.Substring(slash + 1); value = value.Substring(0, slash); }
                    int colon = value.IndexOf(':');
                    if (colon >= 0) { b.Port = uint.Parse(value.Substring(colon + 1)); value = value.Substring(0, colon); }
                    b.Server = value;
                }
                else if (key == "USER ID" || key == "UID") b.UserID = value.ToUpperInvariant();
                else if (key == "PASSWORD" || key == "PWD") b.Password = value;
            }
            return b.ConnectionString;
        }

        public override void Open()
        {
            Inner.ConnectionString = MariaDbConnectionString();
            try
            {
                Inner.Open();
                // An expired password still connects, but allows no SELECT: ask one, as Oracle
                // refuses such a login.
                using (var c = new MySqlCommand("SET SESSION sql_mode='ORACLE,EMPTY_STRING_IS_NULL'; SELECT 1", Inner))
                    c.ExecuteScalar();
            }
            catch (MySqlException e)
            {
                Inner.Close();
                throw OracleException.From(e);
            }
        }

        public override void Close() { Inner.Close(); }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        /// <summary>
        /// Gives the MariaDB server's version string, not an Oracle one.
        /// </summary>
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level asked for is ignored and the session's default applies; the
            // framework's OracleConnection sets ReadCommitted or Serializable and refuses other
            // levels.
            return new OracleTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand() { return new OracleCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection _connection;
        internal readonly MySqlTransaction Inner;
        internal OracleTransaction(OracleConnection connection, MySqlTransaction inner) { _connection = connection; Inner = inner; }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return _connection; } }
    }

    public sealed class OracleParameter : DbParameter
    {
        private OracleType _oracleType = OracleType.VarChar;
        public OracleParameter() { Direction = ParameterDirection.Input; }
        public OracleParameter(string name, OracleType oracleType) : this() { ParameterName = name; _oracleType = oracleType; }

        public OracleType OracleType { get { return _oracleType; } set { _oracleType = value; } }
        /// <summary>
        /// A plain stored value here, not linked to OracleType. The framework's parameter keeps
        /// DbType and OracleType in step when either one is set.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> _items = new List<OracleParameter>();

        public OracleParameter Add(string parameterName, OracleType dataType)
        {
            var p = new OracleParameter(parameterName, dataType);
            _items.Add(p);
            return p;
        }

        public new OracleParameter this[int index] { get { return _items[index]; } }
        public new OracleParameter this[string name] { get { return _items[IndexOf(name)]; } }

        public override int Add(object value) { _items.Add((OracleParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains((OracleParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override int Count { get { return _items.Count; } }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf((OracleParameter)value); }
        public override int IndexOf(string parameterName)
        {
            string name = (parameterName ?? "").TrimStart(':');
            return _items.FindIndex(p => string.Equals(p.ParameterName.TrimStart(':'), name, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { _items.Insert(index, (OracleParameter)value); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override void Remove(object value) { _items.Remove((OracleParameter)value); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }
        public override object SyncRoot { get { return _items; } }
        protected override DbParameter GetParameter(int index) { return _items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (OracleParameter)value; }
    }

    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection _parameters = new OracleParameterCollection();
        private OracleConnection _connection;
        private OracleTransaction _transaction;

        public OracleCommand() { CommandType = CommandType.Text; CommandText = ""; }

        public new OracleParameterCollection Parameters { get { return _parameters; } }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return _connection; } set { _connection = (OracleConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }
        protected override DbTransaction DbTransaction { get { return _transaction; } set { _transaction = (OracleTransaction)value; } }
        /// <summary>
        /// Does nothing here, so a running statement is never stopped; the framework's command
        /// tries to cancel it on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

        /// <summary>:NAME markers outside string literals become @NAME; Oracle's "DELETE t WHERE"
        /// becomes "DELETE FROM t WHERE"; a global temporary table becomes a session's temporary
        /// table, and NVARCHAR2 VARCHAR2.</summary>
        internal static string Translate(string sql)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
                    c = '@';
                sb.Append(c);
            }
            string text = Regex.Replace(sb.ToString(), @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(text, @"^\s*CREATE\s+GLOBAL\s+TEMPORARY", RegexOptions.IgnoreCase))
            {
                text = Regex.Replace(text, @"\bGLOBAL\s+|\bON\s+COMMIT\s+PRESERVE\s+ROWS\b", "", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, @"\bNVARCHAR2\b", "VARCHAR2", RegexOptions.IgnoreCase);
            }
            return RowAssignment(text);
        }

        /// <summary>Oracle's "UPDATE .. SET (A, B) = (SELECT X, Y FROM ..)", which MariaDB lacks, as
        /// one subquery a column: "A = (SELECT X FROM ..), B = (SELECT Y FROM ..)".</summary>
        private static string RowAssignment(string text)
        {
            Match m = Regex.Match(text, @"^\s*UPDATE\b.*?\bSET\b(?:(?!\bWHERE\b).)*?(\(([^()']+,[^()']+)\)\s*=\s*\(\s*SELECT\s+(DISTINCT\s+)?)",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) return text;
            int start = m.Groups[1].Index + m.Groups[1].Length, from = -1, end = -1, depth = 0;
            var bounds = new List<int> { start };
            bool quoted = false;
            for (int i = start; i < text.Length && end < 0; i++)
            {
                char c = text[i];
                if (c == '\'') quoted = !quoted;
                if (quoted || from >= 0 && c != '(' && c != ')') continue;
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) end = i;
                else if (depth == 0 && c == ',') bounds.Add(i + 1);
                else if (depth == 0 && Regex.IsMatch(text.Substring(i - 1, Math.Min(6, text.Length - i + 1)), @"^\WFROM\b", RegexOptions.IgnoreCase)) from = i;
            }
            string[] columns = m.Groups[2].Value.Split(',');
            if (from < 0 || end < 0 || columns.Length != bounds.Count) return text;
            bounds.Add(from + 1);
            var sets = new List<string>();
            for (int k = 0; k < columns.Length; k++)
                sets.Add(columns[k].Trim() + " = (SELECT " + m.Groups[3].Value + text.Substring(bounds[k], bounds[k + 1] - bounds[k] - 1).Trim()
                    + " " + text.Substring(from, end - from) + ")");
            return text.Substring(0, m.Groups[1].Index) + string.Join(", ", sets) + text.Substring(end + 1);
        }

        private static string Name(OracleParameter p) { return "@" + p.ParameterName.TrimStart(':'); }

        /// <summary>A stored procedure runs inside an anonymous block: IN OUT and OUT values are
        /// block variables, a ReturnValue parameter receives a function's result, and the block
        /// ends with a SELECT of them all.</summary>
        private string ProcedureBlock()
        {
            var declare = new StringBuilder("DECLARE ");
            var args = new List<string>();
            var outs = new List<string>();
            string ret = null;
            int n = 0;
            foreach (OracleParameter p in _parameters)
            {
                string v = "v_" + (n++);
                string type = p.OracleType == OracleType.Number ? "NUMBER" : p.OracleType == OracleType.DateTime ? "DATE" : "VARCHAR2(4000)";
                if (p.Direction == ParameterDirection.ReturnValue)
                {
                    declare.Append(v).Append(' ').Append(type).Append("; ");
                    ret = v;
                    outs.Add(v);
                }
                else if (p.Direction == ParameterDirection.Input)
                    args.Add(Name(p));
                else
                {
                    declare.Append(v).Append(' ').Append(type).Append(" := ").Append(p.Direction == ParameterDirection.Output ? "NULL" : Name(p)).Append("; ");
                    args.Add(v);
                    outs.Add(v);
                }
            }
            string call = CommandText + "(" + string.Join(", ", args) + ")";
            return declare + "dummy_ NUMBER; BEGIN " + (ret != null ? ret + " := " + call : call) + "; SELECT "
                + (outs.Count == 0 ? "1" : string.Join(", ", outs)) + " FROM DUAL; END";
        }

        private MySqlCommand Build()
        {
            var cmd = new MySqlCommand(CommandType == CommandType.StoredProcedure ? ProcedureBlock() : Translate(CommandText), _connection.Inner);
            if (_transaction != null) cmd.Transaction = _transaction.Inner;
            if (CommandTimeout > 0) cmd.CommandTimeout = CommandTimeout;
            // Each value goes to MariaDB with its type inferred from the value itself. OracleType,
            // DbType and Size are never applied, unlike in the framework.
            foreach (OracleParameter p in _parameters)
            {
                if (p.Direction == ParameterDirection.ReturnValue || p.Direction == ParameterDirection.Output) continue;
                // A name used twice in the text is one Oracle bind variable: the first value holds.
                if (!cmd.Parameters.Contains(Name(p))) cmd.Parameters.AddWithValue(Name(p), p.Value ?? DBNull.Value);
            }
            return cmd;
        }

        private T Run<T>(Func<MySqlCommand, T> run)
        {
            try
            {
                using (MySqlCommand cmd = Build())
                    return run(cmd);
            }
            catch (MySqlException e)
            {
                throw OracleException.From(e);
            }
        }

        public override int ExecuteNonQuery()
        {
            if (CommandType != CommandType.StoredProcedure) return Run(c => c.ExecuteNonQuery());
            DataTable t = Run(Fill);
            int i = 0;
            foreach (OracleParameter p in _parameters)
            {
                if (p.Direction == ParameterDirection.Input) continue;
                object v = t.Rows[0][i++];
                p.Value = p.OracleType == OracleType.Number && v is double ? Convert.ToDecimal(v) : v;
            }
            return -1;
        }

        public override object ExecuteScalar() { return Run(c => c.ExecuteScalar()); }

        /// <summary>The rows are read whole, so that more readers and commands can run on the same
        /// connection while this one is open, as Oracle allows.</summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The reader is a DataTableReader, not an OracleDataReader, so it has none of the
            // Oracle-typed getters. CommandBehavior flags other than CloseConnection have no
            // effect.
            var reader = new DataTableReader(Run(Fill));
            // The connection is closed at once, since all rows are already read; the framework's
            // reader closes it only when the reader itself is closed.
            if ((behavior & CommandBehavior.CloseConnection) != 0) _connection.Close();
            return reader;
        }

        private static DataTable Fill(MySqlCommand cmd)
        {
            // Columns are found by name ignoring case the invariant way, as OracleDataReader finds
            // them (under tr-TR, "tevkifat_limit" would not match "TEVKIFAT_LIMIT").
            var t = new DataTable { Locale = CultureInfo.InvariantCulture };
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++)
                {
                    string name = r.GetName(i);
                    while (t.Columns.Contains(name)) name += "_";
                    t.Columns.Add(name, r.GetFieldType(i));
                }
                var values = new object[r.FieldCount];
                while (r.Read())
                {
                    r.GetValues(values);
                    t.Rows.Add(values);
                }
            }
            return t;
        }
    }

    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }
        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new OracleCommand { CommandText = selectCommandText, Connection = selectConnection };
        }
        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }

    /// <summary>Kept beside its adapter as the program makes it; the program never asks it for
    /// update commands.</summary>
    public sealed class OracleCommandBuilder : DbCommandBuilder
    {
        public OracleCommandBuilder(OracleDataAdapter adapter) { DataAdapter = adapter; }
        /// <summary>
        /// Empty here, so parameters get no type or size from the schema row, which the framework's
        /// builder would set.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return ":p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return ":" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return ":p" + parameterOrdinal; }
        /// <summary>
        /// No RowUpdating handler is attached, so unlike the framework's builder this one never
        /// gives the adapter insert, update or delete commands during Update.
        /// </summary>
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }
}
