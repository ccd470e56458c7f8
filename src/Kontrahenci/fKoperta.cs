/*
 * Fills six address boxes from a document or a contractor through Przepisz and lets the user edit
 * them. At print time Dane reads the boxes into a DanePaczka, and the virtual Wydruk turns that
 * into a print. fEtykieta overrides Wydruk and nazwaWydruku to print a label instead. Preview
 * shows the returned print in an MDI child window, while print sends it straight away. Both
 * buttons close the dialog.
 */
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Envelope for one addressee. The address comes from a document (its delivery recipient when
    /// set, else the buyer) or from a contractor, can be changed here, and is printed through
    /// wKopertaWPF.
    /// </summary>
    internal partial class fKoperta : Form
    {
        /// <summary>
        /// Passed both to the print and to the preview window; subclasses replace it in their
        /// constructor.
        /// </summary>
        protected string nazwaWydruku = "koperta";

        internal fKoperta()
        {
            InitializeComponent();
        }

        public void Przepisz(cDok dok)
        {
            // The delivery recipient is used whenever its name is non-empty, and only that branch
            // fills the second addressee line.
            if (!string.IsNullOrEmpty(dok.odbiorca))
                Wpisz(dok.odbiorca, dok.odbiorca2, dok.ulicaPelnaOdbiorca, dok.kodPocztowyOdbiorca, dok.miejscowoscOdbiorca, dok.krajOdbiorca);
            else
                Wpisz(dok.nazwaKontrahent, "", dok.ulicaPelna, dok.kodPocztowy, dok.miasto, dok.kraj);
        }

        public void Przepisz(cKontrahent kontrahent)
        {
            // A contractor has no second name line, so that box is cleared.
            Wpisz(kontrahent.nazwa, "", kontrahent.ulicaPelna, kontrahent.KodPocztowy, kontrahent.miejscowosc, kontrahent.kraj);
        }

        private void Wpisz(string adresat, string adresat2, string adres, string kod, string miasto, string kraj)
        {
            txtAdresat.Text = adresat;
            txtAdresat2.Text = adresat2;
            txtAdres.Text = adres;
            txtKod.Text = kod;
            txtMiasto.Text = miasto;
            txtKraj.Text = kraj;
        }

        /// <summary>
        /// Reads the boxes at print time, so the user's edits are what gets printed.
        /// </summary>
        protected DanePaczka Dane()
        {
            return new DanePaczka
            {
                Adresat = txtAdresat.Text,
                Adresat2 = txtAdresat2.Text,
                Adres = txtAdres.Text,
                Kod = txtKod.Text,
                Miasto = txtMiasto.Text,
                Kraj = txtKraj.Text
            };
        }

        protected virtual wPodgladWPF Wydruk(cWydrukTyp typ)
        {
            var w = new wKopertaWPF(new DanePaczka[] { Dane() }, nazwaWydruku);
            w.Drukuj(typ);
            return w;
        }

        private void btPodglad_Click(object sender, EventArgs e)
        {
            // The same print object built for preview is hosted in the child window, which
            // outlives this dialog.
            new WpfChildForm(Wydruk(cWydrukTyp.TYP_PODGLAD), "Wydruk", nazwaWydruku) { MdiParent = mDanePodstawowe._MDI }.Show();
            Close();
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Wydruk(cWydrukTyp.TYP_DRUKUJ);
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
