/*
 * Writes every row of the towar table with status 0 to a UTF-8, semicolon-separated text file, led
 * by a header row, with the VAT code taken from slownik through a left join. A progress window
 * advances one step per written row, and a wait cursor is shown while the file is written. Any
 * exception during the query or the writing is caught, the cursor is reset and only a generic
 * error message is shown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;


using System.IO.Compression;
using System.IO;
using Devart.Data.MySql;



namespace ZaldeVel.Towary
{
    class cGoogsIE
    {



        /// <summary>
        /// Replaces line breaks with "~~" so each record stays on one output line. CRLF is handled
        /// first, so "a\r\nb" becomes "a~~b" and not "a\r~~b".
        /// </summary>
        private string zmiana(string dane)
        {
            return dane.Replace("\r\n", "~~").Replace("\n", "~~");
        }
        public void Export(string nazwaPliku)
        {
            // An empty file name returns at once, with no message and no file.
            if (nazwaPliku == "") return;

            string linia = "";
            try
            {
                using (FileStream fs = new FileStream(nazwaPliku, FileMode.Create))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    using (StreamWriter wyjscie = new StreamWriter(fs, Encoding.GetEncoding("UTF-8")))
                    {
                        fProgresBar p = new fProgresBar();
                        p.Show();
                        p.setText("Export towarów");
                        p.SetValue(0);

                        string sql;
                        // The flag picks the SQL dialect: "if" here and "iif" below. Both give a
                        // stock of 0 for rows where rodzaj is true.
                        if (mDanePodstawowe.MySql == 1)
                        {
                            sql = "Select towar.*, slownik.kod as vatn, if(towar.rodzaj,0, towar.stan) as stan "
                                + "from  towar LEFT JOIN slownik ON towar.vat = slownik.id "
                                + "where status=0 order by towar.id ";
                        }
                        else
                        {
                            sql = "Select towar.*, slownik.kod as vatn, iif(towar.rodzaj,0, towar.stan) as stan "
                                + "from  towar LEFT JOIN slownik ON towar.vat = slownik.id "
                                + "where status=0 order by towar.id ";
                        }

                        DataTable dt = mDanePodstawowe.mDB.rs_datatabel(sql,0);
                        // The column order here has to match the field order built for each row
                        // below.
                        linia = "id;kod;nazwa;pkwiu;ean;jm;vat;netto a;brutto a;netto b;brutto b;netto c;brutto c;netto d;brutto d;cena zakupu;stan;kosztowy;połowa vat;usługa;gwarancja;GTU;MPP;notatka";
                        wyjscie.WriteLine(linia);
                        p.SetMax(dt.Rows.Count);
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Text fields such as the code, name, PKWiU and EAN are wrapped in
                            // double quotes. Purchase price, stock, kosztowy and polowavat are
                            // written as "0" unless PROPLUS is above 0. A rodzaj of "1" is written
                            // as "tak", and any other value leaves the field empty.
                            linia = dr["id"].ToString() + ";\"" + zmiana(dr["indeks"].ToString()) + "\";\"" + zmiana(dr["nazwa_dluga"].ToString()) + "\";\"" + zmiana(dr["pkwiu"].ToString()) + "\";\"" + zmiana(dr["ean"].ToString()) + "\";" + zmiana(dr["jm"].ToString()) + ";" +
                                zmiana(dr["vatn"].ToString()) + ";" + dr["cena"].ToString() + ";" + dr["cenab"].ToString() + ";" + dr["cena2"].ToString() + ";" + dr["cenab2"].ToString() + ";" + dr["cena3"].ToString() + ";" + dr["cenab3"].ToString() + ";" +
                                dr["cena4"].ToString() + ";" + dr["cenab4"].ToString() + ";" + (mDanePodstawowe.PROPLUS > 0 ? dr["cenazakupu"].ToString() : "0") + ";" + (mDanePodstawowe.PROPLUS > 0 ? dr["stan"].ToString() : "0") + ";" +
                                (mDanePodstawowe.PROPLUS > 0 ? dr["kosztowy"].ToString() : "0") + ";" + (mDanePodstawowe.PROPLUS > 0 ? dr["polowavat"].ToString() : "0") + ";" + (dr["rodzaj"].ToString() == "1" ? "tak" : "") + ";" + zmiana(dr["gw"].ToString()) + ";" +
                                zmiana(dr["gtu"].ToString()) + ";" + zmiana(dr["podzielnaplatnosc"].ToString()) + ";" + zmiana(dr["notatka"].ToString());
                            wyjscie.WriteLine(linia);
                            p.Step();

                        }
                        p.Close();

                    }

                    Cursor.Current = Cursors.Default;
                }


                // The success message is shown only after the writer and the file stream have been
                // disposed.
                cFunkcje.OknoWiadomosciInformacyjne("Eksport towarów wykonany.");
            }
            catch
            {
                // The cursor is reset here because an exception skips the reset above.
                Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Nie można wykonać eksportu towarów.");
            }

        }

    }
}
