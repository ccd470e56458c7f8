/*
 * Writes all customers with status 0 from the klienci table to a semicolon-separated text file,
 * one header line then one line per row in id order. Export opens the file, shows a progress
 * window stepped once per row, and reports success or failure in a message box. Each text value
 * passes through zmiana so multi-line fields cannot break a record across lines.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace ZaldeVel.Kontrahenci
{
    internal class cKontrahentEksport
    {
    /// <summary>
    /// Replaces line breaks with "~~" so a value stays on one line; e.g. "ul. Polna\r\nlok. 2"
    /// becomes "ul. Polna~~lok. 2". CRLF is replaced first so it yields one marker, not two.
    /// </summary>
    string zmiana(string dane)
        {
            return dane.Replace("\r\n", "~~").Replace("\n", "~~");
        }
    public void Export(string nazwaPliku)
        {
            // An empty name, such as from a cancelled save dialog, exits without creating a file
            // or showing anything.
            if (nazwaPliku == "")
            {
                return;
            }

            string zapis = "";
            try
            {
                using FileStream eksport = new FileStream(nazwaPliku, FileMode.Create);
                Cursor.Current = Cursors.WaitCursor;
                StreamWriter writer = new StreamWriter(eksport, Encoding.GetEncoding("UTF-8"));
                fProgresBar p = new fProgresBar();
                p.Show();
                p.setText("Eksport kontrahentów");
                p.SetValue(0);
                // Only rows with status 0 are exported, ordered by id so the file order is stable.
                DataTable worksheet = mDanePodstawowe.mDB.rs_datatabel("select * from klienci where status = 0 order by id ", 0);
                // The header names follow the row layout position by position; the column named
                // "eu" carries the nip2 value.
                zapis = "id;kod;nazwa;ulica;nr domu;nr lokalu;kod pocztowy;miejscowość;kraj;eu;nip;krs;regon;pesel;nrdowodu;osoba;email;tel;kontakt;gln;odbiorca;odbiorca cd;ulica od;nr domu od; nr lokalu od;kod pocztowy od;miejscowość od; kraj od;nip od;regon od;jst od;gln od;opis;bank;nr konta;typ odbiorca;typ dostawca;notatka;termin;domyslny bank;rabat;TP;cennik;";
                writer.WriteLine(zapis);
                p.SetMax(worksheet.Rows.Count);
                foreach (DataRow row in worksheet.Rows)
                {
                    // Most text columns are wrapped in double quotes; postal codes, the tax and
                    // registry numbers, rabat, jpk_tp and cennik are written bare. The flags jst,
                    // typ_odbiorca and typ_dostawca become "tak" when true and empty otherwise,
                    // and a null in one of them makes Convert.ToBoolean throw, ending the export
                    // in the catch.
                    zapis = row["id"].ToString() + ";" + "\"" + zmiana(row["indeks"].ToString()) + "\";" + "\"" + zmiana(row["nazwa"].ToString()) + "\";" + "\"" + zmiana(row["ulica"].ToString()) + "\";\"" +
                        zmiana(row["nrdomu"].ToString()) + "\";\"" +
                        zmiana(row["nrlokalu"].ToString()) + "\";" +
                        zmiana(row["kodpoczt"].ToString()) + ";\"" +
                        zmiana(row["miejscowosc"].ToString()) + "\";\"" +
                        zmiana(row["kraj"].ToString()) + "\";" +
                        zmiana(row["nip2"].ToString()) + ";" +
                        zmiana(row["nip"].ToString()) + ";" +
                        zmiana(row["krs"].ToString()) + ";" +
                        zmiana(row["regon"].ToString()) + ";" +
                        zmiana(row["pesel"].ToString()) + ";\"" +
                        zmiana(row["nrdowodu"].ToString()) + "\";\"" +
                        zmiana(row["osoba"].ToString()) + "\";\"" +
                        zmiana(row["email"].ToString()) + "\";\"" +
                        zmiana(row["tel"].ToString()) + "\";\"" +
                        zmiana(row["kontakt"].ToString()) + "\";\"" +
                        zmiana(row["gln"].ToString()) + "\";\"" +
                        zmiana(row["odbiorca"].ToString()) + "\";\"" +
                        zmiana(row["odbiorca2"].ToString()) + "\";\"" +
                        zmiana(row["ulicaod"].ToString()) + "\";\"" +
                        zmiana(row["nrdomuod"].ToString()) + "\";\"" +
                        zmiana(row["nrlokaluod"].ToString()) + "\";" +
                        zmiana(row["kodpocztowyod"].ToString()) + ";\"" +
                        zmiana(row["miejscowoscod"].ToString()) + "\";\"" +
                        zmiana(row["krajod"].ToString()) + "\";\"" +
                        zmiana(row["nipod"].ToString())+ "\";\"" +
                        zmiana(row["regonod"].ToString())+ "\";\"" +
                        (Convert.ToBoolean(row["jst"])? "tak" : "")+"\";\"" +
                        zmiana(row["glnod"].ToString()) + "\";\"" +
                        zmiana(row["opis"].ToString()) + "\";\"" +
                        zmiana(row["bank"].ToString()) + "\";\"" +
                        zmiana(row["nr"].ToString())+"\";\"" +
                        (Convert.ToBoolean(row["typ_odbiorca"]) ? "tak" : "" ) + "\";\"" +
                        (Convert.ToBoolean(row["typ_dostawca"]) ? "tak" : "") + "\";\"" +
                        zmiana(row["notatka"].ToString()) + "\";\"" +
                        (row["termin"].ToString()) + "\";\"" +
                       (row["nrbanku"].ToString()) + "\";" +
                       (row["rabat"].ToString()) + ";" +
                       (row["jpk_tp"].ToString()) + ";" +
                       (row["cennik"].ToString());

                    writer.WriteLine(zapis);
                    p.Step();
                }
                p.Close();
                // Closing the writer flushes the buffered text to the file before the success
                // message is shown.
                writer.Close();
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciInformacyjne("Eksport kontrahentów wykonany.");
            }
            catch
            {
                // Any error while querying, formatting or writing resets the cursor and shows a
                // single error message.
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać eksportu kontrahentów.");
            }
        }
    }
}
