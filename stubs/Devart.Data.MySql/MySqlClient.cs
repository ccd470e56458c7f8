// Stand-in for Devart dotConnect for MySQL (Devart.Data.MySql), not the vendor's code.
// Only the members the program calls; the work is handed on to MySqlConnector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Inner = MySqlConnector;

namespace Devart.Data.MySql
{
    public sealed class MySqlConnection : DbConnection
    {
        string connectionString;
        internal Inner.MySqlConnection Wewnetrzne { get; private set; } = new Inner.MySqlConnection();

        public MySqlConnection() { }

        public MySqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // Devart keys the MySqlConnector does not know (License Key, Unicode, ...) are dropped.
        static string Tlumacz(string connectionString)
        {
            var zrodlo = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            var cel = new Inner.MySqlConnectionStringBuilder();
            foreach (string klucz in zrodlo.Keys)
            {
                try { cel[klucz] = zrodlo[klucz]; }
                catch (ArgumentException) { }
            }
            cel.AllowUserVariables = true;
            cel.IgnoreCommandTransaction = true;
            return cel.ConnectionString;
        }

        public override string ConnectionString
        {
            get => connectionString;
            set { connectionString = value; Wewnetrzne.ConnectionString = Tlumacz(value); }
        }

        public override string Database => Wewnetrzne.Database;
        public override string DataSource => Wewnetrzne.DataSource;
        public override string ServerVersion => Wewnetrzne.ServerVersion;
        public override ConnectionState State => Wewnetrzne.State;

        public override void Open() => Wewnetrzne.Open();
        public override void Close() => Wewnetrzne.Close();
        public override void ChangeDatabase(string databaseName) => Wewnetrzne.ChangeDatabase(databaseName);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Wewnetrzne.Dispose();
            base.Dispose(disposing);
        }

        public new MySqlTransaction BeginTransaction() => new MySqlTransaction(this, Wewnetrzne.BeginTransaction());
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new MySqlTransaction(this, Wewnetrzne.BeginTransaction(isolationLevel));
        protected override DbCommand CreateDbCommand() => new MySqlCommand("", this);

        // Devart layouts: Tables = Database, Name; Columns = Database, Table, Name, Position, DataType.
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            string baza = restrictionValues != null && restrictionValues.Length > 0 && restrictionValues[0] != null ? restrictionValues[0] : Database;
            string sql;
            var cmd = new Inner.MySqlCommand { Connection = Wewnetrzne };
            cmd.Parameters.AddWithValue("@baza", baza);
            if (string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
            {
                sql = "SELECT TABLE_SCHEMA AS `Database`, TABLE_NAME AS `Name` FROM INFORMATION_SCHEMA.TABLES " +
                      "WHERE TABLE_SCHEMA = @baza AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME";
            }
            else if (string.Equals(collectionName, "Columns", StringComparison.OrdinalIgnoreCase))
            {
                sql = "SELECT TABLE_SCHEMA AS `Database`, TABLE_NAME AS `Table`, COLUMN_NAME AS `Name`, ORDINAL_POSITION AS `Position`, DATA_TYPE AS `DataType` " +
                      "FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @baza";
                if (restrictionValues.Length > 1 && restrictionValues[1] != null)
                {
                    sql += " AND TABLE_NAME = @tabela";
                    cmd.Parameters.AddWithValue("@tabela", restrictionValues[1]);
                }
                sql += " ORDER BY TABLE_NAME, ORDINAL_POSITION";
            }
            else
                return Wewnetrzne.GetSchema(collectionName, restrictionValues);

            cmd.CommandText = sql;
            var wynik = new DataTable(collectionName);
            using (var reader = cmd.ExecuteReader())
                wynik.Load(reader);
            return wynik;
        }
    }

    public sealed class MySqlTransaction : DbTransaction
    {
        readonly MySqlConnection polaczenie;
        internal Inner.MySqlTransaction Wewnetrzna { get; }

        internal MySqlTransaction(MySqlConnection polaczenie, Inner.MySqlTransaction wewnetrzna)
        {
            this.polaczenie = polaczenie;
            Wewnetrzna = wewnetrzna;
        }

        public override IsolationLevel IsolationLevel => Wewnetrzna.IsolationLevel;
        protected override DbConnection DbConnection => polaczenie;
        public override void Commit() => Wewnetrzna.Commit();
        public override void Rollback() => Wewnetrzna.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Wewnetrzna.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class MySqlCommand : DbCommand
    {
        public MySqlCommand() { }
        public MySqlCommand(string commandText) { CommandText = commandText; }
        public MySqlCommand(string commandText, MySqlConnection connection) { CommandText = commandText; Connection = connection; }
        public MySqlCommand(string commandText, MySqlConnection connection, MySqlTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new MySqlConnection Connection { get; set; }
        public new MySqlTransaction Transaction { get; set; }
        public new MySqlParameterCollection Parameters { get; } = new MySqlParameterCollection();

        /// <summary>Id given by AUTO_INCREMENT to the row the last execution inserted.</summary>
        public long InsertId { get; private set; }

        protected override DbConnection DbConnection { get => Connection; set => Connection = (MySqlConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (MySqlTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, whereas Devart's MySqlCommand can cancel a
        /// running query and prepare the statement on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new MySqlParameter();

        // Devart takes "?" (by position) and ":name"; MySqlConnector gets "@p0.." and "@name".
        Inner.MySqlCommand Zbuduj()
        {
            var cmd = new Inner.MySqlCommand
            {
                Connection = Connection?.Wewnetrzne,
                Transaction = Transaction?.Wewnetrzna,
                CommandTimeout = CommandTimeout,
                CommandType = CommandType,
                CommandText = CommandText
            };
            if (Parameters.Count == 0) return cmd;

            var sql = new StringBuilder();
            string t = CommandText;
            int pozycja = 0;
            for (int i = 0; i < t.Length; i++)
            {
                char c = t[i];
                if (c == '\'' || c == '"' || c == '`')
                {
                    int j = i + 1;
                    while (j < t.Length && t[j] != c) { if (t[j] == '\\' && c != '`') j++; j++; }
                    sql.Append(t, i, Math.Min(j, t.Length - 1) - i + 1);
                    i = j;
                }
                else if (c == '?')
                    sql.Append("@p" + pozycja++);
                else if (c == ':' && i + 1 < t.Length && (char.IsLetter(t[i + 1]) || t[i + 1] == '_') && (i == 0 || !(char.IsLetterOrDigit(t[i - 1]) || t[i - 1] == '_' || t[i - 1] == ':')))
                    sql.Append('@');
                else
                    sql.Append(c);
            }
            cmd.CommandText = sql.ToString();

            for (int i = 0; i < Parameters.Count; i++)
            {
                var p = Parameters[i];
                string nazwa = pozycja > 0 ? "@p" + i : "@" + (p.ParameterName ?? "").TrimStart('@', ':', '?');
                cmd.Parameters.Add(new Inner.MySqlParameter(nazwa, p.Value ?? DBNull.Value) { Direction = p.Direction });
            }
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            var cmd = Zbuduj();
            int wynik = cmd.ExecuteNonQuery();
            InsertId = cmd.LastInsertedId;
            return wynik;
        }

        public override object ExecuteScalar()
        {
            var cmd = Zbuduj();
            object wynik = cmd.ExecuteScalar();
            InsertId = cmd.LastInsertedId;
            return wynik;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Zbuduj().ExecuteReader(behavior);
    }

    public sealed class MySqlParameter : DbParameter
    {
        public MySqlParameter() { }
        public MySqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; } = true;
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
    }

    public sealed class MySqlParameterCollection : DbParameterCollection
    {
        readonly List<MySqlParameter> lista = new List<MySqlParameter>();

        public new MySqlParameter this[int index] { get => lista[index]; set => lista[index] = value; }

        public MySqlParameter Add(MySqlParameter parameter) { lista.Add(parameter); return parameter; }
        public MySqlParameter AddWithValue(string parameterName, object value) => Add(new MySqlParameter(parameterName, value));

        public override int Count => lista.Count;
        public override object SyncRoot => ((ICollection)lista).SyncRoot;
        public override int Add(object value) { lista.Add((MySqlParameter)value); return lista.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => lista.Clear();
        public override bool Contains(object value) => lista.Contains(value as MySqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)lista).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => lista.GetEnumerator();
        public override int IndexOf(object value) => lista.IndexOf(value as MySqlParameter);
        public override int IndexOf(string parameterName) => lista.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => lista.Insert(index, (MySqlParameter)value);
        public override void Remove(object value) => lista.Remove(value as MySqlParameter);
        public override void RemoveAt(int index) => lista.RemoveAt(index);
        public override void RemoveAt(string parameterName) => lista.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => lista[index];
        protected override DbParameter GetParameter(string parameterName) => lista[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => lista[index] = (MySqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => lista[IndexOf(parameterName)] = (MySqlParameter)value;
    }

    public sealed class MySqlDataAdapter : DbDataAdapter
    {
        public MySqlDataAdapter() { }
        public MySqlDataAdapter(MySqlCommand selectCommand) { SelectCommand = selectCommand; }
        public MySqlDataAdapter(string selectCommandText, MySqlConnection connection) { SelectCommand = new MySqlCommand(selectCommandText, connection); }

        public new MySqlCommand SelectCommand { get => (MySqlCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }
}
