/*
 * Records one payment against a document as a finance entry with one line, inside one database
 * transaction. Load shows the amount still due and, when the caller set Gotowka beforehand,
 * prefills the full amount as paid. Every edit of the amount reruns Przelicz. On save the amount
 * is rounded and checked, then Zapisz reloads the document, picks the register and sign, adds the
 * entry, reloads it for its id and adds the line pointing to it.
 */
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Settles a payment of one document with the finance module on: the amount paid goes to the
    /// cash register (KP/KW, when Gotowka) or the bank register (BP/BW) as a finance entry with
    /// one line against the document. rodzaj 0 is a sales document, 1 a purchase. lDo shows the
    /// amount due, lPo what is left (or the change when more is paid).
    /// </summary>
    internal partial class fRozlicz : Form
    {
        private readonly int idDok;
        private readonly int rodzaj;

        /// <summary>
        /// Read only in fRozlicz_Load, so it must be set before the form is shown; it also sets the
        /// initial state of chkGotowka.
        /// </summary>
        public bool Gotowka = false;

        internal fRozlicz(int idDok, int rodzaj)
        {
            InitializeComponent();
            this.idDok = idDok;
            this.rodzaj = rodzaj;
        }

        private void fRozlicz_Load(object sender, EventArgs e)
        {
            cDok d = new cDok();
            d.CzyJestDokumentPoId(idDok);
            // Due is what remains unpaid: brutto 123.00 with 23.00 already paid shows 100.00.
            lDo.Text = (d.brutto - d.zaplacono).ToString("0.00");
            txtZaplacono.Text = Gotowka ? lDo.Text : "0";
            chkGotowka.Checked = Gotowka;
            Przelicz();
        }

        private void Przelicz()
        {
            decimal zaplacono;
            decimal doZaplaty;
            if (!decimal.TryParse(txtZaplacono.Text, out zaplacono)) zaplacono = 0;
            if (!decimal.TryParse(lDo.Text, out doZaplaty)) doZaplaty = 0;
            // Abs lets one label show either the rest or the change: with 100.00 due, paying 30
            // gives 70.00 and paying 120 gives 20.00.
            lPo.Text = Math.Abs(doZaplaty - zaplacono).ToString("0.00");
        }

        private void txtZaplacono_TextChanged(object sender, EventArgs e)
        {
            Przelicz();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            decimal kwota;
            if (!decimal.TryParse(txtZaplacono.Text, out kwota))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wpisz kwotę zapłaty.");
                return;
            }
            // decimal.Round to two places uses banker's rounding, so 10.125 becomes 10.12; writing
            // the value back reruns Przelicz through TextChanged.
            kwota = decimal.Round(kwota, 2);
            txtZaplacono.Text = kwota.ToString("0.00");
            // A zero amount closes the form without touching the database; on failure the
            // transaction is rolled back and the form stays open.
            if (kwota != 0)
            {
                mDanePodstawowe.mDB.RozpocznijTransakcje();
                try
                {
                    Zapisz(kwota, chkGotowka.Checked);
                    mDanePodstawowe.mDB.ZatwierdzTransakcje();
                }
                catch (Exception ex)
                {
                    mDanePodstawowe.mDB.AnulujTransakcje();
                    cFunkcje.OknoWiadomosciBlad("Nie można zapisać do bazy: " + ex.Message);
                    return;
                }
            }
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            txtZaplacono.Text = "0";
            Close();
        }

        private void lDo_Click(object sender, EventArgs e)
        {
            txtZaplacono.Text = lDo.Text;
        }

        /// <summary>
        /// Income registers (KP, BP) for a sales receipt or a purchase refund, expense registers
        /// (KW, BW) otherwise; a purchase entry is kept as a negative amount.
        /// </summary>
        private void Zapisz(decimal kwota, bool gotowka)
        {
            cDok d = new cDok();
            d.CzyJestDokumentPoId(idDok);
            // Income when money flows to the firm: a positive sale or a negative purchase. A
            // negative sale or a positive purchase is an expense, so a cash purchase of 200 goes
            // to KW.
            bool przychod = (rodzaj == 0) == (kwota > 0);
            string rejestr = (gotowka ? "K" : "B") + (przychod ? "P" : "W");
            // A purchase keeps only the magnitude here, while a sale keeps its sign, so a sale
            // refund of -20 stays -20 in a KW or BW entry.
            decimal wartosc = rodzaj == 1 ? Math.Abs(kwota) : kwota;

            cKontrahent kontrahent = new cKontrahent();
            kontrahent.id = d.idKontrahent;
            kontrahent.CzyJest();
            cFirma firma = new cFirma();

            cFinanse finanse = new cFinanse();
            finanse.idK = d.idKontrahent;
            finanse.kodK = kontrahent.KodPocztowy;
            finanse.kodPoczt = kontrahent.KodPocztowy;
            finanse.miasto = kontrahent.miejscowosc;
            finanse.nip = kontrahent.nip;
            finanse.pesel = kontrahent.pesel;
            finanse.regon = kontrahent.regon;
            finanse.ulica = kontrahent.ulica;
            finanse.nrDomu = kontrahent.nrDomu;
            finanse.nrLokalu = kontrahent.nrLokalu;
            finanse.nipPrefixUE = kontrahent.nipPrefixUE;
            finanse.krs = kontrahent.krs;
            finanse.nazwaK = kontrahent.nazwa;
            finanse.miejsce = string.IsNullOrEmpty(firma.wystawienie) ? firma.miejscowosc : firma.wystawienie;
            finanse.kwota = wartosc;
            finanse.rozliczono = wartosc;
            finanse.doRozliczenia = 0;
            finanse.rozlicz = true;
            finanse.opis = !string.IsNullOrEmpty(d.nrDokDostawcy) ? d.nrDokDostawcy + " (" + d.nazwa + ")" : d.nazwa;
            if (!przychod)
            {
                finanse.subTyp = 1;
                if (rodzaj == 1)
                {
                    finanse.kwota = -wartosc;
                    finanse.rozliczono = -wartosc;
                }
            }
            finanse.data = DateTime.Now;
            finanse.typ = new cTypDok(rejestr).id;
            finanse.wystawil = d.wystawil;
            finanse.Dodaj();
            // Reloading by the inserted id fills finanse.id, which the line needs as poz_f_id, so
            // this must follow Dodaj.
            finanse.CzyJest(finanse.mId_insert);

            cFinansePoz finansePoz = new cFinansePoz();
            finansePoz.poz_f_id = finanse.id;
            // A sales document is linked through dok_id and a purchase through koszt_id; the other
            // id stays 0.
            finansePoz.dok_id = rodzaj == 1 ? 0 : d.id;
            finansePoz.koszt_id = rodzaj == 1 ? d.id : 0;
            finansePoz.nazwa = finanse.opis;
            finansePoz.termin = d.termin;
            finansePoz.data = d.wyst;
            // The line amount is what was due before this payment. For a purchase expense, both
            // this amount and rozliczono are negated: brutto 500 with 100 paid, paying 200 now,
            // gives -400 and -200.
            finansePoz.kwota = d.brutto - d.zaplacono;
            finansePoz.rozliczono = rodzaj == 1 && !przychod ? -wartosc : wartosc;
            if (rodzaj == 1 && !przychod)
                finansePoz.kwota = -(d.brutto - d.zaplacono);
            finansePoz.Dodaj();
        }
    }
}
