/*
 * Builds a payment reminder or a payment demand for chosen documents. Naglowek fills the company,
 * debtor, date, deadline and bank parameters. Dokumenty loads the documents with the amount still
 * due, and Drukuj totals that amount and passes the table to Wykonaj. The members are protected so
 * wNotaOdestkowyWPF can reuse Naglowek and Dokumenty with its own template and rows.
 */
using System.Data;
using ZaldeVel.Class;
using Zasoby = ZaldeVel.Class.Zasoby;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Ponaglenie (typ 0) lub wezwanie do zapłaty (inny typ) dla dokumentów jednego kontrahenta:
    /// tabela "wyniki" z kwotami pozostałymi do zapłaty, dane dłużnika, termin (data + dni) i
    /// rachunek bankowy firmy.
    /// </summary>
    internal class wWezwanieDoZaplatyWPF : wPodgladWPF
    {
        protected DataSet ds_dane;
        /// <summary>
        /// Comma-separated document ids; both Naglowek and Dokumenty split this string.
        /// </summary>
        protected readonly string mIdDok;
        protected readonly short mDni;
        protected readonly int mBank;
        protected readonly string mData;

        /// <summary>
        /// Type 0 selects the reminder template and file name, and any other value selects the
        /// demand; the short bank widens to int in the shared constructor.
        /// </summary>
        internal wWezwanieDoZaplatyWPF(int typ, string iddok, short dni, short bank, string data, string nazwaFormy)
            : this(typ == 0 ? "wydrukPonaglenieDoZaplaty" : "wydrukWezwanieDoZaplaty", iddok, dni, bank, data, nazwaFormy)
        {
            NazwaPliku(typ == 0 ? "Ponaglenie do zapłaty" : "Wezwanie do zapłaty");
        }

        /// <summary>
        /// Does not set the file name; each calling constructor does that afterwards.
        /// </summary>
        protected wWezwanieDoZaplatyWPF(string szablon, string iddok, short dni, int bank, string data, string nazwaFormy)
            : base(nazwaFormy)
        {
            InitializeComponent();
            OnLoaded();
            mIdDok = iddok;
            mDni = dni;
            mBank = bank;
            mData = data;
            Firma = new cFirma();
            Report1.LoadFromString(Zasoby.Zasoby.Szablon(szablon));
        }

        internal void Drukuj(cWydrukTyp typ)
        {
            UstawieniaWygladu();
            ds_dane = new DataSet();
            Naglowek();
            DataTable t = Dokumenty();
            decimal suma = 0;
            foreach (DataRow r in t.Rows) suma += (decimal)r["pozostalo"];
            Report1.SetParameterValue("suma", suma);
            ds_dane.Tables.Add(t);
            Wykonaj(ds_dane, typ);
        }

        /// <summary>
        /// Dane firmy, dłużnika (z pierwszego dokumentu), daty, terminu i rachunku.
        /// </summary>
        protected void Naglowek()
        {
            Report1.SetParameterValue("stopka", mDanePodstawowe.Stopka_opis);
            Report1.SetParameterValue("firma", Firma.nazwa + "\n" + Firma.ulicaPelna + "\n" + Firma.kodPocztowy + " " + Firma.miejscowosc + "\nNIP: " + Firma.nip);
            Report1.SetParameterValue("miejscowosc", Firma.miejscowosc);
            cDok dok = new cDok();
            // Only the first id is read, so the debtor block comes from that document.
            dok.CzyJestDokumentPoId(System.Convert.ToInt32(mIdDok.Split(',')[0]));
            Report1.SetParameterValue("klient", dok.nazwaKontrahent + "\n" + dok.ulicaPelna + "\n" + dok.kodPocztowy + " " + dok.miasto + (string.IsNullOrEmpty(dok.nip) ? "" : "\nNIP: " + dok.nip));
            // mData goes through Convert.ToDateTime with the current culture, so text it cannot
            // read throws here.
            System.DateTime data = System.Convert.ToDateTime(mData);
            Report1.SetParameterValue("data", data.ToShortDateString());
            Report1.SetParameterValue("dni", mDni);
            // The deadline is the note date plus mDni days, so dni 7 gives a date one week later.
            Report1.SetParameterValue("termin", data.AddDays(mDni).ToShortDateString());
            string rachunek = "";
            // Bank id 0 means no account, and the parameter is then an empty string.
            if (mBank != 0)
            {
                cBanki bank = new cBanki();
                bank.CzyJestPoId(mBank);
                rachunek = bank.nazwa + " " + bank.nr;
            }
            Report1.SetParameterValue("bank", rachunek);
        }

        /// <summary>
        /// Wskazane dokumenty (id rozdzielone przecinkami) z kwotą pozostałą do zapłaty.
        /// </summary>
        protected DataTable Dokumenty()
        {
            var wartosci = new List<object>();
            // Each piece must parse as int, so an empty piece, such as one left by a trailing
            // comma, throws FormatException.
            foreach (string id in mIdDok.Split(',')) wartosci.Add(System.Convert.ToInt32(id));
            // There is one ? placeholder per id, so ids 1,5,9 give in (?,?,?), with wartosci
            // supplying the values.
            DataTable t = Tabela("wyniki", "select id, nazwa, wyst, termin, brutto, zaplacono from dok where id in (" + string.Join(",", wartosci.Select(w => "?")) + ") order by termin", wartosci);
            t.Columns.Add("pozostalo", typeof(decimal));
            // pozostalo is brutto minus zaplacono, rounded to 2 places, with an empty zaplacono
            // counted as 0; Drukuj and the interest note both read it as decimal.
            foreach (DataRow r in t.Rows)
                r["pozostalo"] = System.Math.Round(System.Convert.ToDecimal(r["brutto"]) - (r["zaplacono"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(r["zaplacono"])), 2);
            return t;
        }
    }
}
