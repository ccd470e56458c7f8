using System;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz.Faktura
{
    /// <summary>
    /// One line of a cash receipt (KP): a title and an amount. The caller reads Nazwa, Kwota and
    /// Zapisane after ShowDialog; the same instance is reused for adding and editing.
    /// </summary>
    internal partial class fAddKP : Form
    {
        private bool mZapisane;
        private readonly string nazwaFormy = "DKP";

        internal fAddKP()
        {
            InitializeComponent();
        }

        public bool Zapisane => mZapisane;

        public string Nazwa
        {
            get => txtNazwa.Text;
            set => txtNazwa.Text = value;
        }

        public decimal Kwota
        {
            get
            {
                decimal kwota;
                return decimal.TryParse(txtKwota.Text, out kwota) ? kwota : 0;
            }
            set => txtKwota.Text = value.ToString();
        }

        // czyści wszystkie wartości
        public void Wyczysc()
        {
            mZapisane = false;
            txtNazwa.Text = "";
            txtKwota.Text = "0";
        }

        private void fAddKP_Load(object sender, EventArgs e)
        {
            new ObslugaFormy(this, nazwaFormy).OdczytaniePozycji();
        }

        private void fAddKP_VisibleChanged(object sender, EventArgs e)
        {
            // The dialog is reused; every showing starts as not saved.
            if (Visible)
            {
                mZapisane = false;
                txtNazwa.Focus();
            }
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNazwa.Text))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Musisz podać tytuł wpłaty!");
                txtNazwa.Focus();
                return;
            }
            mZapisane = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            mZapisane = false;
            Close();
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                txtKwota.Focus();
            }
        }

        private void fAddKP_FormClosed(object sender, FormClosedEventArgs e)
        {
            new ObslugaFormy(this, nazwaFormy).ZapiszPozycji();
        }
    }
}
