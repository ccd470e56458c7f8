/*
 * Builds a daily "Raport kasowy" printout (Rodzaj 0) or a "Raport bankowy" printout (any other
 * Rodzaj) from a report template. The constructor loads the template and scales two width
 * parameters. Drukuj then applies appearance settings, creates a new DataSet, fills the header
 * parameters in Naglowek, and fills the "wyniki" table and the opening balance in oblicz. It then
 * registers the data, prepares the report, and either prints it or shows it. ds_dane must exist
 * before oblicz runs, because oblicz adds its table to it.
 */
namespace ZaldeVel.Finanse
{
    internal class wRaportKasowyWPF : ZaldeVel.Class.wPodgladWPF
    {
        internal string od_dnia;
        internal string do_dnia;
        internal System.Data.DataSet ds_dane;
        private int Rodzaj;
        internal wRaportKasowyWPF(string Na_Dzien, int Typ, string nazwa_Formy) : base(nazwa_Formy)
        {
            this.InitializeComponent();
            this.OnLoaded();
            do_dnia = "";
            // The report day is kept as text, and Naglowek converts it with Convert.ToDateTime, so
            // it must be parseable under the current culture.
            od_dnia = Na_Dzien;
            Rodzaj = Typ;
            Firma = new cFirma();
            string nazwakb;
            nazwakb = "wydrukWRaportKasowy";
            Report1.LoadFromString(ZaldeVel.Class.Zasoby.Zasoby.Szablon(nazwakb));
            double coeff;
            coeff = 0.2645502645502646;
            // Both stored values are divided by the same factor; for example, 20 /
            // 0.2645502645502646 is about 75.6.
            Report1.SetParameterValue("sWartosc", mDanePodstawowe.szWartosc / coeff);
            Report1.SetParameterValue("sLp", mDanePodstawowe.szLp / coeff);
        }

        private void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            string firmakb;
            firmakb = Firma.nazwa + "\n";
            firmakb = firmakb + Firma.ulicaPelna + "\n";
            firmakb = firmakb + Firma.kodPocztowy + " " + Firma.miejscowosc + "\n";
            string UEfirma;
            UEfirma = "";
            // When a prefix is present, it goes before the number followed by a space, giving
            // "NIP: prefix number".
            if (!string.IsNullOrEmpty(Firma.nipPrefixUE))
            {
                UEfirma = Firma.nipPrefixUE + " ";
            }

            firmakb = firmakb + "NIP: " + UEfirma + Firma.nip + "\n";
            Report1.SetParameterValue("firma", firmakb);
            System.DateTime dt;
            dt = default;
            dt = System.Convert.ToDateTime(od_dnia);
            string nazwakb;
            if (Rodzaj == 0)
            {
                // The number is the count of days since 1 January plus the last two digits of the
                // year; for example, 5 March 2024 gives 64 and "RK 64/24", and 1 January gives 0.
                nazwakb = "Raport kasowy nr RK " + (dt - System.Convert.ToDateTime(dt.Year.ToString() + "/01/01")).TotalDays.ToString() + "/" + dt.Year.ToString().Substring(2) + " na dzień " + od_dnia;
            }
            else
            {
                nazwakb = "Raport bankowy nr RB " + (dt - System.Convert.ToDateTime(dt.Year.ToString() + "/01/01")).TotalDays.ToString() + "/" + dt.Year.ToString().Substring(2) + " na dzień " + od_dnia;
            }

            NazwaPliku(nazwakb);
            Report1.SetParameterValue("zestawienie", nazwakb);
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new System.Data.DataSet();
            Naglowek();
            oblicz();
            Report1.RegisterData(ds_dane);
            Report1.Prepare();
            if (typ == cWydrukTyp.TYP_DRUKUJ)
            {
                Report1.Print();
            }
            else
            {
                Report1.ShowPrepared();
            }

            // Puts the main window's cursor back to the default once the report has been printed
            // or shown.
            mDanePodstawowe._MDI.Cursor = System.Windows.Forms.Cursors.Default;
        }

        public void oblicz()
        {
            var dane = cFinanse.ListaDlaRaportuKasowegoNaDzien(Rodzaj, od_dnia);
            System.Data.DataTable dt;
            dt = new System.Data.DataTable("wyniki");
            ds_dane.Tables.Add(dt);
            dt.Columns.Add("nazwak").Caption = "Kontrahent";
            dt.Columns.Add("nazwa");
            dt.Columns.Add("opis");
            dt.Columns.Add("wn", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("ma", System.Type.GetType("System.Decimal"));
            while (!dane.czyKoniec())
            {
                System.Data.DataRow dr;
                dr = dt.NewRow();
                dr["nazwak"] = dane.wartoscTekstowa("nazwak");
                dr["nazwa"] = dane.wartoscTekstowa("nazwa");
                dr["opis"] = dane.wartoscTekstowa("opis");
                // Positive amounts go to wn, and zero or negative amounts go to ma as their
                // negation; for example, -150 gives wn 0 and ma 150.
                if (dane.wartoscDziesietna("kwota") > decimal.Zero)
                {
                    dr["wn"] = dane.wartoscDziesietna("kwota");
                    dr["ma"] = 0;
                }
                else
                {
                    dr["wn"] = 0;
                    dr["ma"] = -dane.wartoscDziesietna("kwota");
                }

                dt.Rows.Add(dr);
                // The record cursor must move forward on each pass, or czyKoniec never becomes
                // true and the loop never ends.
                dane.nastepnyRekord();
            }

            // With no report day, the opening balance is set to 0 and no earlier documents are
            // summed.
            if (!string.IsNullOrEmpty(od_dnia))
            {
                decimal poprzednio;
                poprzednio = default;
                decimal wyplatyprz;
                wyplatyprz = default;
                decimal wplatyprz;
                wplatyprz = cFinanse.SumaWplatWgTypuDokumentuDoDnia(Rodzaj, od_dnia).wartoscDziesietna("wplata");
                IZestawRekordowService q;
                q = cFinanse.SumaWyplatWgTypuDokumentuDoDnia(Rodzaj, od_dnia);
                wyplatyprz = -q.wartoscDziesietna("wyplata");
                q.Close();
                // The payout sum is negated before the subtraction; for example, wplata 1000 and
                // wyplata -300 give 1000 - 300 = 700.
                poprzednio = wplatyprz - wyplatyprz;
                Report1.SetParameterValue("poprzednio", poprzednio);
            }
            else
            {
                Report1.SetParameterValue("poprzednio", 0);
            }
        }
    }
}
