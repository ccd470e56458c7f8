/*
 * Creates and updates the database schema on one of two engines, chosen on every call by
 * mDanePodstawowe.MySql: 1 sends MySQL statements, and any other value works on an Access file
 * through OLE DB. Baza makes sure the database exists, and Tabela makes sure a table with an id
 * key exists. Kolumna builds on Tabela to add a column or re-declare an existing one, mapping
 * TypZnaku to each engine's type names. Indeks, UsunIndeks and UsunKolumne check metadata before
 * they create or drop anything. All SQL goes through the shared mDanePodstawowe.mDB, with table,
 * column and index names spliced into the text as given.
 */
using ZaldeVel.Properties;
using System;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Data;
using Devart.Data.MySql;

namespace ZaldeVel
{
    internal class cCreateDB : IDisposable
    {

        /// <summary>
        /// Column kinds that Kolumna maps to engine types. For example, waluta becomes
        /// decimal(16,6) on both engines, taknie becomes int(1) on MySQL and bit on Access, and
        /// automatyczny becomes an auto-increment int or autonumber.
        /// </summary>
        public enum TypZnaku
        {
            calkowity,
            znak,
            varchar,
            data,
            czas,
            memo,
            waluta,
            bajt,
            taknie,
            zmiennoporzcinkowa,
            automatyczny
        }

        /// <summary>
        /// Path of the Access file; Baza uses it both as the ACE Data Source and as the target when
        /// it writes the embedded copy.
        /// </summary>
        private string m_nazwaBazy;

        private string m_user;
        private string m_pass;
        private string m_provider;

        public void Dispose()
        {
        }

        /// <summary>
        /// Copies the connection settings from mDanePodstawowe.mDB once, so a later change there is
        /// not seen by this instance.
        /// </summary>
        internal cCreateDB()
        {
                m_nazwaBazy = mDanePodstawowe.mDB.NazwaBazy;
                m_user =mDanePodstawowe.mDB.User;
                m_pass = mDanePodstawowe.mDB.Pass;
                m_provider = mDanePodstawowe.mDB.provider;
        }

        /// <summary>
        /// Returns true when the database is already there; for MySQL this is after OpenDB(0) and
        /// is always true. For Access it returns false whenever CzyJest reports no database,
        /// whether or not the creation below succeeded, so false means a fresh database was just
        /// made or attempted.
        /// </summary>
        public bool Baza()
        {
            if (mDanePodstawowe.MySql == 1)
            {
                mDanePodstawowe.mDB.OpenDB(0);
                return true;
            }
            else
            {
                if (!mDanePodstawowe.mDB.CzyJest())
                {
                    // ADOX Catalog is late-bound through its ProgID and used via dynamic, so the
                    // calls below resolve at run time. If the ProgID is not registered, the
                    // exception is raised here, before the try, and propagates out of Baza.
                    dynamic cat = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Catalog"));

                    // ACE 12.0 provider on m_nazwaBazy, with the file opened as shareable (Share
                    // Deny None) and row-level locking (Locking Mode=1).
                    string connString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + m_nazwaBazy + ";Mode=Share Deny None;Jet OLEDB:Database Locking Mode=1;";
                    try
                    {
                        cat.Create(connString);
                        // Detaches the catalog from the connection to the newly created file
                        // before the COM object is released in finally.
                        cat.ActiveConnection = null;
                    }
                    catch
                    {
                        // Fallback when the catalog cannot create the file: the database bytes
                        // embedded as Resources.zaldevel are written to m_nazwaBazy, replacing any
                        // file there. A failure here is swallowed, so Baza still returns false.
                        try
                        {
                            using (var stream = new MemoryStream(Resources.zaldevel))
                            using (var fileStream = new FileStream(m_nazwaBazy, FileMode.Create, FileAccess.Write))
                            {
                                stream.WriteTo(fileStream);
                                fileStream.Close();
                            }
                        }
                        catch { }
                    }
                    finally
                    {
                        // Runs on both the success and the failure path, so the COM catalog
                        // reference is released even when Create threw.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cat);
                        cat = null;

                    }
                    // Blocks the calling thread for two seconds before reporting the new database.
                    Thread.Sleep(2000);


                    return false;
                }
                else
                {
                  
                    return true;
                }
            }
        }

        /// <summary>
        /// Ensures table nazwa exists with an auto-increment integer primary key id. An existing
        /// table is left untouched, and any failure goes to mDB.Blad instead of being thrown.
        /// </summary>
        public void Tabela(string nazwa)
        {
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    // IF NOT EXISTS makes this call repeatable; the table uses InnoDB with utf8 as
                    // the default charset.
                    string sql = $"create table IF NOT EXISTS  {nazwa} " +
                                        $" (id int NOT NULL AUTO_INCREMENT, PRIMARY KEY (`id`)) " +
                                        $" ENGINE=InnoDB  DEFAULT CHARSET=utf8";
                    mDanePodstawowe.mDB.querySql(sql);
                }
                else
                {

                    // The restriction order is catalog, schema, table name, table type, so this
                    // lists only user tables named nazwa; no row means the table must still be
                    // created.
                    if (mDanePodstawowe.mDB.podajPolacznieMdb().GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, nazwa, "TABLE" }).Rows.Count < 1)
                    {
                        string sql = $"create table {nazwa} (id INT IDENTITY (1,1) PRIMARY KEY)";
                        mDanePodstawowe.mDB.querySql(sql);

                    }
                }
            }
            catch (Exception ex)
            {

                mDanePodstawowe.mDB.Blad(ex);
            }
        }

        /// <summary>
        /// Creates index nazwaIndeksu on nazwaTabeli over Kolumny, a column list inserted verbatim
        /// such as "a, b", unless an index of that name already exists on the table. Unlike the
        /// other methods, any exception here is discarded without calling Blad.
        /// </summary>
        public void Indeks(string nazwaTabeli, string nazwaIndeksu, string Kolumny)
        {
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    // Devart named parameters with a ':' prefix. The query yields 1 per matching
                    // index row, so ExecuteScalar returns null exactly when no such index exists
                    // in the current schema.
                    string sql = $"SELECT 1 FROM INFORMATION_SCHEMA.STATISTICS " +
                                 $" WHERE table_name = :nazwaTabeli " +
                                 $" AND index_name = :nazwaIndeksu AND table_schema = DATABASE()";
                    MySqlCommand command = new(sql, mDanePodstawowe.mDB.podajPolaczenieMySql());
                    command.Parameters.AddWithValue("nazwaTabeli", nazwaTabeli);
                    command.Parameters.AddWithValue("nazwaIndeksu", nazwaIndeksu);

                    if (command.ExecuteScalar()== null)
                    {
                        sql = $"CREATE INDEX  {nazwaIndeksu} ON {nazwaTabeli} ({Kolumny}) ";
                        mDanePodstawowe.mDB.querySql(sql);
                    }
                }
                else
                {
                    // For Access, every index row of every table is read and matched by exact,
                    // case-sensitive comparison of table and index names.
                    DataTable indexes = mDanePodstawowe.mDB.podajPolacznieMdb().GetSchema("Indexes");

                    bool czyIndex = false;
                    foreach (DataRow row in indexes.Rows)
                    {
                        if (row["TABLE_NAME"].ToString() == nazwaTabeli && row["INDEX_NAME"].ToString() == nazwaIndeksu)
                        {
                            czyIndex = true;
                            break;
                        }
                    }

                    if (czyIndex == false)
                    {
                        string sql = $"CREATE INDEX {nazwaIndeksu} ON {nazwaTabeli} ({Kolumny}) ";
                        mDanePodstawowe.mDB.querySql(sql);
                    }


                }
            }
            catch
            {

            }
           
        }
        /// <summary>
        /// Calls Tabela first so the table exists, then adds nazwaKolumny or, if it is already
        /// there, re-declares it with the requested type; repeated calls therefore keep converging
        /// on the given definition. Only znak and varchar read rozmiar. Example: on MySQL, a new
        /// varchar column with rozmiar 40 gives "ALTER TABLE t add c varchar(40) NULL ;".
        /// </summary>
        public void Kolumna(string nazwaTabeli, string nazwaKolumny, TypZnaku typ, int rozmiar = 0)
        {

            Tabela(nazwaTabeli);

            string sql = null;
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    if (!mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {

                            sql = $"ALTER TABLE {nazwaTabeli}  add {nazwaKolumny} ";
                            // A typ value outside the enum matches no case and leaves the
                            // statement without a type. The query then fails and is reported
                            // through Blad.
                            switch (typ)
                            {
                                case TypZnaku.znak:
                                    sql += $" char({rozmiar}) NULL ;";
                                    break;
                                case TypZnaku.varchar:
                                    sql += $" varchar({rozmiar}) NULL ;";
                                    break;
                                case TypZnaku.data:
                                    sql += $" date NULL ;";
                                    break;
                                case TypZnaku.czas:
                                    sql += $" datetime NULL ;";
                                    break;
                                case TypZnaku.calkowity:
                                    sql += " int(11) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.memo:
                                    sql += " text NULL ;";
                                    break;
                                case TypZnaku.waluta:
                                    sql += " decimal(16,6) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.bajt:
                                    sql += " int(2) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.taknie:
                                    sql += " int(1) NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.zmiennoporzcinkowa:
                                    sql += " Double NULL DEFAULT 0;";
                                    break;
                                case TypZnaku.automatyczny:
                                    sql += $" int NOT NULL AUTO_INCREMENT ;";
                                    break;
                            }

                            mDanePodstawowe.mDB.querySql(sql);
                        }
                        catch (Exception ex)
                        {

                            mDanePodstawowe.mDB.Blad(ex);
                        }
                    }
                    else
                    {
                        // MODIFY replaces the whole column definition, so NULL, and DEFAULT 0 for
                        // the numeric kinds, are written again each time.
                        sql = $"alter table {nazwaTabeli} " +
                                    $" MODIFY {nazwaKolumny} ";

                        switch (typ)
                        {
                            case TypZnaku.znak:
                                sql += $" char({rozmiar})  NULL;";
                                break;
                            case TypZnaku.varchar:
                                sql += $" varchar({rozmiar})  NULL;";
                                break;
                            case TypZnaku.data:
                                sql += " date  NULL;";
                                break;
                            case TypZnaku.czas:
                                sql += " datetime  NULL;";
                                break;
                            case TypZnaku.calkowity:
                                sql += " int(11) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.memo:
                                sql += " text  NULL;";
                                break;
                            case TypZnaku.waluta:
                                sql += "  decimal(16,6) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.bajt:
                                sql += "  int(2) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.taknie:
                                sql += " int(1) NULL DEFAULT 0;";
                                break;
                            case TypZnaku.zmiennoporzcinkowa:
                                sql += " double NULL DEFAULT 0;";
                                break;
                            case TypZnaku.automatyczny:
                                sql += $" int NOT NULL AUTO_INCREMENT ;"; 
                                break;
                        }

                        mDanePodstawowe.mDB.querySql(sql);
                    }
                }
                else
                {
                    // Access branch: ALTER COLUMN changes an existing column and ADD COLUMN
                    // creates a missing one. Here bajt maps to byte, taknie to bit and
                    // automatyczny to autonumber.
                    if (mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {

                            sql = $"ALTER TABLE {nazwaTabeli}  " +
                                        $" ALTER COLUMN {nazwaKolumny} ";
                            switch (typ)
                            {
                                case TypZnaku.znak:
                                    sql += $" char({rozmiar}) ;";
                                    break;
                                case TypZnaku.varchar:
                                    sql += $" TEXT({rozmiar}) ;";
                                    break;

                                case TypZnaku.czas:
                                    sql += $" date ;";
                                    break;
                                case TypZnaku.data:
                                    sql += $" datetime ;";
                                    break;
                                case TypZnaku.calkowity:
                                    sql += " int ;";
                                    break;
                                case TypZnaku.memo:
                                    sql += " memo;";
                                    break;
                                case TypZnaku.waluta:
                                    sql += " decimal(16,6) ;";
                                    break;
                                case TypZnaku.bajt:
                                    sql += " byte ;";
                                    break;
                                case TypZnaku.taknie:
                                    sql += " bit ;";
                                    break;
                                case TypZnaku.zmiennoporzcinkowa:
                                    sql += " double ;";
                                    break;
                                case TypZnaku.automatyczny:
                                    sql += " autonumber   ;";
                                    break;
                            }

                            mDanePodstawowe.mDB.querySql(sql);
                        }
                        catch (Exception ex)
                        {

                            mDanePodstawowe.mDB.Blad(ex);
                        }
                    }
                    else
                    {
                        sql = $"alter table {nazwaTabeli} " +
                            $" add COLUMN {nazwaKolumny} ";
                        switch (typ)
                        {
                            case TypZnaku.znak:
                                sql += $" char({rozmiar}) ;";
                                break;
                            case TypZnaku.varchar:
                                sql += $" varchar({rozmiar}) ;";
                                break;
                            case TypZnaku.czas:
                                sql += " datetime ;";
                                break;
                            case TypZnaku.data:
                                sql += " date ;";
                                break;
                            case TypZnaku.calkowity:
                                sql += " int ;";
                                break;
                            case TypZnaku.memo:
                                sql += " memo;";
                                break;
                            case TypZnaku.waluta:
                                sql += " decimal(16,6) ;";
                                break;
                            case TypZnaku.bajt:
                                sql += " byte ;";
                                break;
                            case TypZnaku.taknie:
                                sql += " bit ;";
                                break;
                            case TypZnaku.zmiennoporzcinkowa:
                                sql += " Double ;";
                                break;
                            case TypZnaku.automatyczny:
                                sql += " autonumber  ;";
                                break;
                        }

                        mDanePodstawowe.mDB.querySql(sql);
                    }
                }

            }
            catch (Exception ex)
            {

                mDanePodstawowe.mDB.Blad(ex);
            }

        }

        /// <summary>
        /// Drops the column only when CzyJestPole finds it, so a missing column is a silent no-op.
        /// Both engines take the same DROP COLUMN statement, and errors go to Blad.
        /// </summary>
        public void UsunKolumne(string nazwaTabeli, string nazwaKolumny)
        {
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    if (mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {
                            string sql = "ALTER TABLE " + nazwaTabeli + " DROP COLUMN " + nazwaKolumny;

                            mDanePodstawowe.mDB.querySql(sql);
                        }
                        catch (Exception ex)
                        {

                            mDanePodstawowe.mDB.Blad(ex);
                        }
                    }
                }
                else
                {
                    if (mDanePodstawowe.mDB.CzyJestPole(nazwaTabeli, nazwaKolumny))
                    {
                        try
                        {
                            string sql = "ALTER TABLE " + nazwaTabeli + " DROP COLUMN " + nazwaKolumny;

                            mDanePodstawowe.mDB.querySql(sql);
                        }
                        catch (Exception ex)
                        {

                            mDanePodstawowe.mDB.Blad(ex);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                mDanePodstawowe.mDB.Blad(ex);
            }

        }

        /// <summary>
        /// Counterpart of Indeks: drops nazwaIndeksu from nazwaTabeli only if it exists, so a
        /// second call does nothing. Errors are passed to Blad rather than swallowed.
        /// </summary>
        public void UsunIndeks(string nazwaTabeli, string nazwaIndeksu)
        {
            try
            {
                if (mDanePodstawowe.MySql == 1)
                {
                    string sql = $"SELECT 1 FROM INFORMATION_SCHEMA.STATISTICS " +
                                 $" WHERE table_name = :nazwaTabeli  " +
                                 $" AND index_name = :nazwaIndeksu AND table_schema = DATABASE()";
                    MySqlCommand command = new(sql, mDanePodstawowe.mDB.podajPolaczenieMySql());
                    command.Parameters.AddWithValue("nazwaTabeli", nazwaTabeli);
                    command.Parameters.AddWithValue("nazwaIndeksu", nazwaIndeksu);

                    if (command.ExecuteScalar() != null)
                    {
                        try
                        {
                            // MySQL drops an index through ALTER TABLE, whereas the Access branch
                            // below uses DROP INDEX ... ON.
                            sql = "ALTER TABLE " + nazwaTabeli + " DROP INDEX " + nazwaIndeksu;

                            mDanePodstawowe.mDB.querySql(sql);
                        }
                        catch (Exception ex)
                        {

                            mDanePodstawowe.mDB.Blad(ex);
                        }
                    }

                }
                else
                {
                    DataTable indexes = (mDanePodstawowe.mDB.podajPolacznieMdb()).GetSchema("Indexes");

                    // An index can appear in several schema rows, one per indexed column, so break
                    // stops at the first match and DROP INDEX is issued only once.
                    foreach (DataRow row in indexes.Rows)
                    {
                        if (row["TABLE_NAME"].ToString() == nazwaTabeli && row["INDEX_NAME"].ToString() == nazwaIndeksu)
                        {
                            string sql = "DROP INDEX " + nazwaIndeksu + " ON " + nazwaTabeli;
                            mDanePodstawowe.mDB.querySql(sql);
                            break;
                        }
                    }
                }


            }
            catch (Exception ex)
            {

                mDanePodstawowe.mDB.Blad(ex);
            }

        }
    }
}
