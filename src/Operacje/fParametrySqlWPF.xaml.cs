/*
 * Lets the user configure, test and switch on or off a MySQL connection, and move data from a
 * local .mdb file into that MySQL database. Window_Loaded decrypts the stored settings into the
 * fields, and UpdateServerFieldsVisibility shows or hides the port and database inputs depending
 * on the chosen server. btTest_Click turns the server choice into a host, port and database and
 * tries to open a connection. btZapisz_Click validates the fields, writes them back encrypted and
 * restarts the program. btnPrzepiszDane_Click backs up the MySQL database, then rebuilds every
 * MySQL table from the Access file through a temporary SQL script per table.
 */
using ZaldeVel.Class;
using ZaldeVel.Properties;
using Devart.Data.MySql;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using SysForms = System.Windows.Forms;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Logika interakcji dla klasy fParamertySqlWPF.xaml
    /// </summary>
    internal partial class fParamertySqlWPF : Window
    {
        internal bool pierwszeOtwarcie;
        /// <summary>
        /// The same key goes to ObslugaFormyWPF on load and on close, so the saved window position
        /// is read back under the name it was written with.
        /// </summary>
        readonly string nazwaFormy = "parsqlwpf";
        /// <summary>
        /// True only while Window_Loaded fills txtSerwer, so the selection and text handlers don't
        /// call UpdateServerFieldsVisibility in the middle of loading; Window_Loaded calls it once
        /// itself at the end.
        /// </summary>
        bool isLoading = false;

        public fParamertySqlWPF()
        {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            isLoading = true;
            ObslugaFormyWPF ObslugaP = new ObslugaFormyWPF(this, nazwaFormy);
            // Restores the window position that Window_Closed saved under nazwaFormy.
            ObslugaP.OdczytaniePozycji();

            // A starting port that the stored settings below may overwrite or clear.
            txtPort.Text = "3306";
            // The first two entries are hosted servers whose host, port and database btTest_Click
            // derives itself; "Mój komputer" is mapped to localhost there.
            txtSerwer.Items.Add("Serwer A");
            txtSerwer.Items.Add("Serwer B");
            txtSerwer.Items.Add("Mój komputer");
            // The checkbox and the migration button both follow the flag; moving data is only
            // offered while mDanePodstawowe.MySql is 1.
            if (mDanePodstawowe.MySql == 1)
            {
                cbWlaczMysql.IsChecked = true;
                btnPrzepiszDane.IsEnabled = true;
            }
            else
            {
                cbWlaczMysql.IsChecked = false;
                btnPrzepiszDane.IsEnabled = false;
            }

            // Each stored value is decrypted with its own resource key. An exception anywhere
            // leaves the remaining fields at whatever they already hold; for example, a failure on
            // the database name leaves the password and user empty.
            try
            {
                txtSerwer.Text = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["Server"].ToString(), Properties.Resources.server_aes);
                // An empty decrypted server name falls back to the first hosted server.
                if (txtSerwer.Text == "")
                {
                    txtSerwer.Text = "Serwer A"; // wartość domyślna jeżeli nie jest ustawiony żaden serwer
                }
                // For the hosted servers the database and port come from fixed rules at test and
                // save time, so the inputs are cleared instead of filled.
                if (txtSerwer.Text == "Serwer A" || txtSerwer.Text == "Serwer B")
                {
                    txtBaza.Text = "";
                    txtPort.Text = "";
                }
                else
                {
                    txtBaza.Text = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["dbName"].ToString(), Properties.Resources.name_aes);
                    // An empty stored port is shown as 3306.
                    if (mDanePodstawowe.oSettings.Items["Port"].ToString() == "") txtPort.Text = "3306"; else txtPort.Text = mDanePodstawowe.oSettings.Items["Port"].ToString();
                }
                txtHaslo.Password = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["Pass"].ToString(), Properties.Resources.pass_aes);
                txtUzytkownik.Text = Crypto.DecryptStringAES(mDanePodstawowe.oSettings.Items["User"].ToString(), Properties.Resources.user_aes);
            }
            catch
            {
            }

            //ukrywanie pól jeżeli wersja Pro
            if (mDanePodstawowe.MF == 2)
            {
                // With MF equal to 2 all ten credential controls start hidden.
                // UpdateServerFieldsVisibility runs afterwards and makes the port and database
                // controls visible again when the server is not one of the two hosted ones.
                lblHaslo.Visibility = Visibility.Hidden;
                lblNazwa.Visibility = Visibility.Hidden;
                lblPort.Visibility = Visibility.Hidden;
                lblSerwer.Visibility = Visibility.Hidden;
                lblUzytkownik.Visibility = Visibility.Hidden;
                txtBaza.Visibility = Visibility.Hidden;
                txtHaslo.Visibility = Visibility.Hidden;
                txtSerwer.Visibility = Visibility.Hidden;
                txtUzytkownik.Visibility = Visibility.Hidden;
                txtPort.Visibility = Visibility.Hidden;
            }

            // Called directly because isLoading still blocks the event handlers at this point.
            UpdateServerFieldsVisibility();
            
            isLoading = false;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ObslugaFormyWPF ObslugaP = new ObslugaFormyWPF(this, nazwaFormy);
            // Stores the position under the same key that Window_Loaded reads.
            ObslugaP.ZapiszPozycji();
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When MySQL is enabled this validates the fields, writes them encrypted and restarts.
        /// When it is disabled only the flag is cleared and the stored credentials are left as they
        /// were.
        /// </summary>
        private void btZapisz_Click(object sender, RoutedEventArgs e)
        {
            if (cbWlaczMysql.IsChecked == true)
            {
                string serwer = txtSerwer.Text;
                // A result of 0 from the cloud check stops here, before any field is validated.
                if (cDostep.pobierzISprzawdzWaznoscChmury(serwer, txtUzytkownik.Text) == 0) { return; }
                // Messages are collected so that every missing field appears in a single error
                // box.
                string tekst = "";
                if (serwer == "Serwer A" || serwer == "Serwer B")
                {
                    if (txtUzytkownik.Text == "") { tekst += "Nie podano użytkownika bazy danych\n"; }
                    if (txtHaslo.Password == "") { tekst += "Nie podano hasło do bazy danych\n"; }
                }
                else
                {
                    if (serwer == "") { tekst += "Nie podano serwera bazy danych\n"; }
                    if (txtUzytkownik.Text == "") { tekst += "Nie podano użytkownika bazy danych\n"; }
                    if (txtHaslo.Password == "") { tekst += "Nie podano hasło do bazy danych\n"; }
                    if (txtBaza.Text == "") { tekst += "Nie podano nazwy bazy danych\n"; }
                    if (txtPort.Text == "") { tekst += "Nie podano portu bazy danych\n"; }
                }
                if (tekst != "")
                {
                    cFunkcje.OknoWiadomosciBlad(tekst);
                    return;
                }
                // The flag is written only after validation has passed.
                mDanePodstawowe.oSettings.Items["MySql"] = 1;

                if (serwer == "Serwer A" || serwer == "Serwer B")
                {
                    // For the hosted servers the port is fixed and the database name is derived
                    // from the user name in the same way btTest_Click does it, e.g. user "admin42"
                    // gives database "baza42".
                    mDanePodstawowe.oSettings.Items["Port"] = "3306";
                    mDanePodstawowe.oSettings.Items["dbName"] = Crypto.EncryptStringAES(txtUzytkownik.Text.Replace("admin", "baza"), Properties.Resources.name_aes);
                }
                else
                {
                    mDanePodstawowe.oSettings.Items["dbName"] = Crypto.EncryptStringAES(txtBaza.Text, Properties.Resources.name_aes);
                    mDanePodstawowe.oSettings.Items["Port"] = txtPort.Text;
                }
                // The display text is stored, not a host; translating it to a host happens only in
                // btTest_Click.
                mDanePodstawowe.oSettings.Items["Server"] = Crypto.EncryptStringAES(txtSerwer.Text, Properties.Resources.server_aes);
                mDanePodstawowe.oSettings.Items["Pass"] = Crypto.EncryptStringAES(txtHaslo.Password, Properties.Resources.pass_aes);
                mDanePodstawowe.oSettings.Items["User"] = Crypto.EncryptStringAES(txtUzytkownik.Text, Properties.Resources.user_aes);
                // The settings are persisted before the restart so the restarted program reads the
                // new values.
                mDanePodstawowe.oSettings.SaveWriter();
                cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane. Program zostanie ponownie uruchomiony.");
                Program.ZamknijIUruchomPonownie();
            }
            else
            {
                // No validation on this path: only the flag changes.
                mDanePodstawowe.oSettings.Items["MySql"] = 0;
                mDanePodstawowe.oSettings.SaveWriter();
                cFunkcje.OknoWiadomosciInformacyjne("Obsługa bazy danych MySql została wyłączona. Program zostanie ponownie uruchomiony.");
                Program.ZamknijIUruchomPonownie();
            }
        }

        /// <summary>
        /// Builds a connection string from the fields and opens and closes a connection. Success
        /// enables btZapisz; any failure, validation aside, ends in the catch with the exception
        /// message.
        /// </summary>
        private void btTest_Click(object sender, RoutedEventArgs e)
        {
            string serwer = txtSerwer.Text;
            // Same cloud check as in btZapisz_Click; 0 aborts silently.
            if (cDostep.pobierzISprzawdzWaznoscChmury(serwer, txtUzytkownik.Text) == 0) { return; }
            try
            {
                string tekst = "";
                // These validation rules match btZapisz_Click, so a test that passes validation
                // would also pass it on save.
                if (serwer == "Serwer A" || serwer == "Serwer B")
                {
                    if (txtUzytkownik.Text == "") { tekst += "Nie podano użytkownika bazy danych\n"; }
                    if (txtHaslo.Password == "") { tekst += "Nie podano hasło do bazy danych\n"; }
                }
                else
                {
                    if (serwer == "") { tekst += "Nie podano serwera bazy danych\n"; }
                    if (txtUzytkownik.Text == "") { tekst += "Nie podano użytkownika bazy danych\n"; }
                    if (txtHaslo.Password == "") { tekst += "Nie podano hasło do bazy danych\n"; }
                    if (txtBaza.Text == "") { tekst += "Nie podano nazwy bazy danych\n"; }
                    if (txtPort.Text == "") { tekst += "Nie podano portu bazy danych\n"; }
                }
                if (tekst != "")
                {
                    cFunkcje.OknoWiadomosciBlad(tekst);
                    return;
                }

                // "Mój komputer" becomes localhost and then takes the last branch below, using the
                // typed port and database.
                if (serwer == "Mój komputer")
                {
                    serwer = "localhost";
                }
                string port = "3306";
                string baza = "";
                // Each hosted server maps to a fixed host, keeps port 3306 and derives the
                // database from the user name, e.g. "admin7" becomes "baza7".
                if (serwer == "Serwer A")
                {
                    serwer = "mysqlv.cloud-db.example";
                    baza = txtUzytkownik.Text.Replace("admin", "baza");
                }
                else if (serwer == "Serwer B")
                {
                    serwer = "mysqlbv.cloud-db.example";
                    baza = txtUzytkownik.Text.Replace("admin", "baza");
                }
                else
                {
                    port = txtPort.Text;
                    baza = txtBaza.Text;
                }
                if (port == "") { port = "3306"; txtPort.Text = "3306"; }

                // The values are concatenated straight into the connection string with Unicode,
                // compression and a 300-second timeout.
                DbConnection conMySql = new MySqlConnection("Host=" + serwer + ";user id=" + txtUzytkownik.Text + ";database=" + baza + ";port="
                                                                + port + ";PWD=" + txtHaslo.Password + ";Unicode=true;Connection Timeout=300;" +
                                                                "Compress=true;License Key=<DEVART_LICENSE_KEY>;");
                // Open throws when the server, credentials or database are rejected, and control
                // jumps to the catch.
                conMySql.Open();
                // Saving is enabled only after a connection has actually been opened.
                btZapisz.IsEnabled = true;
                cFunkcje.OknoWiadomosciInformacyjne("Połączenie powiodło się.");
                // Reached only after a successful Open.
                conMySql.Close();
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message + ". Brak połączenia z Chmurą. Niepoprawne dane.");
            }
        }

        /// <summary>
        /// Copies all data from a chosen local .mdb file into the MySQL database named by
        /// mDanePodstawowe.mDB.ConnectionStringMySql, replacing what is there, then restarts the
        /// program.
        /// </summary>
        private void btnPrzepiszDane_Click(object sender, RoutedEventArgs e)
        {
            // The current program version name, compared below with the version recorded in the
            // .mdb file.
            cWer w = new cWer();
            w.Odswiez();
            string wersja = w.nazwa;

            string connectionString = mDanePodstawowe.mDB.ConnectionStringMySql;
            // Nothing happens unless the user answers Yes to the warning that cloud data will be
            // removed.
            if (cFunkcje.OknoWiadomosciPytanie("Czy chcesz przenieść dane z bazy lokalnej? Wszystkie dane w Chmurze zostaną bezpowrotnie usunięte.") == SysForms.DialogResult.Yes)
            {
                // Created outside the try so the catch can close it.
                fProgresBar f = new fProgresBar();
                try
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();

                    string sciezka = "";
                    try
                    {
                        // With MF equal to 0 the stored path is stripped of its file name to get a
                        // starting folder; any exception leaves the path empty.
                        if (mDanePodstawowe.MF == 0) sciezka = mDanePodstawowe.oSettings.Items["sciezka"].ToString().Replace(mDanePodstawowe.MF == 0 ? "zaldevel.mdb" : "fakturka.mdb", "");
                    }
                    catch { }
                    if (mDanePodstawowe.Serwer == 0)
                    {
                        if (!File.Exists(sciezka)) sciezka = mDanePodstawowe.SciezkaDoPlikow();
                    }
                    else
                    {
                        if (!File.Exists(sciezka)) sciezka = mDanePodstawowe.SciezkaDoPlikow();
                    }
                    // The dialog only offers the .mdb file name expected for the current MF value:
                    // 0, 2 or any other.
                    openFileDialog1.Filter = "mdb|" + (mDanePodstawowe.MF == 0 ? "zaldevel.mdb" : (mDanePodstawowe.MF == 2 ? "fakturypro.mdb" : "fakturka.mdb"));
                    openFileDialog1.DefaultExt = mDanePodstawowe.MF == 0 ? "zaldevel" : (mDanePodstawowe.MF == 2 ? "fakturypro" : "fakturka");
                    try
                    {
                        openFileDialog1.InitialDirectory = sciezka;
                    }
                    catch
                    {
                    }
                    if (openFileDialog1.ShowDialog() == true)
                    {
                        // The archive folder receives both the MySQL backup and the temporary
                        // per-table script.
                        if (!Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum")) Directory.CreateDirectory(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum");

                        cDB oCBaza = new cDB(openFileDialog1.FileName, "", "");
                        oCBaza.OpenDB(1);
                        // The first row of the wer table must carry the program version name in
                        // its second column; otherwise the import stops and the file is closed.
                        DataTable tableRs = oCBaza.rs_datatabel("select * from wer ", 1);
                        if (tableRs.Rows[0].ItemArray[1].ToString() != wersja)
                        {
                            cFunkcje.OknoWiadomosciOstrzezenie("Nie można wykonać importu danych. Niezgodność wersji baz danych. ");
                            oCBaza.CloseDB();
                            return;
                        }
                        // The progress window appears only after the version check has passed.
                        f.Show();

                        // The dialog is configured with a file name in the archive folder, built
                        // from the product name and a yyyyMMdd HHmmss timestamp, and is passed to
                        // fArchiwumWPF.MysqlBackup.
                        SysForms.SaveFileDialog saveFileDialog = new SysForms.SaveFileDialog
                        {
                            Filter = "dmp|*.dmp",
                            FileName = mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/" + (mDanePodstawowe.MF == 0 ? "zaldevel" : (mDanePodstawowe.MF == 2 ? "fakturypro" : "fakturka"))
                               + " " + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".dmp"
                        };
                        MySqlConnection cMySql = new MySqlConnection(connectionString);

                        // Runs before any table is truncated.
                        fArchiwumWPF.MysqlBackup(cMySql, saveFileDialog);

                        cMySql.Open();
                        MySqlDump dump = new MySqlDump(cMySql);
                        dump.IncludeDrop = true;
                        dump.UseExtSyntax = true;
                        dump.GenerateHeader = false;
                        dump.IncludeUse = false;

                        // The list of tables comes from the MySQL database, not from the Access
                        // file, so every MySQL table name is also queried in the .mdb.
                        DataTable schema = dump.Connection.GetSchema("Tables", new[] { dump.Connection.Database });
                        StreamWriter sw;

                        string line;
                        string zapytanie = "";
                        string zapytanie1 = "";

                        int ilosc = 0;
                        // First pass: counts the Access rows of every table to set the progress
                        // maximum, e.g. tables of 10 and 5 rows give 15, with one Step per row
                        // later.
                        for (int x = 0; x < schema.Rows.Count; x++)
                        {
                            tableRs = oCBaza.rs_datatabel("select count(1) as l from " + schema.Rows[x].ItemArray[1].ToString(), 1);
                            if (tableRs.Rows.Count > 0)
                            {
                                ilosc += ((int)tableRs.Rows[0].ItemArray[0]);
                            }
                        }

                        f.SetMax(ilosc);
                        f.setText("Import bazy danych.");
                        // For each table a script is written to temp.sql and then restored on a
                        // fresh connection before the next table is handled.
                        for (int i = 0; i < schema.Rows.Count; i++)
                        {
                            // FileMode.Create overwrites the previous table's script.
                            using (FileStream fs = new FileStream(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/temp.sql", FileMode.Create))
                            {
                                sw = new StreamWriter(fs);
                                if (cMySql.State == ConnectionState.Open) cMySql.Close();
                                cMySql = new MySqlConnection(connectionString);
                                cMySql.Open();
                                dump = new MySqlDump(cMySql);
                                dump.IncludeDrop = true;
                                dump.UseExtSyntax = true;
                                dump.GenerateHeader = false;

                                // Column metadata from MySQL; index 2 is used as the column name
                                // and index 4 as the data type in the switch below.
                                DataTable schemaCol = dump.Connection.GetSchema("Columns", new[] { dump.Connection.Database, schema.Rows[i].ItemArray[1].ToString() });
                                // The columns are listed explicitly in MySQL order so that value
                                // index z in each Access row lines up with schemaCol row z.
                                zapytanie = "select ";
                                for (int j = 0; j < schemaCol.Rows.Count; j++)
                                {
                                    if (j > 0) zapytanie += ",";
                                    zapytanie += schemaCol.Rows[j].ItemArray[2].ToString();
                                }
                                zapytanie += " from " + schema.Rows[i].ItemArray[1].ToString();

                                tableRs = null;
                                tableRs = oCBaza.rs_datatabel(zapytanie, 1);

                                // The table is truncated even when the Access table has no rows,
                                // so it ends up empty.
                                line = "TRUNCATE   " + schema.Rows[i].ItemArray[1].ToString().ToLower() + "; ";
                                sw.WriteLine(line);

                                zapytanie1 = "";
                                // The INSERT header is built only when there are rows; its leading
                                // semicolon ends whatever statement comes before it.
                                if (tableRs.Rows.Count > 0)
                                {
                                    zapytanie1 = ";Insert   " + schema.Rows[i].ItemArray[1].ToString().ToLower() + "(";
                                    for (int j = 0; j < schemaCol.Rows.Count; j++)
                                    {
                                        if (j > 0) zapytanie1 += ",";
                                        zapytanie1 += schemaCol.Rows[j].ItemArray[2].ToString();
                                    }
                                    zapytanie1 += ") VALUES ";
                                }
                                // Counts rows in the current INSERT batch; at 0 a new header is
                                // written before the row.
                                int kolejka = 0;
                                for (int j = 0; j < tableRs.Rows.Count; j++)
                                {
                                    if (kolejka == 0)
                                    {
                                        sw.WriteLine(zapytanie1);
                                        line = "(";
                                    }
                                    else
                                    {
                                        line = ",(";
                                    }
                                    for (int z = 0; z < tableRs.Rows[j].ItemArray.Length; z++)
                                    {
                                        // Each value is formatted as an SQL literal according to
                                        // the MySQL column type.
                                        switch (schemaCol.Rows[z].ItemArray[4].ToString())
                                        {
                                            case "int":
                                            case "byte":
                                                // Integer columns: an empty value, which is what
                                                // DBNull gives from ToString, becomes 0.
                                                line += (tableRs.Rows[j].ItemArray[z].ToString() == "" ? "0" : tableRs.Rows[j].ItemArray[z].ToString()) + ",";
                                                break;
                                            case "decimal":
                                            case "double":
                                                // Decimal columns: the separator held in
                                                // mDanePodstawowe.Przecinek becomes a dot, e.g.
                                                // "12,5" becomes 12.5 when it holds a comma; an
                                                // empty value becomes 0.
                                                line += (tableRs.Rows[j].ItemArray[z].ToString() == "" ? "0" : tableRs.Rows[j].ItemArray[z].ToString().Replace(
                                                    mDanePodstawowe.Przecinek, ".")) + ",";
                                                break;
                                            case "date":
                                                // Dates are parsed with Convert.ToDateTime under the
                                                // current culture and written as 'yyyy-MM-dd'; an
                                                // empty value becomes null.
                                                line += (tableRs.Rows[j].ItemArray[z].ToString() == "" ? "null" : "'" + Convert.ToDateTime(tableRs.Rows[j].ItemArray[z].ToString()).ToString("yyyy-MM-dd") + "'") + ",";
                                                break;
                                            case "datetime":
                                                line += (tableRs.Rows[j].ItemArray[z].ToString() == "" ? "null" : "'" + Convert.ToDateTime(tableRs.Rows[j].ItemArray[z].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "'") + ",";
                                                break;
                                            case "text":
                                            case "memo":
                                            case "char":
                                            case "varchar":
                                                // Quotes and backslashes are doubled, e.g. O'Neil
                                                // becomes 'O''Neil'.
                                                line += "'" + tableRs.Rows[j].ItemArray[z].ToString().Replace("'", "''").Replace(@"\", @"\\") + "',";
                                                break;
                                            default:
                                                // A Boolean value, or any value in a bit column,
                                                // becomes 1 or 0; every other type is written as a
                                                // quoted, escaped string.
                                                if (tableRs.Rows[j].ItemArray[z].GetType() == typeof(Boolean) || (schemaCol.Rows[z].ItemArray[4].ToString() == "bit"))
                                                {
                                                    if (Convert.ToBoolean(tableRs.Rows[j].ItemArray[z]))
                                                        line += "1,";
                                                    else
                                                        line += "0,";
                                                }
                                                else
                                                {
                                                    line += "'" + tableRs.Rows[j].ItemArray[z].ToString().Replace("'", "''").Replace(@"\", @"\\") + "',";
                                                }
                                                break;
                                        }
                                    }
                                    f.Step();
                                    // Removes the trailing comma left by the last value before
                                    // closing the parenthesis.
                                    line = line.Substring(0, line.Length - 1);
                                    line += ")";
                                    sw.WriteLine(line);
                                    kolejka++;
                                    // The counter goes from 0 to 101 before it resets, so each
                                    // INSERT statement carries 101 rows, e.g. 250 rows give
                                    // batches of 101, 101 and 48.
                                    if (kolejka > 100)
                                    {
                                        kolejka = 0;
                                    }
                                }
                                //end of file
                                line = ";";
                                // A final semicolon ends the last INSERT, or stands alone after
                                // the TRUNCATE when there were no rows.
                                sw.WriteLine(line);
                                // Closing the writer flushes it, so the script is complete before
                                // it is read back below.
                                sw.Close();

                                if (cMySql.State == ConnectionState.Open) cMySql.Close();
                                // ---- tu nowa baza danych
                                cMySql = new MySqlConnection(connectionString);
                                cMySql.Open();
                                using (MySqlDump dump1 = new MySqlDump(cMySql))
                                {
                                    using (FileStream fs1 = new
                                       FileStream(mDanePodstawowe.SciezkaDoPlikow() + "/archiwum/temp.sql", FileMode.Open))
                                    {
                                        // The whole script is read as UTF-8, which is the default
                                        // encoding of the StreamWriter that wrote it, and handed
                                        // to the dump as text.
                                        Encoding enkodowanie = Encoding.UTF8;
                                        byte[] sqlBytes = new byte[fs1.Length];
                                        fs1.Read(sqlBytes, 0, (int)fs1.Length);
                                        dump1.DumpText = enkodowanie.GetString(sqlBytes);
                                        fs1.Close();
                                    }
                                    // odtworzenie danych
                                    dump1.Restore();
                                }
                            }
                        }
                        // Only reached when every table has been restored.
                        oCBaza.CloseMDB();
                        f.Close();
                        cFunkcje.OknoWiadomosciInformacyjne("Dane zostały przeniesione do Chmury. Program zostanie ponownie uruchomiony.");
                        Program.ZamknijIUruchomPonownie();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception closes the progress window and reports the error. Tables
                    // restored before the failure keep their new contents.
                    f.Close();
                    cFunkcje.OknoWiadomosciBlad(ex.Message + ". Nie można wykonać importu.");
                }
            }
        }

        /// <summary>
        /// Opens one of three information pages in the default browser, chosen by MF being 1, 2 or
        /// anything else.
        /// </summary>
        private void linkInfo_Click(object sender, RoutedEventArgs e)
        {
            if (mDanePodstawowe.MF == 1)
            {
                string url = "https://www.invoice-cloud-a.example/chmura-do-pracy-online,320.html";
                try
                {
                    // UseShellExecute lets the operating system pick the browser. If that fails, a
                    // window shows the link so it can be copied.
                    Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true, Verb = "open" });
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
            else if (mDanePodstawowe.MF == 2)
            {
                string url = "https://www.invoice-cloud-b.example/program-do-faktur-w-chmurze,385.html";
                try
                {
                    Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true, Verb = "open" });
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
            else
            {
                string url = "https://www.invoice-cloud-c.example/baza-danych-do-pracy-online,286.html";
                try
                {
                    Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true, Verb = "open" });
                }
                catch (Exception ex)
                {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", url);
                }
            }
        }

        /// <summary>
        /// A choice made from the list updates the visible fields just as typing does.
        /// </summary>
        private void txtSerwer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!isLoading)
            {
                UpdateServerFieldsVisibility();
            }
        }

        /// <summary>
        /// Typed server text is handled the same way as a list selection.
        /// </summary>
        private void txtSerwer_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!isLoading)
            {
                UpdateServerFieldsVisibility();
            }
        }

        /// <summary>
        /// The hosted servers hide the port and database inputs because those values are derived;
        /// any other server shows them. This runs after the MF-based hiding in Window_Loaded, so it
        /// can make these four controls visible again.
        /// </summary>
        private void UpdateServerFieldsVisibility()
        {
            string serwer = txtSerwer.Text;
            
            if (serwer == "Serwer A" || serwer == "Serwer B")
            {
                txtPort.Visibility = Visibility.Hidden;
                txtBaza.Visibility = Visibility.Hidden;
                lblPort.Visibility = Visibility.Hidden;
                lblNazwa.Visibility = Visibility.Hidden;
            }
            else
            {
                txtPort.Visibility = Visibility.Visible;
                txtBaza.Visibility = Visibility.Visible;
                lblPort.Visibility = Visibility.Visible;
                lblNazwa.Visibility = Visibility.Visible;
            }
        }
    }
}
