/*
 * Provides provider-neutral database access for a web application. A constructor resolves a
 * connection string and the shared ProviderType, then builds a matching connection and two
 * commands through static factory methods that switch on ProviderType. Callers open the connection
 * and may start a transaction before running any query, reader, adapter or stored-procedure
 * method. Each of those methods builds a command that copies the current transaction when it is
 * created. Parameterized calls pass their SQL text to AddParameter, which reads parameter names
 * out of that text in order. ConnectionClose rolls back any open transaction before closing, so
 * work is kept only if Commit is called first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Configuration;
using System.Web;

namespace LorsaLin
{
    /// <summary>
    /// Wraps one connection, two spare commands, up to three readers and an optional transaction.
    /// The provider type is static, so every instance in the application domain shares the last
    /// value set; each instance keeps the connection string it was constructed with.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// The constructors create Cmd1 and Cmd2 with the provider type current at that moment but
        /// never attach them to the connection or transaction; callers wire them up themselves.
        /// </summary>
        public System.Data.Common.DbCommand Cmd1 { get { return _Cmd1; } set { _Cmd1 = value; } }
        public System.Data.Common.DbCommand Cmd2 { get { return _Cmd2; } set { _Cmd2 = value; } }
        public System.Data.Common.DbConnection Conn { get { return _Conn; } set { _Conn = value; } }
        /// <summary>
        /// The reader slots are never filled inside this class; callers store readers here. Dispose
        /// releases Dr1 and Dr2 when set and leaves Dr3 to the caller.
        /// </summary>
        public System.Data.Common.DbDataReader Dr1 { get { return _Dr1; } set { _Dr1 = value; } }
        public System.Data.Common.DbDataReader Dr2 { get { return _Dr2; } set { _Dr2 = value; } }
        public System.Data.Common.DbDataReader Dr3 { get { return _Dr3; } set { _Dr3 = value; } }

        private System.Data.Common.DbCommand _Cmd1;
        private System.Data.Common.DbCommand _Cmd2;
        private System.Data.Common.DbConnection _Conn;
        /// <summary>
        /// Null when no transaction is open. BeginTransaction sets it and Commit or Rollback clear
        /// it. Each command copies this value when it is built, so a command created before
        /// BeginTransaction does not run inside the transaction.
        /// </summary>
        public System.Data.Common.DbTransaction _Dbt;
        private System.Data.Common.DbDataReader _Dr1;
        private System.Data.Common.DbDataReader _Dr2;
        private System.Data.Common.DbDataReader _Dr3;

        /// <summary>
        /// The last value a constructor resolved. Each instance keeps its own copy in
        /// _ConnectionString, which ConnectionOpen puts on the connection.
        /// </summary>
        public static string ConnectionString;
        /// <summary>
        /// The constructor copies this from the static value before any later constructor can
        /// change the static, so ConnectionOpen always uses this instance's own string.
        /// </summary>
        private string _ConnectionString;

        /// <summary>
        /// As an enum field it starts at its first member, Oracle, until a constructor assigns it.
        /// A missing or unrecognised ProviderType setting leaves whatever value the domain already
        /// holds.
        /// </summary>
        public static FProviderType ProviderType;

        public enum FProviderType
        {
            /// <summary>
            /// Mysql is served by the ODBC classes in every factory and in SetCommandBuilder.
            /// </summary>
            Oracle, Oledb, Odbc, SqlServer, Mysql
        };

        public enum FParameterType
        {
            /// <summary>
            /// Only SpParameterAdd reads this, mapping each member to an Oracle parameter type.
            /// </summary>
            Date, String, Number, Cursor, Clob
        };

        /// <summary>
        /// Nothing in this class assigns Da1; Cb is replaced by every SetCommandBuilder call, so it
        /// belongs to the most recently built adapter.
        /// </summary>
        private System.Data.Common.DbDataAdapter _Da1;
        private System.Data.Common.DbCommandBuilder _Cb;
        public System.Data.Common.DbDataAdapter Da1 { get { return _Da1; } set { _Da1 = value; } }
        public System.Data.Common.DbCommandBuilder Cb { get { return _Cb; } set { _Cb = value; } }

        /// <summary>
        /// Resolution order is: a session value named ConnectStringDynamic, else the ConnectString
        /// app setting with the [APPPATH] token replaced by the mapped path of database.mdb.
        /// </summary>
        public Database()
        {
            try
            {
                // Outside a request HttpContext.Current is null, so the fallback's MapPath call
                // throws NullReferenceException. The catch retries the same call, which fails
                // again, and the connection string ends up empty.
                if (HttpContext.Current != null)
                {
                    if (HttpContext.Current.Session != null)
                    {
                        if (HttpContext.Current.Session["ConnectStringDynamic"] != null) 
                        {
                            // The session value is used as is, with no [APPPATH] substitution.
                            ConnectionString = HttpContext.Current.Session["ConnectStringDynamic"].ToString();
                        }
                        else
                            ConnectionString = ConfigurationSettings.AppSettings["ConnectString"].ToString().Replace("[APPPATH]", System.Web.HttpContext.Current.Server.MapPath("database.mdb"));
                    }
                    else
                        ConnectionString = ConfigurationSettings.AppSettings["ConnectString"].ToString().Replace("[APPPATH]", System.Web.HttpContext.Current.Server.MapPath("database.mdb"));
                }
                else
                    ConnectionString = ConfigurationSettings.AppSettings["ConnectString"].ToString().Replace("[APPPATH]", System.Web.HttpContext.Current.Server.MapPath("database.mdb"));
            }
            catch (NullReferenceException ex)
            {
                ex.HelpLink = "http://www.vendor.example";
                // Only NullReferenceException is caught, for example from a missing ConnectString
                // setting. Any other exception leaves the constructor.
                try
                {
                    ConnectionString = ConfigurationSettings.AppSettings["ConnectString"].ToString().Replace("[APPPATH]", System.Web.HttpContext.Current.Server.MapPath("database.mdb"));
                }
                catch
                {
                    // ConnectionOpen will later assign this empty string to the connection.
                    ConnectionString = "";
                }
            }
            try
            {
                // Matching is exact and case-sensitive. A missing setting makes provtype null, so
                // Equals throws, the catch below swallows it and ProviderType keeps its previous
                // value.
                string provtype = ConfigurationSettings.AppSettings["ProviderType"];
                if (provtype.Equals("Oracle"))
                {
                    ProviderType = FProviderType.Oracle;
                }
                else if (provtype.Equals("Oledb"))
                {
                    ProviderType = FProviderType.Oledb;
                }
                else if (provtype.Equals("Odbc"))
                {
                    ProviderType = FProviderType.Odbc;
                }
                else if (provtype.Equals("SqlServer"))
                {
                    ProviderType = FProviderType.SqlServer;
                }
                else if (provtype.Equals("Mysql"))
                {
                    ProviderType = FProviderType.Mysql;
                }
            }
            catch (NullReferenceException ex)
            {
                ex.HelpLink = "http://www.vendor.example";
            }
            // These steps must follow the provider-type block, because CreateConnection and
            // CreateCommand switch on the static ProviderType.
            _ConnectionString = ConnectionString;
            _Conn = CreateConnection();
            _Cmd1 = CreateCommand();
            _Cmd2 = CreateCommand();
        }
        /// <summary>
        /// Removes spaces and dots, folds Turkish capitals and then lower-case letters to ASCII,
        /// and adds a fixed prefix. Example: "Ali Şen" becomes "AliSen" and the result is
        /// "UGUSR_AliSen". A null argument throws.
        /// </summary>
        public string OracleUser(string puser)
        {
            string txt = puser;
            txt = txt.Replace(" ", "").Replace(".", "").Replace("Ş", "S").Replace("Ğ", "G").Replace("Ü", "U").Replace("İ", "I").Replace("Ö", "O").Replace("Ç", "C");
            txt = txt.Replace(" ", "").Replace(".", "").Replace("ş", "s").Replace("ğ", "g").Replace("ü", "u").Replace("ı", "i").Replace("ö", "o").Replace("ç", "c");
            txt = "UGUSR_" + txt;
            return txt;
        }
        /// <summary>
        /// Folds Turkish letters to ASCII without removing spaces or dots, then reverses the
        /// characters one at a time. Example: "abç1" becomes "abc1" and the result is "1cba". An
        /// empty string returns an empty string.
        /// </summary>
        public string OraclePassword(string password)
        {
            string txt = password;
            txt = txt.Replace("Ş", "S").Replace("Ğ", "G").Replace("Ü", "U").Replace("İ", "I").Replace("Ö", "O").Replace("Ç", "C");
            txt = txt.Replace("ş", "s").Replace("ğ", "g").Replace("ü", "u").Replace("ı", "i").Replace("ö", "o").Replace("ç", "c");
            string cPersonelSifre = "";
            for (int i = txt.Length - 1; i >= 0; i--)
                cPersonelSifre = cPersonelSifre + txt.Substring(i, 1).ToString();
            return cPersonelSifre;
        }
        /// <summary>
        /// This also overwrites the shared static provider type for every other instance.
        /// </summary>
        public Database(FProviderType PProviderType, string PConnecitonString)
        {
            // ProviderType is set before the factory calls so the connection and commands match
            // it.
            ProviderType = PProviderType;
            ConnectionString = PConnecitonString;
            _ConnectionString = PConnecitonString;
            _Conn = CreateConnection();
            _Cmd1 = CreateCommand();
            _Cmd2 = CreateCommand();
        }
        private void AddParameter(ref System.Data.Common.DbCommand pcommand, object[] parameter, string psql)
        {
            string parsql = psql.Trim();
            int PramIndex = 0;
            int SeperatorIndex = -1;
            for (int i = 0; i < parameter.Length; i++)
            {
                SeperatorIndex = -1;
                if (ProviderType == FProviderType.Oracle)
                {
                    // Oracle and Oledb share the colon marker.
                    PramIndex = parsql.IndexOf(":", PramIndex);
                }
                if (ProviderType == FProviderType.Oledb)
                {
                    PramIndex = parsql.IndexOf(":", PramIndex);
                }
                if (ProviderType == FProviderType.Odbc)
                {
                    PramIndex = parsql.IndexOf("?", PramIndex);
                }
                if (ProviderType == FProviderType.SqlServer)
                {
                    PramIndex = parsql.IndexOf("@", PramIndex);
                }
                if (ProviderType == FProviderType.Mysql)
                {
                    PramIndex = parsql.IndexOf("@", PramIndex);
                }
                // The nearest of these separators after the marker ends the name. If none is
                // found, the name runs to the end of the text.
                string[] seps = new string[] { " ", ",", "(", ")", "+", "-", "/", "*", "&", "<", "|", ">", "%", "^" };
                foreach (string sep in seps)
                {
                    int sepIndex = parsql.IndexOf(sep, PramIndex);
                    if (sepIndex > -1 && (SeperatorIndex == -1 || sepIndex < SeperatorIndex)) SeperatorIndex = sepIndex;
                }
                if (SeperatorIndex == -1)
                {
                    SeperatorIndex = parsql.Length;
                }
                System.Data.IDataParameter par = CreateParameter();
                // The name excludes the marker character itself. Characters outside the separator
                // list, such as '=' or ';', do not end a name.
                par.ParameterName = parsql.Substring(PramIndex + 1, SeperatorIndex - PramIndex - 1);
                // The next search starts at this separator, so each marker is consumed once.
                PramIndex = SeperatorIndex;
                // Null values are sent as database NULL.
                if (parameter[i] == null)
                {
                    par.Value = System.DBNull.Value;
                }
                else
                {
                    // ToUpper follows the current culture, and under a Turkish culture 'i' becomes
                    // 'İ'. The Replace and the dotted alternatives below let System.Guid and
                    // System.DateTime match either way.
                    string ptyp = parameter[i].GetType().FullName.ToUpper().Replace("İ", "I");
                    if (ptyp == "SYSTEM.GUID" || ptyp == "SYSTEM.GUİD")
                    {
                        // A Guid is bound as its string form, not as a Guid value.
                        par.Value = parameter[i].ToString();
                    }
                    else if (ptyp == "SYSTEM.DATETIME" || ptyp == "SYSTEM.DATETİME")
                    {
                        // DateTime.MinValue stands for "no date" and is sent as NULL.
                        if (System.Convert.ToDateTime(parameter[i]) == System.DateTime.MinValue)
                        {
                            par.Value = System.DBNull.Value;
                        }
                        else
                        {
                            par.Value = parameter[i];
                        }
                    }
                    else
                    {
                        par.Value = parameter[i];
                    }
                }
                pcommand.Parameters.Add(par);
            }
        }
        /// <summary>
        /// Starts a transaction only if none is open; a second call keeps the existing one. The
        /// connection must already be open, and the method returns true or throws.
        /// </summary>
        public bool BeginTransaction()
        {
            if (_Dbt == null)
            {
                _Dbt = this.Conn.BeginTransaction();
            }
            return true;
        }
        /// <summary>
        /// Clearing the field after commit lets a later BeginTransaction start a new transaction.
        /// With no transaction open this does nothing and still returns true.
        /// </summary>
        public bool Commit()
        {
            if (_Dbt != null)
            {
                _Dbt.Commit();
                _Dbt = null;
            }
            return true;
        }
        /// <summary>
        /// The instance connection string is assigned on every open. Any exception from Open
        /// reaches the caller.
        /// </summary>
        public bool ConnectionOpen()
        {
            this._Conn.ConnectionString = _ConnectionString;
            this._Conn.Open();
            return true;
        }
        /// <summary>
        /// Catches only DbException and reports it through hatalar as "*code*message"; for example,
        /// code 5 with message "X" gives "*5*X" and the method returns false.
        /// </summary>
        public bool ConnectionOpen(ref string hatalar)
        {
            try
            {
                this._Conn.ConnectionString = _ConnectionString;
                this._Conn.Open();

                return true;
            }
            catch (System.Data.Common.DbException hata)
            {
                hatalar = "*" + hata.ErrorCode + "*" + hata.Message;
                return false;
            }
        }
        /// <summary>
        /// Any transaction still open is rolled back first, so uncommitted work is discarded.
        /// </summary>
        public bool ConnectionClose()
        {
            this.Rollback();
            this._Conn.Close();
            return true;
        }
        /// <summary>
        /// The adapter must be of the class matching ProviderType, or the cast throws
        /// InvalidCastException. The new builder replaces Cb and derives insert, update and delete
        /// commands from the adapter's select command.
        /// </summary>
        public void SetCommandBuilder(System.Data.Common.DbDataAdapter pDa1)
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    this.Cb = new System.Data.OracleClient.OracleCommandBuilder((System.Data.OracleClient.OracleDataAdapter)pDa1);
                    break;
                case FProviderType.Oledb:
                    this.Cb = new System.Data.OleDb.OleDbCommandBuilder((System.Data.OleDb.OleDbDataAdapter)pDa1);
                    break;
                case FProviderType.Odbc:
                    this.Cb = new System.Data.Odbc.OdbcCommandBuilder((System.Data.Odbc.OdbcDataAdapter)pDa1);
                    break;
                case FProviderType.SqlServer:
                    this.Cb = new SqlCommandBuilder((System.Data.SqlClient.SqlDataAdapter)pDa1);
                    break;
                case FProviderType.Mysql:
                    this.Cb = new System.Data.Odbc.OdbcCommandBuilder((System.Data.Odbc.OdbcDataAdapter)pDa1);
                    break;
            }
        }
        /// <summary>
        /// Each factory returns null only for a ProviderType value outside the five enum members.
        /// </summary>
        public static System.Data.Common.DbCommand CreateCommand()
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    return new System.Data.OracleClient.OracleCommand();
                case FProviderType.Oledb:
                    return new System.Data.OleDb.OleDbCommand();
                case FProviderType.Odbc:
                    return new System.Data.Odbc.OdbcCommand();
                case FProviderType.SqlServer:
                    return new SqlCommand();
                case FProviderType.Mysql:
                    return new System.Data.Odbc.OdbcCommand();
            }
            return null;
        }
        public static System.Data.Common.DbConnection CreateConnection()
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    return new System.Data.OracleClient.OracleConnection();
                case FProviderType.Oledb:
                    return new System.Data.OleDb.OleDbConnection();
                case FProviderType.Odbc:
                    return new System.Data.Odbc.OdbcConnection();
                case FProviderType.SqlServer:
                    return new System.Data.SqlClient.SqlConnection();
                case FProviderType.Mysql:
                    return new System.Data.Odbc.OdbcConnection();
            }
            return null;
        }
        public static System.Data.Common.DbDataAdapter CreateDataAdapter()
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    return new System.Data.OracleClient.OracleDataAdapter();
                case FProviderType.Oledb:
                    return new System.Data.OleDb.OleDbDataAdapter();
                case FProviderType.Odbc:
                    return new System.Data.Odbc.OdbcDataAdapter();
                case FProviderType.SqlServer:
                    return new SqlDataAdapter();
                case FProviderType.Mysql:
                    return new System.Data.Odbc.OdbcDataAdapter();
            }
            return null;
        }
        public static System.Data.IDataParameter CreateParameter()
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    return new System.Data.OracleClient.OracleParameter();
                case FProviderType.Oledb:
                    return new System.Data.OleDb.OleDbParameter();
                case FProviderType.Odbc:
                    return new System.Data.Odbc.OdbcParameter();
                case FProviderType.SqlServer:
                    return new System.Data.SqlClient.SqlParameter();
                case FProviderType.Mysql:
                    return new System.Data.Odbc.OdbcParameter();
            }
            return null;
        }
        /// <summary>
        /// The field and property pairs refer to the same objects, so the connection and commands
        /// are disposed twice. Da1, Cb, Dr1 and Dr2 are released only when set. No rollback is
        /// issued here, unlike ConnectionClose.
        /// </summary>
        public void Dispose()
        {
            _Conn.Dispose();
            _Cmd1.Dispose();
            _Cmd2.Dispose();
            Conn.Dispose();
            Cmd1.Dispose();
            Cmd2.Dispose();
            if (Da1 != null)
                Da1.Dispose();
            if (Cb != null)
                Cb.Dispose();
            if (Dr1 != null)
            {
                Dr1.Dispose();
            }
            if (Dr2 != null)
            {
                Dr2.Dispose();
            }
            if (_Dr1 != null)
            {
                Dr1.Dispose();
            }
            if (_Dr2 != null)
            {
                Dr2.Dispose();
            }
        }
        public int ExecuteQueryScalar(string psql)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString() + ";SELECT @@Identity";
            mcmd.CommandType = CommandType.Text;
            int sonuc = Convert.ToInt32(mcmd.ExecuteScalar());
            mcmd.Dispose();
            return sonuc;
        }
        /// <summary>
        /// Returns the affected-row count reported by the provider's ExecuteNonQuery.
        /// </summary>
        public int ExecuteQuery(string psql)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            int sonuc = mcmd.ExecuteNonQuery();
            mcmd.Dispose();
            return sonuc;
        }
        /// <summary>
        /// Ignores its argument and always returns true.
        /// </summary>
        public bool ChangePassword(string newpass)
        {
            return true;
        }
        public int ExecuteQueryScalar(string psql, object[] parameter)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString() + ";SELECT @@Identity";
            mcmd.CommandType = CommandType.Text;
            // AddParameter scans psql without the appended identity query, so that text never
            // yields parameter names.
            AddParameter(ref mcmd, parameter, psql);
            int sonuc = Convert.ToInt32(mcmd.ExecuteScalar());
            mcmd.Dispose();
            return sonuc;
        }
        public int ExecuteQuery(string psql, params object[] parameter)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            AddParameter(ref mcmd, parameter, psql);
            int sonuc = mcmd.ExecuteNonQuery();
            mcmd.Dispose();
            return sonuc;
        }
        /// <summary>
        /// Each branch returns an adapter on this connection with the current transaction, values
        /// bound by AddParameter, and a command builder stored in Cb. The Oracle branch binds
        /// values on a separately built command and sets it as SelectCommand. The other branches
        /// bind directly onto the adapter's own SelectCommand built from psql.
        /// </summary>
        public System.Data.Common.DbDataAdapter SetDataAdapter(string psql, object[] parameter)
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    System.Data.Common.DbCommand mcmd = CreateCommand();
                    mcmd.Connection = _Conn;
                    mcmd.Transaction = _Dbt;
                    mcmd.CommandText = psql.ToString();
                    mcmd.CommandType = CommandType.Text;
                    AddParameter(ref mcmd, parameter, psql);
                    System.Data.OracleClient.OracleDataAdapter da1 = new System.Data.OracleClient.OracleDataAdapter(psql, (System.Data.OracleClient.OracleConnection)_Conn);
                    da1.SelectCommand = (System.Data.OracleClient.OracleCommand)mcmd;
                    SetCommandBuilder(da1);
                    mcmd.Dispose();
                    return da1;
                case FProviderType.Oledb:
                    System.Data.OleDb.OleDbDataAdapter da2 = new System.Data.OleDb.OleDbDataAdapter(psql, (System.Data.OleDb.OleDbConnection)_Conn);
                    da2.SelectCommand.Transaction = (System.Data.OleDb.OleDbTransaction)_Dbt;
                    mcmd = da2.SelectCommand;
                    AddParameter(ref mcmd, parameter, psql);
                    SetCommandBuilder(da2);
                    return da2;
                case FProviderType.Odbc:
                    System.Data.Odbc.OdbcDataAdapter da3 = new System.Data.Odbc.OdbcDataAdapter(psql, (System.Data.Odbc.OdbcConnection)_Conn);
                    da3.SelectCommand.Transaction = (System.Data.Odbc.OdbcTransaction)_Dbt;
                    mcmd = da3.SelectCommand;
                    AddParameter(ref mcmd, parameter, psql);
                    SetCommandBuilder(da3);
                    return da3;
                case FProviderType.SqlServer:
                    System.Data.SqlClient.SqlDataAdapter da4 = new System.Data.SqlClient.SqlDataAdapter(psql, (System.Data.SqlClient.SqlConnection)_Conn);
                    da4.SelectCommand.Transaction = (System.Data.SqlClient.SqlTransaction)_Dbt;
                    mcmd = da4.SelectCommand;
                    AddParameter(ref mcmd, parameter, psql);
                    SetCommandBuilder(da4);
                    return da4;
                case FProviderType.Mysql:
                    System.Data.Odbc.OdbcDataAdapter da5 = new System.Data.Odbc.OdbcDataAdapter(psql, (System.Data.Odbc.OdbcConnection)_Conn);
                    da5.SelectCommand.Transaction = (System.Data.Odbc.OdbcTransaction)_Dbt;
                    mcmd = da5.SelectCommand;
                    AddParameter(ref mcmd, parameter, psql);
                    SetCommandBuilder(da5);
                    return da5;
            }
            return null;
        }
        public System.Data.Common.DbDataAdapter SetDataAdapter(string psql)
        {
            switch (ProviderType)
            {
                case FProviderType.Oracle:
                    System.Data.OracleClient.OracleDataAdapter da1 = new System.Data.OracleClient.OracleDataAdapter(psql, (System.Data.OracleClient.OracleConnection)_Conn);
                    da1.SelectCommand.Transaction = (System.Data.OracleClient.OracleTransaction)_Dbt;
                    SetCommandBuilder(da1);
                    return da1;
                case FProviderType.Oledb:
                    System.Data.OleDb.OleDbDataAdapter da2 = new System.Data.OleDb.OleDbDataAdapter(psql, (System.Data.OleDb.OleDbConnection)_Conn);
                    da2.SelectCommand.Transaction = (System.Data.OleDb.OleDbTransaction)_Dbt;
                    SetCommandBuilder(da2);
                    return da2;
                case FProviderType.Odbc:
                    System.Data.Odbc.OdbcDataAdapter da3 = new System.Data.Odbc.OdbcDataAdapter(psql, (System.Data.Odbc.OdbcConnection)_Conn);
                    da3.SelectCommand.Transaction = (System.Data.Odbc.OdbcTransaction)_Dbt;
                    SetCommandBuilder(da3);
                    return da3;
                case FProviderType.SqlServer:
                    System.Data.SqlClient.SqlDataAdapter da4 = new System.Data.SqlClient.SqlDataAdapter(psql, (System.Data.SqlClient.SqlConnection)_Conn);
                    da4.SelectCommand.Transaction = (System.Data.SqlClient.SqlTransaction)_Dbt;
                    // Only the SQL Server branch sets a timeout, 50000 seconds; the others keep
                    // the provider default.
                    da4.SelectCommand.CommandTimeout = 50000;
                    SetCommandBuilder(da4);
                    return da4;
                case FProviderType.Mysql:
                    System.Data.Odbc.OdbcDataAdapter da5 = new System.Data.Odbc.OdbcDataAdapter(psql, (System.Data.Odbc.OdbcConnection)_Conn);
                    da5.SelectCommand.Transaction = (System.Data.Odbc.OdbcTransaction)_Dbt;
                    SetCommandBuilder(da5);
                    return da5;
            }
            return null;
        }
        /// <summary>
        /// Leaves no transaction open and always returns true, so ConnectionClose can call it
        /// unconditionally.
        /// </summary>
        public bool Rollback()
        {
            if (_Dbt != null)
            {
                _Dbt.Rollback();
                _Dbt = null;
            }
            return true;
        }
        /// <summary>
        /// Returns an open reader on the shared connection, and the caller must close it. The
        /// timeout is in seconds.
        /// </summary>
        public System.Data.Common.DbDataReader SetQuery(string psql, int timeout)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.CommandTimeout = timeout;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            System.Data.Common.DbDataReader msonuc = mcmd.ExecuteReader();
            mcmd.Dispose();
            return msonuc;
        }

        public System.Data.Common.DbDataReader SetQuery(string psql)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            System.Data.Common.DbDataReader msonuc = mcmd.ExecuteReader();
            mcmd.Dispose();
            return msonuc;
        }
        /// <summary>
        /// With CommandBehavior.CloseConnection, closing the returned reader also closes this
        /// instance's connection.
        /// </summary>
        public System.Data.Common.DbDataReader SetQuery(string psql, CommandBehavior pCommandBehavior)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            System.Data.Common.DbDataReader msonuc = mcmd.ExecuteReader(pCommandBehavior);
            mcmd.Dispose();
            return msonuc;
        }
        /// <summary>
        /// Values are matched to placeholders in order by AddParameter; see the example there.
        /// </summary>
        public System.Data.Common.DbDataReader SetQuery(string psql, params object[] parameter)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            AddParameter(ref mcmd, parameter, psql);
            System.Data.Common.DbDataReader msonuc = mcmd.ExecuteReader();
            mcmd.Dispose();
            return msonuc;
        }
        public System.Data.Common.DbDataReader SetQuery(string psql, object[] parameter, CommandBehavior pCommandBehavior)
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            mcmd.CommandText = psql.ToString();
            mcmd.CommandType = CommandType.Text;
            AddParameter(ref mcmd, parameter, psql);
            System.Data.Common.DbDataReader msonuc = mcmd.ExecuteReader(pCommandBehavior);
            mcmd.Dispose();
            return msonuc;
        }
        /// <summary>
        /// Returns a command bound to the connection and current transaction, meant to be filled by
        /// SpParameterAdd and run by SpExec.
        /// </summary>
        public System.Data.Common.DbCommand NewSp()
        {
            System.Data.Common.DbCommand mcmd = CreateCommand();
            mcmd.Connection = _Conn;
            mcmd.Transaction = _Dbt;
            return mcmd;
        }
        /// <summary>
        /// Works only with Oracle commands; any other command class makes the cast throw
        /// InvalidCastException. The parameter type comes from ParametrerType and a null value is
        /// sent as database NULL.
        /// </summary>
        public void SpParameterAdd(ref System.Data.Common.DbCommand pcommand, string parameter_name, object Pvalue, FParameterType ParametrerType)
        {
            System.Data.OracleClient.OracleType pTyp = 0;
            if (ParametrerType == FParameterType.Number) pTyp = System.Data.OracleClient.OracleType.Number;
            if (ParametrerType == FParameterType.Date) pTyp = System.Data.OracleClient.OracleType.DateTime;
            if (ParametrerType == FParameterType.String) pTyp = System.Data.OracleClient.OracleType.VarChar;
            if (ParametrerType == FParameterType.Cursor) pTyp = System.Data.OracleClient.OracleType.Cursor;
            if (ParametrerType == FParameterType.Clob) pTyp = System.Data.OracleClient.OracleType.Clob;
            if (Pvalue == null)
            {
                ((System.Data.OracleClient.OracleCommand)pcommand).Parameters.Add(parameter_name, pTyp).Value = System.DBNull.Value;
            }
            else
            {
                ((System.Data.OracleClient.OracleCommand)pcommand).Parameters.Add(parameter_name, pTyp).Value = Pvalue;
            }
        }
        /// <summary>
        /// The direction is applied to the last parameter in the collection, which is the one just
        /// added.
        /// </summary>
        public void SpParameterAdd(ref System.Data.Common.DbCommand pcommand, string parameter_name, object Pvalue, FParameterType ParametrerType, System.Data.ParameterDirection pDirection)
        {
            SpParameterAdd(ref pcommand, parameter_name, Pvalue, ParametrerType);
            ((System.Data.OracleClient.OracleCommand)pcommand).Parameters[pcommand.Parameters.Count - 1].Direction = pDirection;
        }
        /// <summary>
        /// Sets the command to stored-procedure mode with the given name and returns
        /// ExecuteNonQuery's result. Output values can be read from pcommand.Parameters afterwards.
        /// </summary>
        public int SpExec(ref System.Data.Common.DbCommand pcommand, string pSpName)
        {
            pcommand.CommandType = CommandType.StoredProcedure;
            pcommand.CommandText = pSpName;
            return pcommand.ExecuteNonQuery();
        }
    }
}
