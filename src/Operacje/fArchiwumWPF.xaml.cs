/*
 * Archives and restores the program's data from a WPF window, using one of two storage paths
 * chosen by mDanePodstawowe.MySql. When MySql is 1, the archive button dumps each table of the
 * current MySQL database into one .dmp file with MySqlDump, and restore loads such a file back
 * after mDB.MysqlBackup has run. Otherwise Zip copies the .mdb database file into an archiwum
 * subfolder and packs that copy, with a config file, into a .zip, and Unzip validates such a zip
 * and extracts it into the database directory. On this .mdb path the database is closed through
 * mDB.CloseDB before its file is touched, and it is reopened with OpenDB(0) afterwards or on
 * failure. The last archive folder is kept under the settings key "archiwum", the flag
 * czyWykonywanaArchiwizacja is raised while an operation runs, and a successful restore ends with
 * Program.ZamknijIUruchomPonownie.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Devart.Data.MySql;
using System.Data;
using System.IO.Compression;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using FormsAppication = System.Windows.Forms.Application;
using FormsDouge = System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Interaction logic for fArchiwumWPF.xaml
    /// </summary>
    
    partial class fArchiwumWPF
    {
        // czy zamykanie programu
        public bool zamykanieProgramu { get; internal set; }

        // nazwa formy
        readonly string nazwaFormy = "arch";

        //=======================================================
        internal fArchiwumWPF()
        {
            InitializeComponent();
        }

        //=======================================================
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // obsluga pozycji
            ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, this.nazwaFormy);
            // Restores the window position saved under the key in nazwaFormy; Window_Closed stores
            // it under the same key, so both must keep using that one field.
            obslugaFormy.OdczytaniePozycji();

            // zamykanieProgramu is read only here, so the caller must set it before the window
            // loads; when it is true, restore is hidden and the cancel button is labelled as a
            // plain close.
            if (zamykanieProgramu)
            {
                btPrzywroc.Visibility = Visibility.Collapsed;
                btAnuluj.Content = "Zamknij";
            }
            else
            {
                btPrzywroc.Visibility = Visibility.Visible;
                btAnuluj.Content = "Anuluj";
            }

            lblNazwa.Text = "Archiwizacja danych programu " + mDanePodstawowe.NazwaProgramu;

        }

        void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, this.nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes through the same Close call as the buttons, so Window_Closed still
            // saves the position.
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the remembered folder, refuses in the Lite edition, then asks for a target file
        /// and writes either a MySQL dump or a zip archive, depending on mDanePodstawowe.MySql.
        /// </summary>
        private void btArchiwum_Click(object sender, RoutedEventArgs e)
        {

            string Sciezka = "";

            try
            {
                // A missing "archiwum" key or a null value lands in the catch, which leaves an
                // empty starting folder so the dialog falls back to its own default.
                Sciezka = mDanePodstawowe.oSettings.Items["archiwum"].ToString();
            }
            catch
            {
                Sciezka = "";
            }


            mDanePodstawowe.czyWykonywanaArchiwizacja = true;

            // With PRO equal to 0 the method stops here with an information message, before any
            // dialog is shown.
            if (mDanePodstawowe.PRO == 0)
            {
                cFunkcje.OknoWiadomosciInformacyjne("Opcja niedostępna w wersji bezpłatnej Lite. Aby skorzystać z archiwizacji zakup licencję na pełną wersje programu.");
                return;
            }

            if (mDanePodstawowe.MySql == 1)
            {
                {
                    FormsDouge.SaveFileDialog f = new FormsDouge.SaveFileDialog();
                    f.InitialDirectory = Sciezka;
                    f.Filter = "dmp|*.dmp";

                    // The suggested name is a prefix picked by MF (0, 2 or any other value)
                    // followed by a leading space, an eight-digit date, a space and a six-digit
                    // time, so archives made in the same folder get distinct names unless they
                    // fall within the same second.
                    if (mDanePodstawowe.MF == 0)
                    {
                        f.FileName = "zaldevel" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".dmp";
                    }
                    else if (mDanePodstawowe.MF == 2)
                    {
                        f.FileName = "fakturypro" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".dmp";
                    }
                    else
                    {
                        f.FileName = "megafakturka" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".dmp";
                    }



                    if (f.ShowDialog() == FormsDouge.DialogResult.OK)
                    {

                        // The wait cursor is set on the main MDI window, which stays visible
                        // during the dump.
                        mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.WaitCursor;

                        // zapisuje: na otwarcie i zapis
                        mDanePodstawowe.oSettings.Items["archiwum"] = Path.GetDirectoryName(f.FileName.ToString());
                        // Settings are written at once so the next dialog opens in this folder; a
                        // failure to save is ignored and does not stop the archive.
                        try
                        {
                            mDanePodstawowe.oSettings.SaveWriter();
                        }
                        catch
                        {
                        }

                        // The dialog itself is passed because MysqlBackup writes into the stream
                        // returned by its OpenFile, not into a path.
                        MysqlBackup(new MySqlConnection(mDanePodstawowe.mDB.ConnectionStringMySql), f);


                        mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;

                        cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane w archiwum.");

                        mDanePodstawowe.czyWykonywanaArchiwizacja = false;
                    }
                }

            }
            else
            {
                // MySql=0 - ACCESSSS

                FormsDouge.SaveFileDialog f = new FormsDouge.SaveFileDialog();

                {
                    // On the zip path the filter shows .zip files, and the prefix of the suggested
                    // name again depends on MF.
                    f.Filter = "Archiwum " + mDanePodstawowe.NazwaProgramu + " | *.zip";
                    f.InitialDirectory = Sciezka;

                    if (mDanePodstawowe.MF == 0)
                    {
                        if (!string.IsNullOrEmpty(Sciezka))
                        {
                            f.FileName = "arch_zaldevel_" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".zip";
                        }
                        else
                        {
                            f.FileName = "arch_zaldevel_" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".zip";
                        }
                    }
                    else if (mDanePodstawowe.MF == 2)
                    {
                        if (!string.IsNullOrEmpty(Sciezka))
                        {
                            f.FileName = "arch_fakturypro_" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".zip";
                        }
                        else
                        {
                            f.FileName = "arch_fakturypro_" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".zip";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(Sciezka))
                        {
                            f.FileName = "arch_megafakturka_" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".zip";
                        }
                        else
                        {
                            f.FileName = "arch_megafakturka_" + DateTime.Now.ToString(" yyyyMMdd HHmmss") + ".zip";
                        }
                    }

                    if (f.ShowDialog() == FormsDouge.DialogResult.OK)
                    {

                        mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.WaitCursor;

                        // From here on, Sciezka holds the full path of the zip to create rather
                        // than a folder.
                        Sciezka = f.FileName.ToString();

                        string SciezkaBazy = "";

                        mDanePodstawowe.oSettings.Items["archiwum"] = Path.GetDirectoryName(Sciezka);
                        try
                        {
                            mDanePodstawowe.oSettings.SaveWriter();
                        }
                        catch
                        {
                        }

                        // In a network setup the database lives in the directory of the "sciezka"
                        // setting; otherwise SciezkaBazy stays empty and Zip substitutes
                        // SciezkaDoPlikow().
                        if (mDanePodstawowe.LAN == 1)
                        {
                            // jezeli siec - szukam pliku w katalogu czy jest

                            SciezkaBazy = mDanePodstawowe.oSettings.Items["sciezka"].ToString();

                            // odcinam nazwe pliku i zostawiam sama sciezke
                            SciezkaBazy = Path.GetDirectoryName(SciezkaBazy);
                        }

                        try
                        {
                            // Zip throws when the archive cannot be built or verified; it has
                            // already reopened the database by then, so the catch only restores
                            // the cursor, clears the flag and shows the message.
                            Zip(Sciezka, SciezkaBazy);
                            mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;
                            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane w archiwum.");

                            mDanePodstawowe.czyWykonywanaArchiwizacja = false;
                        }
                        catch (Exception ex)
                        {

                            mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;
                            cFunkcje.OknoWiadomosciBlad(ex.Message.ToString());

                            mDanePodstawowe.czyWykonywanaArchiwizacja = false;
                        }

                    }
                }


            } // mysql=0

        }

        private void btPrzywroc_Click(object sender, RoutedEventArgs e)
        {
            Przywroc();
        }

        //=================================================

        public void Unzip(string plik, string sciezka)
        {
            // Validation comes first: the archive must hold at least one known .mdb name, and
            // every entry must stay inside sciezka. Both checks throw before CloseDB, so a
            // rejected archive leaves the open database untouched; only after both pass is every
            // entry extracted with overwrite and the database reopened.
            Directory.CreateDirectory(sciezka);



            using (ZipArchive archive = ZipFile.OpenRead(plik))
            {
                // The single & evaluates all four lookups, and the archive is rejected only when
                // none of the four file names exists as an entry at the root of the zip.
                if (archive.GetEntry(Path.GetFileName("zaldevel.mdb")) == null & archive.GetEntry(Path.GetFileName("fakturypro.mdb")) == null & archive.GetEntry(Path.GetFileName("fakturka.mdb")) == null & archive.GetEntry(Path.GetFileName("m2faktury.mdb")) == null)
                {
                    throw (new System.ArgumentException("To nie jest plik z archwium bazy."));
                }

                // kazdy plik z archiwum musi trafic do katalogu docelowego
                string katalogDocelowy = Path.GetFullPath(sciezka + Path.DirectorySeparatorChar);
                // Each entry's resolved path must start with the target directory plus a trailing
                // separator, compared without regard to case. For example, with sciezka C:\db, the
                // entry ..\x.mdb resolves to C:\x.mdb and is rejected, while sub\x.mdb resolves to
                // C:\db\sub\x.mdb and passes. The trailing separator keeps a sibling such as
                // C:\db2 from matching.
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (!Path.GetFullPath(Path.Combine(sciezka, entry.FullName)).StartsWith(katalogDocelowy, StringComparison.OrdinalIgnoreCase))
                    {
                        throw (new System.ArgumentException("To nie jest plik z archwium bazy."));
                    }
                }

                // zamyka baze danych
                mDanePodstawowe.mDB.CloseDB();

                // The database is closed only now, after validation, so its .mdb file can be
                // overwritten by the extraction.
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string destinatedFileName = Path.Combine(sciezka, entry.FullName);

                    // In a network setup, an entry named after one of these three database files
                    // is written under the file name the current MF expects; outside the network
                    // setup every entry keeps its own name.
                    if (entry.FullName == "zaldevel.mdb" | entry.FullName == "fakturka.mdb" | entry.FullName == "m2faktury.mdb")
                    {
                        if (mDanePodstawowe.LAN == 1)
                        {
                            if (mDanePodstawowe.MF == 0)
                            {
                                destinatedFileName = Path.Combine(sciezka, "zaldevel.mdb");
                            }
                            else if (mDanePodstawowe.MF == 2)
                            {
                                destinatedFileName = Path.Combine(sciezka, "fakturypro.mdb");
                            }
                            else
                            {
                                destinatedFileName = Path.Combine(sciezka, "fakturka.mdb");
                            }
                        }
                    }

                    // Overwrite is on, so existing files with the same names, the database
                    // included, are replaced.
                    entry.ExtractToFile(destinatedFileName, true);

                }

                // otwiera baze danych
                mDanePodstawowe.mDB.OpenDB(0);
            }
        }

        //==========================================
        public void Zip(string plik, string sciezka)
        {
            // Builds the archive at plik. It closes the database, copies its .mdb into
            // SciezkaDoPlikow()/archiwum with a timestamp, packs that copy and the config file
            // into a new zip, then reopens the zip to confirm the database entry is there. On
            // failure the zip is deleted, the database is reopened and an ArgumentException is
            // thrown; on success the database is reopened as well.
            int i = 0;
            string[] pliki = new string[3];

            // zamykaj baze dzanych
            mDanePodstawowe.mDB.CloseDB();

            // Outside the network setup the caller's sciezka is replaced, and the database is read
            // from SciezkaDoPlikow().
            if (mDanePodstawowe.LAN == 0)
            {
                sciezka = mDanePodstawowe.SciezkaDoPlikow();
            }

            // The archiwum subfolder is created on demand; it collects the timestamped copies made
            // both here and by Przywroc before a restore.
            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum"))
            {
                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");
            }


            // u1 is a suffix of an underscore, an eight-digit date, an underscore and a six-digit
            // time. It names the copy and is removed again from the entry name, so for a base name
            // N the copy is archiwum/N plus u1 plus .mdb, while the zip entry is N.mdb.
            string u1 = "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string z1 = "/archiwum/" + PlikBazy() + u1 + ".mdb";
            try
            {
                // A failed copy, for example while another program holds the file, is swallowed
                // here; it surfaces later because the verification then finds no database entry.
                File.Copy(sciezka + "\\" + PlikBazy() + ".mdb", mDanePodstawowe.SciezkaDoPlikow() + z1);
            }
            catch (Exception)
            {

            }

            // dodawanie do plikow
            pliki[0] = sciezka + "/" + PlikBazy() + ".exe.cfg";
            // Only two of the three slots are filled. The loop adds a file only when File.Exists
            // is true, which it is not for a null path, so the config file is optional and the
            // third slot adds nothing.
            pliki[1] = mDanePodstawowe.SciezkaDoPlikow() + z1;

            // okresla czy zostala wykonana operacja
            bool res = false;

            try
            {

                using (FileStream zipToCreate = new FileStream(plik, FileMode.Create))
                {
                    // FileMode.Create truncates any existing file at plik, and each entry is
                    // stored under its bare file name with u1 removed.
                    using (ZipArchive archive = new ZipArchive(zipToCreate, ZipArchiveMode.Update))
                    {
                        for (i = 0; i <= pliki.GetUpperBound(0); i++)
                        {
                            if (File.Exists(pliki[i]))
                            {
                                {
                                    archive.CreateEntryFromFile(pliki[i], Path.GetFileName(pliki[i]).Replace(u1, ""));

                                }
                            }
                        }
                    }
                }
                res = true;
            }
            catch
            {
                // Any error while writing deletes the partial zip; the check below then fails to
                // open it, which keeps res false.
                File.Delete(plik);
            }


            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(plik))
                {
                    // Success requires that the zip opens and holds the database entry under its
                    // suffix-free name; the config entry is not checked.
                    if (archive.GetEntry(Path.GetFileName(pliki[1]).Replace(u1, "")) is null)
                    {
                        res = false;
                    }

                }
            }
            catch
            {
                res = false;
            }





            // File.Delete does not throw for a missing file, so deleting plik again is harmless
            // when the catch above already removed it.
            if (!res)
            {
                File.Delete(plik);
                mDanePodstawowe.mDB.OpenDB(0);
                throw (new System.ArgumentException("Archiwizacja się nie powiodła. Brak dostępu do pliku z bazą danych. \nZamknij inne kopie programów, które korzystają z tej bazy danych i spróbuj ponownie."));
            }


            mDanePodstawowe.mDB.OpenDB(0);

        }

        /// <summary>
        /// Returns the base name of the database file for MF: 0 and 2 have their own names, and any
        /// other value uses the third. Zip, Przywroc and the copies in archiwum all build their
        /// file names from it.
        /// </summary>
        private string PlikBazy()
        {
            string Sciezka = "";

            if (mDanePodstawowe.MF == 0)
            {
                Sciezka = "zaldevel";
            }
            else if (mDanePodstawowe.MF == 2)
            {
                Sciezka = "fakturypro";
            }
            else
            {
                Sciezka = "fakturka";
            }

            return Sciezka;


        }

        // archiwizowanie mysql.
        public static void MysqlBackup(MySqlConnection connection_sql, FormsDouge.SaveFileDialog f)
        {


            // Opens the connection, lists the tables of its database through GetSchema, and for
            // each table runs Backup and appends the UTF-8 bytes of DumpText to the file opened
            // from the dialog. The resulting .dmp is therefore the per-table dumps one after
            // another.
            connection_sql.Open();
            Devart.Data.MySql.MySqlDump backup = new Devart.Data.MySql.MySqlDump(connection_sql);
            // IncludeDrop makes each table's dump drop the table before recreating it, so a
            // restore replaces existing tables. Without a header or USE statement, the dump
            // applies to whichever database the restoring connection uses.
            backup.IncludeDrop = true;
            backup.UseExtSyntax = true;
            backup.GenerateHeader = false;
            backup.IncludeUse = false;

            // The single restriction value is the connection's database, which limits the list to
            // that database's tables.
            DataTable tabels = backup.Connection.GetSchema("Tables", new[] { backup.Connection.Database });

            System.IO.Stream stream = f.OpenFile();


            if (stream != null)
            {
                foreach (DataRow table_row in tabels.Rows)
                {
                    backup.Tables = table_row["Name"].ToString();
                    backup.Backup();

                    // Each table's text is encoded on its own and written at the current stream
                    // position, so the tables follow one another in the order the schema returned
                    // them.
                    Byte[] utf8encCountry = System.Text.Encoding.UTF8.GetBytes(backup.DumpText);
                    stream.Write(utf8encCountry, 0, utf8encCountry.Length);
                }

                stream.Close();
                stream = null;

                backup = null;
            }

        }

        // przywracanie danych z archiwum
        public void Przywroc()
        {
            // Asks for confirmation, then restores either a .dmp into MySQL or a zip over the .mdb
            // directory; both paths end by restarting the program. Cancelling a file dialog
            // returns before the cursor or the flag is changed.
            string Sciezka = "";

            try
            {
                Sciezka = mDanePodstawowe.oSettings.Items["archiwum"].ToString();
            }
            catch
            {
            }

            if (cFunkcje.OknoWiadomosciPytanie("Czy przywracasz dane z archiwum? Wszystkie aktualne dane zostaną zastąpione danymi z archiwum.") == FormsDouge.DialogResult.Yes)
            {
                // przywracanie danych
                if (mDanePodstawowe.MySql == 1)
                {
                    {
                        var f = new FormsDouge.OpenFileDialog();
                        f.Filter = "dmp|*.dmp";

                        if (f.ShowDialog() == FormsDouge.DialogResult.OK)
                        {

                            mDanePodstawowe.czyWykonywanaArchiwizacja = true;

                            mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.WaitCursor;

                            // przed resotrm mysql zrob backup tabel
                            mDanePodstawowe.mDB.MysqlBackup();

                            using (var mySqlConnection = new MySqlConnection(mDanePodstawowe.mDB.ConnectionStringMySql))
                            {
                                mySqlConnection.Open();
                                using (Devart.Data.MySql.MySqlDump restore = new Devart.Data.MySql.MySqlDump(mySqlConnection))
                                {


                                    System.IO.Stream stream = f.OpenFile();

                                    if (stream != null)
                                    {
                                        // The whole file is read into one buffer sized from its
                                        // length and decoded as UTF-8, matching the encoding
                                        // MysqlBackup wrote; the int cast limits this to files
                                        // shorter than 2 GB.
                                        Byte[] encCountry = new Byte[stream.Length];
                                        stream.Read(encCountry, 0, (int)(stream.Length));

                                        System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                                        restore.DumpText = utf8.GetString(encCountry);

                                        stream.Close();
                                    }

                                    // Restore runs the whole dump text, and because each table's
                                    // part drops that table first, the existing rows are replaced.
                                    restore.Restore();
                                }

                                mySqlConnection.Close();

                                mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;
                                cFunkcje.OknoWiadomosciInformacyjne("Dane zostały przywrócone z archiwum. Program zostanie ponownie uruchomiony.");

                                mDanePodstawowe.czyWykonywanaArchiwizacja = false;
                                // The restart makes all windows load again from the restored data.
                                Program.ZamknijIUruchomPonownie();
                            }

                            return;
                        }
                    }
                }
                else
                // mysql==0
                {
                    FormsDouge.OpenFileDialog f = new FormsDouge.OpenFileDialog();

                    {
                        {
                            var withBlock = f;
                            // The remembered archive folder, if any, is offered as the starting
                            // file name.
                            withBlock.Filter = "Archiwum " + mDanePodstawowe.NazwaProgramu + " | *.zip";
                            if (!string.IsNullOrEmpty(Sciezka))
                            {
                                withBlock.FileName = Sciezka;
                            }
                        }

                        if (f.ShowDialog() == FormsDouge.DialogResult.OK)
                        {
                            mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.WaitCursor;

                            Sciezka = f.FileName.ToString();

                            string SciezkaBazy = "";

                            // In a network setup the database directory comes from the "sciezka"
                            // setting, falling back to the default location when the key is
                            // missing; otherwise it is SciezkaDoPlikow(). Unzip writes into this
                            // directory.
                            if (mDanePodstawowe.LAN == 1)
                            {
                                try
                                {
                                    // jezeli siec - szukam pliku w katalogu czy jest
                                    SciezkaBazy = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
                                }
                                catch
                                {
                                    // jezeli sciezki nie ma.
                                    SciezkaBazy = mDanePodstawowe.SciezkaDoPlikow() + "\\" + PlikBazy() + ".mdb";
                                }

                                // odcinam nazwe pliku i zostawiam sama sciezke
                                SciezkaBazy = Path.GetDirectoryName(SciezkaBazy);
                            }
                            else
                            {
                                SciezkaBazy = mDanePodstawowe.SciezkaDoPlikow();
                            }

                            mDanePodstawowe.czyWykonywanaArchiwizacja = true;

                            // zamyka baze
                            mDanePodstawowe.mDB.CloseDB();

                            // czeka 2 sekundy zeby dac czas na przeladowanie bazy ot odbytej archiwizacji.
                            DateTime UstawionyCzas = DateTime.Now.AddSeconds(2);
                            // DoEvents keeps pumping Windows messages during the wait so the
                            // window repaints; the loop ends once the clock passes the set time.
                            while (DateTime.Now < UstawionyCzas)
                                FormsAppication.DoEvents();

                            if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum"))
                            {
                                Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");
                            }

                            try
                            {
                                // The current database is copied to the archiwum folder before the
                                // unzip overwrites it. If the copy fails, the restore stops here
                                // and the database is opened again.
                                File.Copy(SciezkaBazy + "\\" + PlikBazy() + ".mdb", mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/" + PlikBazy() + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".mdb");
                            }
                            catch (Exception)
                            {
                                mDanePodstawowe.mDB.OpenDB(0);
                                mDanePodstawowe.czyWykonywanaArchiwizacja = false;
                                cFunkcje.OknoWiadomosciBlad("Nie można przywrócić bazy z archiwum. \nSpróbuj jeszcze raz.");
                                mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;
                                return;
                            }

                            try
                            {
                                // Any failure reopens the database, clears the flag and shows
                                // Unzip's message; the copy just made in archiwum stays as the
                                // version from before the restore.
                                Unzip(Sciezka, SciezkaBazy);
                            }
                            catch (Exception ex)
                            {
                                mDanePodstawowe.mDB.OpenDB(0);
                                mDanePodstawowe.czyWykonywanaArchiwizacja = false;
                                cFunkcje.OknoWiadomosciBlad(ex.Message + "\nNie można przywrócić bazy z archiwum. \nSpróbuj jeszcze raz.");
                                mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;
                                return;
                            }




                            // The restored database is opened before the restart, in the same way
                            // for both setups.
                            if (mDanePodstawowe.LAN == 1)
                            {
                                SciezkaBazy = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
                                mDanePodstawowe.mDB.OpenDB(0);
                            }
                            else
                            {
                                mDanePodstawowe.mDB.OpenDB(0);
                            }

                            mDanePodstawowe.czyWykonywanaArchiwizacja = false;

                            mDanePodstawowe._MDI.Cursor = FormsDouge.Cursors.Default;
                            cFunkcje.OknoWiadomosciInformacyjne("Dane zostały przywrócone z archiwum. Program zostanie ponownie uruchomiony.");
                            Program.ZamknijIUruchomPonownie();
                            return;
                        }
                    }
                }
            }
        }
    }
}
