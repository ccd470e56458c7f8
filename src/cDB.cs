/*
 * Wraps one database connection, either MySQL or an Access file, chosen by the global flag
 * mDanePodstawowe.MySql (1 for MySQL). It gives the rest of the program calls to run statements,
 * insert or update rows, read tables and single values, and run transactions. Most query methods
 * first go through open(), which reopens the connection or builds it through OpenDB, so callers
 * need no explicit open step. A transaction begun with RozpocznijTransakcje is held in fields that
 * querySql, ZapiszDoBazy, rs_datatabel and the Access branch of wykonajSQLinsert check, and they
 * enlist their commands in it until ZatwierdzTransakcje or AnulujTransakcje ends it. Most failures
 * are logged through Blad and turned into false, 0, null or empty results, while the known
 * lost-connection messages show a retry dialog and end the process on Cancel. For Access files it
 * also archives, compacts, detects the file format and converts .mdb to .accdb, then recreates
 * keys and indexes.
 */
using System;
using System.Linq;
using ZaldeVel.Operacje;
using Devart.Data.MySql;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;
using App = System.Windows.Application;
using Interop = System.Windows.Interop;
using ZaldeVel.Class;
using System.Windows.Interop;
using System.Windows.Forms.Integration;


namespace ZaldeVel
{
    /// <summary>
    /// An instance holds at most one connection object per backend. OpenDB registers the first
    /// instance that connects while none is registered as the global mDanePodstawowe.mDB, and
    /// several methods call back through that global instance.
    /// </summary>
    internal class cDB
    {


        /// <summary>
        /// Used by every branch taken when MySql is not 1 or when a nonzero MS argument is passed.
        /// </summary>
        OleDbConnection connection=null;
        MySqlConnection connection_sql=null;
        /// <summary>
        /// A file path in Access mode; in MySQL mode it is the schema name, which CzyJestPole also
        /// uses when it looks up columns.
        /// </summary>
        string m_nazwaBazy;
        string m_user;
        string m_pass;
        string m_provider;
        string m_port;
        string m_server;

        /// <summary>
        /// Shared transaction state. The other methods test only _transactionActive, and while it
        /// is true the transaction field of the current backend is the one they attach commands to.
        /// </summary>
        private OleDbTransaction _oleDbTransaction;
        private MySqlTransaction _mySqlTransaction;
        private bool _transactionActive = false;
        /// <summary>
        /// Opens the connection of the current backend and starts a transaction on it. Every later
        /// command from this instance that checks _transactionActive runs inside this transaction
        /// until ZatwierdzTransakcje or AnulujTransakcje ends it.
        /// </summary>
        public void RozpocznijTransakcje()
        {



            // open() may create the connection object through OpenDB. The state checks below then
            // reopen it if it is still closed, because BeginTransaction needs an open connection.
            open();

            if (mDanePodstawowe.MySql==1)
            {
                if (connection_sql.State != ConnectionState.Open)
                {
                    connection_sql.Open();
                }
                _mySqlTransaction = connection_sql.BeginTransaction();
            }
            else
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                _oleDbTransaction = connection.BeginTransaction();
            }


            // The flag is set only after BeginTransaction succeeded, so a failed start leaves the
            // instance outside any transaction.
            _transactionActive = true;
        }

        /// <summary>
        /// Runs a statement inside the transaction started by RozpocznijTransakcje and throws
        /// InvalidOperationException when none is active. Unlike querySql it catches nothing, so
        /// the caller sees the error and decides whether to roll back. querySql sends Access
        /// inserts and updates here while a transaction is active.
        /// </summary>
        public void sqlWTransakcji(string sql)
        {

            if (!_transactionActive)
            {
                throw new InvalidOperationException("Transakcja nie została rozpoczęta. Użyj BeginTransaction().");
            }

            if (mDanePodstawowe.MySql == 1)
            {
                // MySQL reads a backslash in a string literal as an escape, so each backslash is
                // doubled to keep it literal. For example, the text C:\nowe would otherwise store
                // a newline followed by owe. The same doubling is applied wherever MySQL command
                // text is built from caller SQL.
                using var cmd = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql, _mySqlTransaction);
                cmd.ExecuteNonQuery(); // Wykonanie nie będzie zatwierdzone aż do wywołania Commit
            }
            else
            {
                using var cmd = new OleDbCommand(sql, connection, _oleDbTransaction);
                cmd.ExecuteNonQuery(); // Wykonanie nie będzie zatwierdzone aż do wywołania Commit
            }
        }

        /// <summary>
        /// Commits and disposes the transaction of the current backend and clears the flag. Calling
        /// it without an active transaction throws. The connection stays open for later calls.
        /// </summary>
        public void ZatwierdzTransakcje()
        {
            if (!_transactionActive)
            {
                throw new InvalidOperationException("Brak aktywnej transakcji.");
            }

            if (mDanePodstawowe.MySql == 1)
            {
                _mySqlTransaction.Commit();
                _mySqlTransaction.Dispose();
                _mySqlTransaction = null;
            }
            else
            {
                _oleDbTransaction.Commit();
                _oleDbTransaction.Dispose();
                _oleDbTransaction = null;
            }


            // The flag is cleared last, so if Commit throws it stays true and AnulujTransakcje can
            // still roll back.
            _transactionActive = false;
        }

        /// <summary>
        /// Works like ZatwierdzTransakcje but rolls back instead, discarding every statement sent
        /// through the shared transaction since RozpocznijTransakcje.
        /// </summary>
        public void AnulujTransakcje()
        {
            if (!_transactionActive)
            {
                throw new InvalidOperationException("Brak aktywnej transakcji.");
            }

            if (mDanePodstawowe.MySql == 1)
            {
                _mySqlTransaction.Rollback();
                _mySqlTransaction.Dispose();
                _mySqlTransaction = null;
            }
            else
            {
                _oleDbTransaction.Rollback();
                _oleDbTransaction.Dispose();
                _oleDbTransaction = null;
            }



            _transactionActive = false;
        }





        /// <summary>
        /// Makes sure a connection object exists and is open before a command runs. In MySQL mode
        /// with MS 0 it reopens connection_sql or builds it through OpenDB. Otherwise it does the
        /// same for the Access connection. On any failure it asks the user: Retry calls OpenDB once
        /// more, and Cancel ends the process with exit code 1.
        /// </summary>
        void open(int MS=0)
        {

            try
            {
                
                if (mDanePodstawowe.MySql == 1 && MS==0)
                {
                    if (connection_sql != null)
                    {
                        if (connection_sql.State != ConnectionState.Open)
                        {
                            connection_sql.Open();
                        }
                    }else { OpenDB(MS); }
                    
                }
                else
                {
                    if (connection != null)
                    {
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }

                    }else { OpenDB(); }
                    
                }
            }
            catch (Exception)
            {
                // The retry goes straight to OpenDB, which handles its own failures and dialogs,
                // so open shows this dialog at most once per call.
                if (MessageBox.Show("Brak połączenia z bazą danych.\nPonów połącznie.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                    OpenDB(MS);
                else
                { Environment.Exit(1); }

            }
        }



        /// <summary>
        /// Writes the exception message to the database error log. Messages containing the text
        /// select * from firma are dropped.
        /// </summary>
        public void Blad(Exception ex)
        {
            if (!ex.Message.Contains("select * from firma"))
                cLogiBledow.BladBazy(ex.Message);
        }
        /// <summary>
        /// Logs only the given text, which callers build from the message and the SQL. The same
        /// select * from firma filter applies.
        /// </summary>
        public void Blad(string blad, Exception ex)
        {
            if (!blad.Contains("select * from firma"))
                cLogiBledow.BladBazy(blad);
        }

        /// <summary>
        /// These are read-only views of the stored settings. ConnectionStringMySql is built from
        /// the same fields.
        /// </summary>
        public string NazwaBazy => m_nazwaBazy;
        public OleDbConnection Connection_ms => connection;
        public string Pass => m_pass;
        public string User => m_user;
        public string Server => m_server;
        public string Port => m_port;
        /// <summary>
        /// provider can be changed after construction. The change takes effect the next time OpenDB
        /// builds an Access connection, and in ConvertMdbToAccdb.
        /// </summary>
        public string provider { get { return m_provider; } set { m_provider = value; } }

        /// <summary>
        /// Runs a statement that returns no rows. It gives true on success, or false after logging
        /// any error. In MySQL mode the statement runs directly, enlisted in the shared transaction
        /// when one is active. In Access mode, text containing lowercase insert or update goes
        /// through sqlWTransakcji or through the retrying transakcja, and everything else runs
        /// directly.
        /// </summary>
        public bool querySql(string sql)
        {
            try
            {
                open();
                if (mDanePodstawowe.MySql == 1)
                {
                    if (_transactionActive)
                    {
                        MySqlCommand komenda = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql, _mySqlTransaction);
                        komenda.ExecuteNonQuery();
                    }
                    else
                    {
                        MySqlCommand komenda = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql);
                        komenda.ExecuteNonQuery();
                    }

                }
                else
                {
                    // IndexOf is case-sensitive, so INSERT or UPDATE written in capitals takes the
                    // direct branch below. A table or column name that contains either word also
                    // counts as a match.
                    if (sql.IndexOf("insert") >= 0 || sql.IndexOf("update") >= 0)
                    {
                        if (_transactionActive)
                            sqlWTransakcji(sql);
                        else
                            transakcja(sql,0);
                    }
                    else
                    {
                        if (_transactionActive)
                        {
                            OleDbCommand komenda = new OleDbCommand(sql, connection, _oleDbTransaction);
                            komenda.ExecuteNonQuery();
                        }
                        else
                        {
                            OleDbCommand komenda = new OleDbCommand(sql, connection);
                            komenda.ExecuteNonQuery();
                        }
                    }


                }


                return true;
            }
            catch (Exception ex)
            {
                // Only this exact MySQL message gets the retry dialog. Retry reruns the whole
                // statement through a recursive call, and Cancel ends the process.
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts.")
                {
                    if (System.Windows.Forms.MessageBox.Show("Nie można się połączyć z żadnym z podanych hostów MySQL.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error)
    == DialogResult.Retry)
                    {
                        return (querySql(sql));
                    }
                    else { Environment.Exit(1); }
                }
                else
                { Blad(ex.Message + " " + sql, ex); }

                return false;
            }
        }
        /// <summary>
        /// transakcja
        /// i-ilość powtórzeń sql jeżeli wystąpi błąd
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        bool transakcja(string sql, int i)
        {
            // Runs one statement in its own Access transaction, and on any error rolls back and
            // calls itself with the counter raised. The counter starts at 0, and the call with i =
            // 31 throws ArgumentException before it touches the database. A statement that keeps
            // failing is therefore tried 31 times, and the exception then reaches the caller,
            // where querySql logs it and returns false.
            if (i > 30) throw new System.ArgumentException("Błąd zapytania sql");
            open();
            OleDbTransaction transaction;
            // BeginTransaction comes after open(). If the connection is still not open here, the
            // exception goes to the caller without entering the retry loop.
            transaction = connection.BeginTransaction();

            try
            {
                OleDbCommand komenda = new OleDbCommand(sql, connection, transaction);
                komenda.ExecuteNonQuery();
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                i++;
                transakcja(sql, i);
                return true;
            }
            return true;
        }

        int transakcjaInsert(string sql, int i)
        {
            int j = 0;
            if (i > 30) throw new System.ArgumentException("Błąd zapytania sql");
            open();
            OleDbTransaction transaction;
            transaction = connection.BeginTransaction();

            try
            {
                DbCommand komenda = new OleDbCommand(sql, connection, transaction);
                komenda.ExecuteNonQuery();
                transaction.Commit();
                komenda.CommandText = "SELECT @@identity";
                // Jet keeps @@identity per connection, so the value belongs to the insert just
                // committed on this connection. The cast to int expects the Access 32-bit
                // autonumber.
                j = (int)komenda.ExecuteScalar();

            }
            catch
            {
                transaction.Rollback();
                i++;
                j = transakcjaInsert(sql, i);
                return j;
            }

            return j;

        }

        /// <summary>
        /// Inserts one row, or updates rows when warunek is not empty. kolumnyIDane is an n×2
        /// array: column 0 holds column names and column 1 holds values, sent as parameters with
        /// null turned into DBNull. It returns the driver's InsertId for MySQL, the new autonumber
        /// for an Access insert, 0 for an Access update, and 0 after any logged failure. Outside a
        /// shared transaction it commits or rolls back its own transaction. Inside one, a failure
        /// is rethrown into the outer catch of this method, which logs it and returns 0, leaving
        /// the shared transaction for the caller to end.
        /// </summary>
        public int ZapiszDoBazy(string nazwaTabeli, object[,] kolumnyIDane, string warunek = "")
        {
            long j = 0;
            open();
            string sql = "";
            // This is the number of array rows. An empty array yields INSERT INTO t () VALUES (),
            // or an UPDATE with no SET items.
            int iloscPol = kolumnyIDane.GetLength(0);
            try
            {





                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlTransaction transaction = null;
                    if (!_transactionActive)
                    {
                        // A transaction is opened and owned here only outside a shared
                        // transaction. With a shared one, transaction stays null and this method
                        // neither commits nor rolls anything back.
                        transaction = connection_sql.BeginTransaction();
                    }

                    MySqlCommand command = new MySqlCommand();




                    try
                    {

                        command.Connection = connection_sql;
                        command.Transaction = (_transactionActive ? _mySqlTransaction : transaction);
                        sql = "";
                        // For {{"nazwa","A"},{"cena",5}} with warunek "", the loops below build
                        // INSERT INTO t (nazwa, cena) VALUES (?, ?). With warunek "id=3" they
                        // build UPDATE t SET nazwa = ? , cena = ?  WHERE id=3. warunek is added as
                        // raw text after WHERE.
                        if (warunek == "")
                            sql = "INSERT INTO " + nazwaTabeli + " (";
                        else
                            sql = "UPDATE " + nazwaTabeli + " SET ";

                        for (int i = 0; i < iloscPol; i++)
                        {
                            if (warunek == "")
                            {
                                sql += (string)kolumnyIDane[i, 0];

                                if (i < iloscPol - 1)
                                    sql += ", ";

                            }
                            else
                            {
                                sql += (string)kolumnyIDane[i, 0] + " = ? ";
                                if (i < iloscPol - 1)
                                    sql += ", ";
                            }
                        }

                        if (warunek == "")
                        {
                            sql += ") VALUES (";
                            for (int i = 0; i < iloscPol; i++)
                            {
                                sql += "?";

                                if (i < iloscPol - 1)
                                    sql += ", ";

                            }
                            sql += ")";
                        }
                        else
                            sql = sql + " WHERE " + warunek;

                        command.CommandText = sql;

                        // One parameter is added per array row, named after its column, in the
                        // same order as the ? placeholders.
                        for (int i = 0; i < iloscPol; i++)
                        {
                            object i1 = (kolumnyIDane[i, 1] != null ? kolumnyIDane[i, 1] : DBNull.Value);
                            command.Parameters.Add(new MySqlParameter((string)kolumnyIDane[i, 0], i1));
                        }

                        // ExecuteScalar runs a statement that returns no rows here, and its result
                        // is not used.
                        object obj = command.ExecuteScalar();

                        if (!_transactionActive)
                        {
                            transaction.Commit();
                        }

                        j = command.InsertId;



                    }

                    catch (Exception ex)
                    {
                        String wszystkieParam = "";
                        foreach (MySqlParameter param in command.Parameters) wszystkieParam += param.ParameterName + " " + param.Value + "\n";
                        Blad( ex.Message + " " + sql + " " + command.Parameters,ex);
                        // Outside a shared transaction, the own transaction is rolled back and 0
                        // is returned. Inside one, the exception is rethrown and lands in the
                        // outer catch of this method.
                        if (!_transactionActive)
                        {
                            transaction.Rollback();
                            return 0;
                        }
                        else
                        {
                            // Rzucamy wyjątek, jeśli mamy aktywną transakcję
                            throw;
                        }
                    }
                }
                else
                {

                    OleDbTransaction transaction = null;

                    if (!_transactionActive)
                    {
                        transaction = connection.BeginTransaction();
                    }


                    OleDbCommand command = new OleDbCommand();
                    try
                    {

                        command.Connection = connection;
                        // The Access path mirrors the MySQL one. OleDb parameters are positional,
                        // so their order, not their names, matches them to the ? marks.
                        command.Transaction = (_transactionActive ? _oleDbTransaction : transaction);
                        sql = "";
                        if (warunek == "")
                            sql = "INSERT INTO " + nazwaTabeli + " (";
                        else
                            sql = "UPDATE " + nazwaTabeli + " SET ";

                        for (int i = 0; i < iloscPol; i++)
                        {
                            if (warunek == "")
                            {
                                sql += (string)kolumnyIDane[i, 0];

                                if (i < iloscPol - 1)
                                    sql += ", ";

                            }
                            else
                            {
                                sql += (string)kolumnyIDane[i, 0] + " = ? ";
                                if (i < iloscPol - 1)
                                    sql += ", ";
                            }
                        }

                        if (warunek == "")
                        {
                            sql += ") VALUES (";
                            for (int i = 0; i < iloscPol; i++)
                            {
                                sql += "?";

                                if (i < iloscPol - 1)
                                    sql += ", ";

                            }
                            sql += ")";
                        }
                        else
                            sql = sql + " WHERE " + warunek;

                        command.CommandText = sql;

                        for (int i = 0; i < iloscPol; i++)
                        {
                            object i1 = (kolumnyIDane[i, 1] != null ? kolumnyIDane[i, 1] : DBNull.Value);
                            command.Parameters.Add(new OleDbParameter((string)kolumnyIDane[i, 0], i1));
                        }

                        object obj = command.ExecuteScalar();

                        if (!_transactionActive)
                        {
                            transaction.Commit();
                        }

                        // Only an insert creates an autonumber, so for an update j stays 0.
                        if (warunek == "")
                        {
                            command.CommandText = "SELECT @@identity";
                            // This runs after Commit on the same connection, which keeps
                            // @@identity for its last insert.
                            j = (int)command.ExecuteScalar();
                        }

                    }

                    catch (OleDbException ex)
                    {
                        // Only OleDbException is handled here. Any other exception type goes to
                        // the outer catch.
                        String wszystkieParam = "";
                        foreach (OleDbParameter param in command.Parameters) wszystkieParam += param.ParameterName + " " + param.Value + "\n";
                        // The logged message lists each parameter name and value on its own line
                        // after the SQL.
                        Blad(ex.Message + " " + sql + " \n " + wszystkieParam, ex);

                        if (!_transactionActive)
                        {
                            transaction.Rollback();
                            return 0;
                        }
                        else
                        {
                            // Rzucamy wyjątek, jeśli mamy aktywną transakcję
                            throw;
                        }
                    }
                }

                // The id is narrowed from long to int before it is returned.
                try { return (int)j; }
                catch (Exception)
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // After this dialog the process ends, whichever button is pressed.
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts.")
                {
                    System.Windows.Forms.MessageBox.Show("Nie można się połączyć z żadnym z podanych hostów MySQL. Program Zostanie zamknięty.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                    Environment.Exit(1);
                }
                else
                {
                    Blad(ex);
                }

                return 0;
            }
        }


        public int wykonajSQLinsert(string sql)
        {
            open();


            long  i;
            try
            {


                if (mDanePodstawowe.MySql == 1)
                {
                    if (_transactionActive)
                    {
                        MySqlCommand komenda = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql, _mySqlTransaction);
                    }
                    else
                    {
                        MySqlCommand komenda = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql);
                    }
                    MySqlCommand komenda1 = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql);
                    komenda1.ExecuteNonQuery();
                    i = komenda1.InsertId;



                }
                else
                {

                    // Inside a shared transaction, the insert and the identity query run on it
                    // directly, without the retry loop of transakcjaInsert.
                    if (_transactionActive)
                    {
                        DbCommand komenda = new OleDbCommand(sql, connection, _oleDbTransaction);
                        komenda.ExecuteNonQuery();

                        komenda.CommandText = "SELECT @@identity";
                        i = (int)komenda.ExecuteScalar();

                    }
                    else
                        i = transakcjaInsert(sql, 0);


                }
            }
            catch (Exception ex)
            {
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts.")
                {
                    if (System.Windows.Forms.MessageBox.Show("Nie można się połączyć z żadnym z podanych hostów MySQL.", mDanePodstawowe.NazwaProgramu,
 MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                    {
                        return wykonajSQLinsert(sql);
                    }
                    else { Environment.Exit(1); }
                }
                else
                    Blad(ex.Message.ToString() + " " + sql, ex);
                return 0;
            }
            // The id is narrowed from long to int before it is returned.
            try { return (int)i; }
            catch (Exception ex)
            {
                Blad(ex.Message.ToString() + " " + sql, ex);
                return 0;
            }
        }


        /// <summary>
        /// The string is rebuilt on each read from the stored fields. It turns on Unicode and
        /// compression and sets a 300-second connection timeout. It carries the password in plain
        /// text, and MysqlBackup builds a new connection from it.
        /// </summary>
        public string ConnectionStringMySql => "Host=" + m_server
        + ";user id="
        + m_user
        + ";database="
        + m_nazwaBazy
        + ";port="
        + m_port
        + ";PWD="
        + m_pass
        + ";Unicode=true"
        + ";Connection Timeout=300;"
    + "Compress=true;"
    + "License Key=YOUR_DEVART_LICENSE_KEY;";


        /// <summary>
        /// The WPF window of the MySQL settings, kept apart from OpenDB so that opening the
        /// database does not need WPF (Mono has none).
        /// </summary>
        private static void OknoParametrowSql()
        {
                            // WindowInteropHelper gives the WPF window a handle, so the main MDI
                            // form can be set as its owner and the modal dialog stays in front of
                            // it.
                            fParamertySqlWPF okno = new fParamertySqlWPF();
                            WindowInteropHelper helper = new WindowInteropHelper(okno);//to daje się oknu wpf handle
                            helper.Owner = mDanePodstawowe._MDI.Handle;


                            // Lets keyboard input reach the WPF window while it runs inside the
                            // Windows Forms message loop.
                            ElementHost.EnableModelessKeyboardInterop(okno);
                            okno.ShowDialog();
        }

        /// <summary>
        /// tworzy polaczenie wynik -1 brak bazy = 0 jest baza =1 
        /// </summary>
        /// <returns></returns>
        public int OpenDB(int MS = 0)
        {
            // Creates or reopens the connection for the current backend. In MySQL mode with MS 0
            // it opens connection_sql. It returns 0 when table wer lacks column id or the check
            // fails, and -1 when the column exists. On a connection error it logs; Retry calls
            // OpenDB again and returns -1, and Cancel shows the settings window and ends the
            // process. For Access it returns 0 when the file is missing, and otherwise opens the
            // file and returns -1. Other errors return 0, except an unrecognised file format.
            try
            {
                if (mDanePodstawowe.MySql == 1 && MS==0 )
                {
                    try
                    {
                        if (connection_sql == null || connection_sql.State != ConnectionState.Open)
                        {
                            connection_sql = new MySqlConnection(ConnectionStringMySql);
                            connection_sql.Open();
                            // The first instance to connect while none is registered becomes the
                            // global one. The column check below goes through that global
                            // instance.
                            if (mDanePodstawowe.mDB == null) mDanePodstawowe.mDB = this;
                        }
                        if (mDanePodstawowe.mDB.CzyJestPole("wer", "id") == false)
                            return 0;
                        else
                            return -1;
                    }
                    catch (Exception ex)
                    {
                        Blad(ex);
                        if (MessageBox.Show("Brak połączenia z bazą danych. Ponów połącznie. \nJeżeli nie pomoże, sprawdź łącze internetowe lub dane konfiguracyjne bazy danych.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                            OpenDB();
                        else
                        {
                            // Tworzymy nowe okno WPF



                            OknoParametrowSql();



                            Environment.Exit(1);
                            return 1;
                        }
                    }
                    return -1;

                }
                else
                {
                    // m_nazwaBazy is a file path here. File.Exists also returns false for a null
                    // or empty path, which gives 0.
                    if (!System.IO.File.Exists(m_nazwaBazy))
                        return 0;

                    if (connection == null || connection.State != ConnectionState.Open)
                    {
                        // Share Deny None lets other processes open the same file. Jet locking
                        // mode 1 selects record-level locking instead of page-level locking.
                        connection = new OleDbConnection("Provider="
                            + m_provider
                            + ";Data Source="
                            + m_nazwaBazy
                            + ";Mode=Share Deny None;Jet OLEDB:Database Locking Mode=1;");

                        connection.Open();
                        if (mDanePodstawowe.mDB == null) mDanePodstawowe.mDB = this;
                    }

                    return -1;
                }
            }
            catch (Exception ex) {

                // The error is matched by its message text in English or in Polish. The answer
                // decides only whether KompaktMDB runs; the process ends either way.
                if (ex.Message.IndexOf("Unrecognized database format") >= 0 || ex.Message.IndexOf("Nie rozpoznany format bazy danych") >= 0)//uszkodzona baza
                {
                    if (cFunkcje.OknoWiadomosciPytanie("Baza danych jest uszkodzona.\nCzy spróbować naprawić bazę?") == DialogResult.Yes)
                    {
                        // This goes through the global instance, which may be this one.
                        mDanePodstawowe.mDB.KompaktMDB();
                    }   
                    Environment.Exit(1);
                }
                Blad(ex);
                return 0;

            }
            
        }



        /// <summary>
        /// Zamyka połączenie z bazą danych MS Access
        /// </summary>
        public void CloseDB()
        {
            // Closes only the connection of the current backend, leaving the other connection, if
            // any, as it is. Errors are logged, not thrown.
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    CloseMySql();
                }
                else { CloseMDB(); };
            }
            catch (Exception ex) { Blad(ex); }
        }

        /// <summary>
        /// Closes connection_sql but keeps the object, so the next open() can reopen it without
        /// going through OpenDB.
        /// </summary>
        public void CloseMySql()
        {
            try
            {
                if (connection_sql != null)
                {
                    if (connection_sql.State == ConnectionState.Open)
                        connection_sql.Close();
                }

            }
            catch (Exception ex) { Blad(ex); }
        }

        /// <summary>
        /// Unlike CloseMySql, this disposes the connection and calls ReleaseObjectPool so pooled
        /// provider objects can be released. KompaktMDB and ConvertMdbToAccdb call CloseDB before
        /// they compact, copy or delete the file. Errors from Dispose or ReleaseObjectPool are
        /// ignored.
        /// </summary>
        public void CloseMDB()
        {
            try
            {
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();

                    try
                    {
                        connection.Dispose();
                        OleDbConnection.ReleaseObjectPool();
                    }
                    catch { }

                }
            }
            catch (Exception ex) { Blad(ex); }
        }

        /// <summary>
        /// Sprawdza czy kolumna jest w tabeli w bazie danych
        /// </summary>
        /// <param name="nazwaTabeli">Nazwa tabeli w bazie</param>
        /// <returns>Zwraca prawde lub fałsz</returns>
        public bool CzyJestPole(string nazwaTabeli, string nazwaKolumny)
        {
            // Checks whether a column exists without calling open(), so the connection object of
            // the current backend must already exist. MySQL looks the column up in
            // INFORMATION_SCHEMA.COLUMNS for schema m_nazwaBazy. Access reads the column list of
            // the table through a one-row query. Any error, such as a missing table, is logged and
            // gives false.
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    if (connection_sql.State != ConnectionState.Open)
                    {
                        connection_sql.Open();
                    }

                    // Parameters are added in the order of the ? marks: table, schema, column.
                    MySqlCommand comm1 = new MySqlCommand("SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE table_name = ? AND table_schema = ? AND column_name = ?", connection_sql);
                    comm1.Parameters.Add(new MySqlParameter("table_name", nazwaTabeli));
                    comm1.Parameters.Add(new MySqlParameter("table_schema", m_nazwaBazy));
                    comm1.Parameters.Add(new MySqlParameter("column_name", nazwaKolumny));



                    if (comm1.ExecuteScalar() != null)
                       return true;
                    else
                        return false;
                }

                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                System.Data.DataTable tabela = new System.Data.DataTable();
                // Escape doubles ], so a name like a]b becomes [a]]b]. Fill still reads the column
                // schema when the table has no rows.
                OleDbDataAdapter adapter = new OleDbDataAdapter("Select TOP 1 * from [" + Escape(nazwaTabeli) + "]", connection);
                adapter.Fill(tabela);
                if (tabela.Columns.IndexOf(nazwaKolumny) >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Blad(ex);
            }
            return false;
        }



        /// <summary>
        /// Zwraca prawdę jeżeli jest baza danych false jak nie ma bazy danych
        /// </summary>
        /// <returns></returns>
        public bool CzyJest()
        {
            // Only checks that a file exists at m_nazwaBazy.
            if (System.IO.File.Exists(m_nazwaBazy))
                return true;
            else
                return false;
        }

        /// <summary>
        /// These return the live connection objects. Callers share them with this instance, so
        /// closing or disposing one affects every later call here.
        /// </summary>
        public OleDbConnection podajPolacznieMdb() => connection;
        public MySqlConnection podajPolaczenieMySql() => connection_sql;


        /// <summary>
        /// Wczytuje dataset
        /// </summary>
        /// <param name="sql">Zapytanie sql</param>
        /// <returns>Dane w datasecie</returns>
        public DataSet rs_dataset(string sql)
        {
            // Fills a DataSet with one table named Customers from the query. On failure the error
            // is logged and the DataSet is returned as it stands, possibly empty. rs_sql or rs
            // builds the adapter without attaching the shared transaction.
            DataSet dataTabel = new DataSet();
            try
            {
                open();
                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter dataAdapter = new MySqlDataAdapter();
                    dataAdapter = rs_sql(sql);

                    dataAdapter.Fill(dataTabel, "Customers");
                }
                else
                {

                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
                    dataAdapter = rs(sql);

                    dataAdapter.Fill(dataTabel, "Customers");
                }
                return dataTabel;
            }
            catch (Exception ex)
            {
                Blad(ex.Message + " " + sql, ex);
                return dataTabel;
            }
        }


        public DataTable rs_datatabel(string sql, int MS=0)
        {

            // Returns the query result as a DataTable, which is empty on failure. With a shared
            // transaction, the command is attached to it; otherwise the adapter comes from rs_sql
            // or rs. A nonzero MS takes the Access branch. A lost MySQL connection offers a retry
            // that repeats the whole call, and Cancel ends the process.
            DataTable dataTabel = new DataTable();

            try
            {
                open(MS);
                if (mDanePodstawowe.MySql == 1 && MS==0)
                {
                    if(_transactionActive)
                    {
                        using var cmd = new MySqlCommand(sql.Replace(@"\", @"\\"), connection_sql, _mySqlTransaction);
                        MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                        adapter.Fill(dataTabel);
                    }
                    else
                    {
                        MySqlDataAdapter dataAdapter = new MySqlDataAdapter();
                        dataAdapter = rs_sql(sql);
                        dataAdapter.Fill(dataTabel);
                    }
                }
                else
                {

                    if (_transactionActive)
                    {
                        using var cmd = new OleDbCommand(sql, connection, _oleDbTransaction);
                        OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                        adapter.Fill(dataTabel);
                    }
                    else
                    {

                        OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
                        dataAdapter = rs(sql,MS);
                        dataAdapter.Fill(dataTabel);
                    }
                }

            }
            catch (Exception ex)
            {


                if (ex.Message == "Lost connection to MySQL server during query")
                {
                    if (System.Windows.Forms.MessageBox.Show("Brak połączenia z bazą danych.", mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error)
            == DialogResult.Retry)
                    {
                        dataTabel = rs_datatabel(sql, MS);
                    }
                    else { Environment.Exit(1); }
                }
                else
                {
                    // This one message leaves the table empty without being logged.
                    if (ex.Message != "Fill: właściwość SelectCommand.Connection nie została zainicjowana.")
                        Blad(ex.Message + " " + sql, ex);
                }
            }
            return dataTabel;
        }

        /// <summary>
        /// Zwraca dane z zapytania w postaci data adaptera
        /// </summary>
        /// <param name="sql">Zapytanie sql</param>
        /// <returns>Data adaptera</returns>
        public MySqlDataAdapter rs_sql(string sql)
        {
            // Returns an adapter for the query on connection_sql after open(), or null after a
            // logged error. The two connection messages get a retry dialog that repeats the call,
            // and Cancel ends the process. The query itself runs only when the caller fills the
            // adapter.
            try
            {
                open();
                return new MySqlDataAdapter(sql.Replace(@"\", @"\\"), connection_sql);
            }
            catch (Exception ex)
            {
                if (ex.Message == "Unable to connect to any of the specified MySQL hosts." || ex.Message == "Lost connection to MySQL server during query")
                {
                    if (System.Windows.Forms.MessageBox.Show(ex.Message, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error)
            == DialogResult.Retry)
                    {
                        return rs_sql(sql);
                    }
                    else
                    {
                        Environment.Exit(1); return null;
                    }
                }
                else
                    Blad(ex.Message + " " + sql, ex);
                return null;
            }
        }


        /// <summary>
        /// Zwraca dane z zapytania w postaci Data Adaptera
        /// </summary>
        /// <param name="sql">Zapytanie sql</param>
        /// <returns>Data adaptera</returns>
        public OleDbDataAdapter rs(string sql, int MS=0)
        {
            // Access counterpart of rs_sql, without the retry dialog. It returns an adapter over a
            // new command on the Access connection, or null after logging. The command is not
            // attached to any transaction.
            try
            {
                open(MS);
                return new OleDbDataAdapter(new OleDbCommand(sql, connection));
            }
            catch (Exception ex)
            {
                Blad(ex.Message + " " + sql, ex);
                return null;
            }
        }

        /// <summary>
        /// Tworzy komendę do zapisu danych
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="sql"></param>
        public void openRs(out OleDbCommand rs, string sql)
        {
            // Hands back an unexecuted command on the Access connection through the out parameter,
            // or null after a logged error.
            try
            {
  
                open();
                rs = new OleDbCommand(sql, connection);
            }
            catch (Exception ex)
            { Blad(ex); rs = null; }
        }





        /// <summary>
        /// Nawiązuje połączenie z bazą danych
        /// </summary>
        /// <param name="nazwaBazy">Nazwa bazy danych</param>
        /// <param name="user">Nazwa użytkownika</param>
        /// <param name="pass">Hasło</param>
        public cDB(string nazwaBazy, string user, string pass, string serwer, string port)
        {
            // With no database name given, the name is taken from the user name with each admin
            // replaced by baza, so user admin7 gives baza7. The provider defaults to the ACE OLE
            // DB 12.0 driver for Access files.
            m_nazwaBazy = string.IsNullOrEmpty(nazwaBazy) ? user.Replace("admin", "baza") : nazwaBazy;
            m_user = user;
            m_pass = pass;
            m_port = port;
            m_server = serwer;
            m_provider = "Microsoft.ACE.OLEDB.12.0";
        }
        /// <summary>
        /// Server and port stay null. String concatenation turns them into empty text in
        /// ConnectionStringMySql.
        /// </summary>
        public cDB(string nazwaBazy, string user, string pass)
        {
            m_nazwaBazy = nazwaBazy;
            m_user = user;
            m_pass = pass;
            m_provider = "Microsoft.ACE.OLEDB.12.0";
        }

        /// <summary>
        /// The finalizer runs on the garbage collector's finalizer thread, and any error is logged
        /// instead of thrown.
        /// </summary>
        ~cDB()
        {
            try
            {

                if (mDanePodstawowe.MySql == 1)
                {
                    if (connection_sql != null)
                    {
                        if (connection_sql.State != ConnectionState.Open)
                            connection_sql.Close();
                    }

                }
                else
                {
                    if (connection != null)
                    {
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Close();
                            connection.Dispose();
                            OleDbConnection.ReleaseObjectPool();
                        }
                    }
                }
            }
            catch (Exception ex) { Blad(ex); }
        }



        /// <summary>
        /// Reads one field of the first matching row as text. It returns null when no row matches
        /// or an error is logged, and an empty string for a DBNull field. Pole, Tabela, Warunek and
        /// Orderby are pasted in as raw text, so Warunek must bring its own WHERE and Orderby its
        /// own ORDER BY. The field is aliased t; MySQL adds limit 1 and Access uses top 1.
        /// </summary>
        public object Value(string Pole, string Tabela, string Warunek, string Orderby)
        {
            try
            {
                DataSet dataSet = new DataSet();
                open();
                if (mDanePodstawowe.MySql == 1)
                {
                    MySqlDataAdapter dataAdapter = new MySqlDataAdapter(new MySqlCommand(("select " + Pole + " as t from " + Tabela + " " + Warunek + " " + Orderby +
                        "  limit 1 ").Replace(@"\", @"\\"), connection_sql));

                    dataAdapter.Fill(dataSet, "tabela");
                }
                else
                {
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(new OleDbCommand("select top 1  " + Pole + " as t from " + Tabela + " " + Warunek + " " + Orderby, connection));
                    dataAdapter.Fill(dataSet, "tabela");
                }
                if (dataSet.Tables["tabela"].Rows.Count > 0)
                    return dataSet.Tables["tabela"].Rows[0]["t"].ToString();
                else
                    return null;

            }
            catch (Exception ex) { Blad(ex); return null; }

        }

        /// <summary>
        /// Tworzy zrzut bazy mysql
        /// </summary>
        public void MysqlBackup()
        {
            // Does nothing in Access mode. It creates the archive folder and proposes a .dmp file
            // name made of a prefix and the current time to the second. It then passes a new
            // connection, built from the global instance's settings, together with the dialog to
            // fArchiwumWPF.MysqlBackup.
            if (mDanePodstawowe.MySql == 1)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = "dmp|*.dmp",
                    FileName = mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/" + (mDanePodstawowe.MF == 0 ? "zaldevel" : mDanePodstawowe.MF == 2 ? "fakturypro" : "fakturka") + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".dmp"
                };

                var path = mDanePodstawowe.SciezkaDoPlikow() + "/archiwum";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                

                fArchiwumWPF.MysqlBackup(new MySqlConnection(mDanePodstawowe.mDB.ConnectionStringMySql), saveFileDialog);
            }
            
        }

        /// <summary>
        /// Tworzy kompaktowanie bazy MDB
        /// </summary>
        public void KompaktMDB()
        {
            // Works only in Access mode. It closes the connection, archives a copy, and runs
            // jetcomp.exe from the program folder to write a compacted copy whose name has _new
            // before .mdb. It then copies that copy over the original, deletes it and reopens.
            // Errors from the compaction step are swallowed, so if nothing was written the
            // original stays in place. Any other error just reopens the database.
            if (mDanePodstawowe.MySql == 0)
            {
                try
                {
                    CloseDB();

                    // The archive copy is taken before compaction, so a failed compaction still
                    // leaves a copy of the untouched file.
                    KopiowanieBazyDoArchiwum();

                    try
                    {

                        fProgresBar progres = new fProgresBar();
                        progres.setText("Kompaktowanie bazy danych...");
                        progres.Show();
                        progres.BezProgressBar();

                        // Wykonaj kompaktowanie bazy danych
                        Process p = new Process
                        {
                            StartInfo =
                         {
                             FileName = mDanePodstawowe.SciezkaDoProgramu() + "/jetcomp.exe",
                             Arguments = $" -src:\"{m_nazwaBazy}\" -dest:\"{m_nazwaBazy.Replace(".mdb", "_new.mdb")}\"",
                             UseShellExecute = false,
                             CreateNoWindow = true,
                             RedirectStandardOutput = true
                         }
                        };
                        p.Start();
                        // Waits for the tool to exit before the files are swapped. DoEvents then
                        // processes pending window messages before the progress window closes.
                        p.WaitForExit();
                        System.Windows.Forms.Application.DoEvents();
                        progres.Close();
                    }
                    catch { }

                    //// Kopiowanie skompaktowanego pliku jako nowego pliku
                    if (File.Exists(m_nazwaBazy.Replace(".mdb", "_new.mdb")))
                        File.Copy(m_nazwaBazy.Replace(".mdb", "_new.mdb"), m_nazwaBazy, true);

                    //// Usuwanie tymczasowego pliku
                    if (File.Exists(m_nazwaBazy.Replace(".mdb", "_new.mdb")))
                        File.Delete(m_nazwaBazy.Replace(".mdb", "_new.mdb"));

                    // Reopens with the stored settings, because CloseDB disposed the Access
                    // connection.
                    OpenDB();

                }
                catch { OpenDB(); }
            }
        }

        /// <summary>
        /// Copies the database file to the archive folder under the data folder, with a timestamped
        /// name, overwriting any file of that name. If that copy fails, it copies to a folder under
        /// the common application data folder instead, without overwriting. If that also fails, the
        /// error is logged and rethrown to KompaktMDB or ConvertMdbToAccdb.
        /// </summary>
        void KopiowanieBazyDoArchiwum()
        {
            //// Kopiowanie bazy danych do folderu archiwum
            var nazwa = (mDanePodstawowe.MF == 0 ? "zaldevel" : mDanePodstawowe.MF == 2 ? "fakturypro" : "fakturka") + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdb";
            var nowySciezka = mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/" + nazwa;

            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum")) Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");

            try
            {
                File.Copy(m_nazwaBazy, nowySciezka, true);
            }
            catch (Exception ex)
            {
                    // Alternatywna ścieżka do zapisu

                    var alternativePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        (mDanePodstawowe.MF == 0 ? "ZaldeVel" : mDanePodstawowe.MF == 2 ? "FakturyPro" : "MegaFakturka")+
                        "Archiwum");

                    if (!Directory.Exists(alternativePath)) Directory.CreateDirectory(alternativePath);
                    
                        // nazwa holds no folder part, so Path.GetFileName returns it unchanged.
                        var destinationFile = Path.Combine(alternativePath, Path.GetFileName(nazwa));
                        try
                        {
                            // Kopiowanie bazy danych do alternatywnej ścieżki
                            File.Copy(m_nazwaBazy, destinationFile);

                        }
                        catch(Exception ex2) { Blad(ex2); throw; }

            }
        }


        /// <summary>
        /// Sprawdza czy baza jest .mdb czy .accdb
        /// Musi być użyta przed pierwszym select do bazy bo odczyt pustych rekordów może być błędny
        /// </summary>
        /// <returns></returns>
        public AccessFileType Detect()
        {
            // Reads the first 32 bytes of the file and looks for the Jet or ACE signature text.
            // The file is opened sharing read, write and delete, so this works while the database
            // is open. MySQL mode, fewer than 20 bytes read, or no signature give Unknown. A file
            // that cannot be opened gives Accdb.
            if (mDanePodstawowe.MySql == 0)
            {
                try
                {
                    byte[] header = new byte[32];           // więcej niż potrzeba
                    using (FileStream fs = new FileStream(m_nazwaBazy,
                                         FileMode.Open, FileAccess.Read,
                                         FileShare.Read | FileShare.Write | FileShare.Delete))
                    {
                        if (fs.Read(header, 0, header.Length) < 20)
                            return AccessFileType.Unknown;          // plik zbyt mały

                        // Contains finds the signature text wherever it sits within the 32 decoded
                        // bytes.
                        string txt = Encoding.ASCII.GetString(header);  // „Standard Jet DB” albo „Standard ACE DB”
                        if (txt.Contains("Standard Jet DB")) return AccessFileType.Mdb;
                        if (txt.Contains("Standard ACE DB")) return AccessFileType.Accdb;
                    }
                }
                catch
                {
                    return AccessFileType.Accdb;
                } // plik zablokowany / żaden dostęp
            }

            return AccessFileType.Unknown;
        }

        /// <summary>
        /// Konwersja bazy .mdb do .accdb
        /// </summary>
        internal void ConvertMdbToAccdb()
        {
            // Works only in Access mode. It archives the current file and creates an empty
            // database through the ADOX.Catalog COM object. It copies each table with SELECT INTO,
            // run on the open source connection, then recreates primary keys and indexes, because
            // SELECT INTO copies columns and rows but not keys or indexes. Finally it closes both
            // databases, puts the new file under the original path and reopens. The original is
            // deleted only after all these steps got through. Any error reopens the database and
            // is logged.
            if (mDanePodstawowe.MySql == 0)
            {
                try
                {
              
                    KopiowanieBazyDoArchiwum();

                    var sciezkaZapisu = mDanePodstawowe.SciezkaDoPlikow() + (mDanePodstawowe.MF == 0 ? "zaldevel" : mDanePodstawowe.MF == 2 ? "fakturypro" : "fakturka") + ".accdb";
                    if (File.Exists(sciezkaZapisu)) File.Delete(sciezkaZapisu);

                    // Late binding through dynamic means no COM reference is needed. Create with
                    // the provider string writes an empty database file in that provider's format.
                    dynamic cat = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Catalog"));
                    var conStr = "Provider=" + m_provider + ";Data Source=" + sciezkaZapisu;

                    try
                    {
                        try
                        {
                            cat.Create(conStr);
                            // Errors from Create are ignored, so a failed create shows up when
                            // connectionDst opens below. The finally block releases the COM object
                            // either way.
                            cat.ActiveConnection = null;   // zamykamy
                        }
                        catch (Exception) { }
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cat);
                        cat = null;
                    }

                    Thread.Sleep(1000);

                    OleDbConnection connectionDst = new OleDbConnection("Provider=" + m_provider + ";Data Source=" + sciezkaZapisu);
                    connectionDst.Open();

                    // The schema is read from the source connection, which must already be open.
                    // Its rows include views and system tables, which the TABLE_TYPE check below
                    // filters out.
                    DataTable tables = connection.GetSchema("Tables");

                    // Create queries for copying all tables (include table name with database path)
                    foreach (DataRow row in tables.Rows)

                    {
                        string tableName = row["TABLE_NAME"].ToString();
                        if (row["TABLE_TYPE"].ToString() != "TABLE") continue;

                        // Wykonaj proste zapisy do tabeli
                        String str2 = String.Format("SELECT * INTO [{0}] IN '' [MS Access;DATABASE={1}] FROM [{0}]",
                                                    tableName, sciezkaZapisu);
                        // The IN '' [MS Access;DATABASE=...] clause names the target file, so the
                        // source connection writes straight into the new database. Table Klienci
                        // gives SELECT * INTO [Klienci] IN '' [MS Access;DATABASE=path] FROM
                        // [Klienci].
                        var cmd = new OleDbCommand(str2, connection);
                        cmd.ExecuteNonQuery();
                    }

                    // klucze podstawowe
                    foreach (DataRow tRow in tables.Rows)
                    {
                        string tableName  = tRow["TABLE_NAME"].ToString();
                        bool   isSystem   = tableName.StartsWith("MSys", StringComparison.OrdinalIgnoreCase);
                        bool   isTable    = tRow["TABLE_TYPE"].ToString() == "TABLE";

                        // Only user tables that are not MSys system tables get a key.
                        if (!isTable || isSystem) continue;

                        using (DataTable pkDt = connection.GetOleDbSchemaTable(
                                 OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName }))
                        {
                            if (pkDt == null || pkDt.Rows.Count == 0) continue;

                            // Key columns are ordered by ORDINAL_POSITION when the schema has it;
                            // otherwise they all get 0 and keep schema order, since OrderBy is
                            // stable. id at position 1 and nazwa at position 2 with PK_NAME
                            // PrimaryKey give ALTER TABLE [Klienci] ADD CONSTRAINT [PrimaryKey]
                            // PRIMARY KEY ([id], [nazwa]).
                            var cols = pkDt.AsEnumerable()
                                           .Select(r => new {
                                               Ord = pkDt.Columns.Contains("ORDINAL_POSITION")
                                                     && r["ORDINAL_POSITION"] != DBNull.Value
                                                         ? Convert.ToInt32(r["ORDINAL_POSITION"]) : 0,
                                               Col = r["COLUMN_NAME"].ToString()
                                           })
                                           .OrderBy(x => x.Ord)
                                           .Select(x => $"[{Escape(x.Col)}]");

                            // Without a PK_NAME value, the constraint is named PK_ plus the
                            // sanitized table name.
                            string pkName = (pkDt.Columns.Contains("PK_NAME")
                                             && pkDt.Rows[0]["PK_NAME"] != DBNull.Value)
                                             ? Sanitize(pkDt.Rows[0]["PK_NAME"].ToString())
                                             : $"PK_{Sanitize(tableName)}";

                            string sql =
                                $"ALTER TABLE [{Escape(tableName)}] " +
                                $"ADD CONSTRAINT [{pkName}] PRIMARY KEY ({string.Join(", ", cols)})";

                            // An error, such as a key that already exists, is swallowed by TryExec
                            // and the conversion goes on.
                            TryExec(connectionDst, sql);
                        }
                    }



                    // The schema has one row per index column, and a null restriction reads the
                    // indexes of all tables.
                    using (DataTable idxDt = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Indexes, null))
                    {
                        if (idxDt != null)
                        {
                            var rows = idxDt.AsEnumerable()
                                .Where(r =>
                                {
                                    string t = r["TABLE_NAME"]?.ToString() ?? "";
                                    string c = r["COLUMN_NAME"]?.ToString() ?? "";
                                    string n = r["INDEX_NAME"]?.ToString() ?? "";
                                    return !string.IsNullOrWhiteSpace(t) &&                     // tabela istnieje
                                           !t.StartsWith("MSys", StringComparison.OrdinalIgnoreCase) &&
                                           !string.IsNullOrWhiteSpace(c) &&                     // kolumna nie jest pusta
                                           !string.IsNullOrWhiteSpace(n);                       // nazwa indeksu nie jest pusta
                                })
                                .Select(r => new
                                {
                                    Table = r["TABLE_NAME"].ToString(),
                                    IndexName = r["INDEX_NAME"].ToString(),
                                    ColumnName = r["COLUMN_NAME"].ToString(),
                                    Unique = idxDt.Columns.Contains("UNIQUE")
                                         && r["UNIQUE"] is bool b && b,
                                    Primary = idxDt.Columns.Contains("PRIMARY_KEY")
                                         && r["PRIMARY_KEY"] is bool p && p,
                                    Ord = idxDt.Columns.Contains("ORDINAL_POSITION")
                                         && r["ORDINAL_POSITION"] != DBNull.Value
                                               ? Convert.ToInt32(r["ORDINAL_POSITION"]) : 0
                                })
                                .ToList();

                            // Grouping ignores case, so IX_a and ix_A count as one index, and its
                            // columns are ordered by ORDINAL_POSITION. A unique index named IX
                            // Nazwa on nazwa gives CREATE UNIQUE INDEX [IX_Nazwa] ON [Klienci]
                            // ([nazwa]).
                            foreach (var tGrp in rows.GroupBy(x => x.Table, StringComparer.OrdinalIgnoreCase))
                            {
                                foreach (var idxGrp in tGrp.GroupBy(x => x.IndexName, StringComparer.OrdinalIgnoreCase))
                                {
                                    if (idxGrp.Any(x => x.Primary)) continue;          // PK obsłużony wcześniej

                                    string tableName = tGrp.Key;
                                    string indexName = Sanitize(idxGrp.Key);
                                    // A single row marked unique makes the whole index unique.
                                    bool isUnique = idxGrp.Any(x => x.Unique);

                                    var cols = idxGrp.OrderBy(x => x.Ord)
                                                     .Select(x => $"[{Escape(x.ColumnName)}]");

                                    string sql =
                                        $"CREATE {(isUnique ? "UNIQUE " : "")}INDEX [{indexName}] " +
                                        $"ON [{Escape(tableName)}] ({string.Join(", ", cols)})";

                                    TryExec(connectionDst, sql);
                                }
                            }
                        }
                    }





                    // zamknij bazę docelową po zakończeniu konwersji
                    connectionDst.Close();
                    connectionDst = null;  // Upewnij się, że wskaźnik jest wyczyszczony

                    // CloseDB disposes the source connection before its file is deleted below.
                    CloseDB();

                    // After the delete, copy and temporary delete, the converted database sits
                    // under the original path and name, whatever its extension.
                    if (File.Exists(m_nazwaBazy))
                        File.Delete(m_nazwaBazy);

                    if (File.Exists(sciezkaZapisu)) //podmienia bazy danych na nową zkonwertowaną
                        File.Copy(sciezkaZapisu, m_nazwaBazy, true);

                    if (File.Exists(sciezkaZapisu)) File.Delete(sciezkaZapisu);

                    // Reopens the same path, which now holds the converted file.
                    OpenDB();
                }
                catch (Exception ex)
                {
                    OpenDB();
                    Blad(ex);
                }
            }
        }

        // Escape wielowyrazowych nazw: [ ], ] … 
        static string Escape(string name) => (name ?? "").Replace("]", "]]");
        /// <summary>
        /// Turns a name into an identifier for a constraint or index. Each run of non-word
        /// characters becomes one underscore, a leading digit gets an underscore in front, and the
        /// result is cut to 64 characters; an empty or blank name gives OBJ. \w also keeps
        /// non-ASCII letters. For example, 12 Index-Name becomes 12_Index_Name, then
        /// _12_Index_Name.
        /// </summary>
        static string Sanitize(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return "OBJ";
            string n = Regex.Replace(name, @"[^\w]+", "_");
            if (char.IsDigit(n[0])) n = "_" + n;      // nie może zaczynać się cyfrą
            return n.Length > 64 ? n.Substring(0, 64) : n;       // Access obcina <= 64 zn.
        }

        // Bezpieczny ExecuteNonQuery, ignorujący duplikaty/istniejący obiekt
        static void TryExec(OleDbConnection conn, string sql)
        {
            // Runs the statement on the given connection. Every OleDbException is swallowed,
            // whatever its cause, while other exception types still propagate to the catch in
            // ConvertMdbToAccdb.
            using var cmd = new OleDbCommand(sql, conn);
            try { cmd.ExecuteNonQuery(); }
            catch (OleDbException) { /* indeksy już istnieją – pomijamy */ }
        }
    }
}
