/*
 * Builds and prints a cash-on-delivery parcel label from the values in its text boxes. The caller
 * fills the sender boxes and the buyer and recipient address properties. Switching the radio
 * buttons copies one of those address sets into the addressee boxes, and editing the amount or fee
 * refreshes the total. Preview and print both go through Wydruk and then close the dialog.
 */
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Cash-on-delivery printout for a parcel, filled from a sales document by the list. The
    /// addressee is the buyer or the delivery recipient (radio buttons); Razem is the amount to
    /// collect plus the fee. Prints through wPotwierdzenieNadaniaWPF, with the amount, fee, total,
    /// account, phone and title passed as report parameters.
    /// </summary>
    internal partial class fwNadrukNaPaczke : Form
    {
        private readonly string nazwaWydruku = "NadrukNaPaczke";

        /// <summary>
        /// Properties without Od hold the buyer's address and those with Od the recipient's; only
        /// the recipient has a second name line.
        /// </summary>
        public string Adresat { get; set; }
        public string AdresatOd { get; set; }
        public string Adresat2Od { get; set; }
        public string KodPocztowy { get; set; }
        public string KodPocztowyOd { get; set; }
        public string Miejscowosc { get; set; }
        public string MiejscowoscOd { get; set; }
        public string Ulica { get; set; }
        public string UlicaOd { get; set; }

        internal fwNadrukNaPaczke()
        {
            InitializeComponent();
        }

        /// <summary>
        /// rbOdbiorca has no handler of its own; choosing it unchecks rbkontrahent, which runs this
        /// method. The designer sets Checked before attaching the handler, so nothing is copied
        /// until the selection first changes.
        /// </summary>
        private void rbkontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (rbkontrahent.Checked)
            {
                txtAdresat.Text = Adresat;
                txtAdresat2.Text = "";
                txtAdresat_ul.Text = Ulica;
                txtAdresat_kod.Text = KodPocztowy;
                txtAdresat_miasto.Text = Miejscowosc;
            }
            else
            {
                txtAdresat.Text = AdresatOd;
                txtAdresat2.Text = Adresat2Od;
                txtAdresat_ul.Text = UlicaOd;
                txtAdresat_kod.Text = KodPocztowyOd;
                txtAdresat_miasto.Text = MiejscowoscOd;
            }
        }

        // Text that cannot be parsed counts as 0, as in the list that opens the form.
        private void txtKwota_TextChanged(object sender, EventArgs e)
        {
            decimal kwota, oplata;
            if (!decimal.TryParse(txtKwota.Text, out kwota)) kwota = 0;
            if (!decimal.TryParse(txtOplata.Text, out oplata)) oplata = 0;
            // Also runs for txtOplata. An amount of 120 with a fee that is not a number gives
            // 120.00.
            lblRazem.Text = (kwota + oplata).ToString("0.00");
        }

        private wPodgladWPF Wydruk(cWydrukTyp typ)
        {
            // The label prints what is in the boxes, so manual edits made after a radio-button
            // copy are kept.
            DanePaczka dane = new DanePaczka
            {
                Nadawca = txtNadawca.Text,
                Nadawca_ulica = txtNadawca_ulica.Text,
                Nadawca_kod = txtNadawca_Kod.Text,
                Nadawca_Miasto = txtNadawca_Miasto.Text,
                Adresat = txtAdresat.Text,
                Adresat2 = txtAdresat2.Text,
                Adres = txtAdresat_ul.Text,
                Kod = txtAdresat_kod.Text,
                Miasto = txtAdresat_miasto.Text
            };
            var w = new wPotwierdzenieNadaniaWPF(dane, nazwaWydruku);
            // Parameters take the box texts as typed, so only razem is in the 0.00 format.
            w.Report1.SetParameterValue("kwota", txtKwota.Text);
            w.Report1.SetParameterValue("oplata", txtOplata.Text);
            w.Report1.SetParameterValue("razem", lblRazem.Text);
            w.Report1.SetParameterValue("rachunek", txtRachunek.Text);
            w.Report1.SetParameterValue("telefon", txtTelefon.Text);
            w.Report1.SetParameterValue("tytulem", txtTytulem.Text);
            w.Drukuj(typ);
            return w;
        }

        private void btPodglad_Click(object sender, EventArgs e)
        {
            // The preview lives on as a child of the main window after this dialog closes.
            new WpfChildForm(Wydruk(cWydrukTyp.TYP_PODGLAD), "Wydruk", nazwaWydruku) { MdiParent = mDanePodstawowe._MDI }.Show();
            Close();
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            Wydruk(cWydrukTyp.TYP_DRUKUJ);
            Close();
        }
    }
}
