/*
 * Sets up the sales document form. The constructor builds the designer controls, fills the
 * payment-method and currency combo boxes from dictionary records, and turns on form-level key
 * preview. The handlers below switch between the item grid and the advance-payment panel, turn
 * Enter into Tab in the bank field, and show or hide the due-date field.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZaldeVel;
using ZaldeVel.Class;
using System.Collections;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fDokument : System.Windows.Forms.Form
    {
        #region Inicjalizacja, prezentacja formy i DISPOSEDR

        /// <summary>
        /// Konstruktor aplikacji
        /// </summary>
        internal fDokument()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Slownik = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);

            cSlownik s = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);
            ArrayList 	lst = new ArrayList();
            int 	i = 0;
            // Any exception while loading the payment forms is swallowed, leaving cbPlatnosc
            // unbound instead of stopping the form from opening.
            try{

            
            s.Odswiez();
            s.pierwszyRekord();
            i = 1;

            lst = new ArrayList();

            // Records are read until czyPoczatek() returns true, so if it is already true after
            // pierwszyRekord() the list stays empty.
            while(!s.czyPoczatek())
            {

                // The display name and the id as text go into ListValues; the LongName and
                // ShortName members bound below must be properties of ListValues or the binding
                // fails.
                lst.Add(new ListValues(s.nazwa, s.id.ToString()));
                i = i+1;

                s.nastepnyRekord();
            }

            cbPlatnosc.DataSource = lst;
            cbPlatnosc.DisplayMember = "LongName";
            cbPlatnosc.ValueMember = "ShortName";


            }
            catch{}

            // Uses the same load-and-bind pattern for currencies, but each entry shows the
            // currency code rather than a name.
            s = new cSlownik(cSlownikPola.TYP_WALUTA);
            lst = new ArrayList();
            i = 0;
            try
            {

                s.Odswiez();
                s.pierwszyRekord();
                i = 1;

                lst = new ArrayList();

                while (!s.czyPoczatek())
                {

                    lst.Add(new ListValues(s.kod, s.id.ToString()));
                    i = i + 1;

                    s.nastepnyRekord();
                }

                cbWaluta.DataSource = lst;
                cbWaluta.DisplayMember = "LongName";
                cbWaluta.ValueMember = "ShortName";

            }
            catch { }
            // Lets the form's own key handlers see keystrokes before the focused control does.
            this.KeyPreview = true;

        }
        /// <summary>
        /// Niszczy formę
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        #endregion

        #region "Zaliczki"
        /// <summary>
        /// Zmienia widocznosc kontrolkek przycisku zaliczki
        /// </summary>
        protected void btZaliczki_Click(object sender, System.EventArgs e)
        {
            // The button caption doubles as the mode flag: "Pozycje" means the advance panel is
            // showing, so clicking returns to the item grid and its editing buttons.
            if (btZaliczki.Text == "Pozycje"){
                // POKAZUJE ELEMENTY
                btDodaj.Visible=true;
                btZmien.Visible=true;
                btUsun.Visible=true;
                btRabatCalosciowy.Visible=true;

                // ZMIENIAM PODPIS
                btZaliczki.Text = "Zaliczki";

                // UKRYWAM ZALICZKI
                panelZaliczki.Visible = false;
                Grid.Visible = true;
            }
            else{
                // UKRYWAM ELEMENTY
                btDodaj.Visible=false;
                btZmien.Visible=false;
                btUsun.Visible=false;
                btRabatCalosciowy.Visible=false;

                // ZMIENIAM PODPIS
                btZaliczki.Text = "Pozycje";

                // POKAZUJE ZALICZKI
                panelZaliczki.Visible = true;
                Grid.Visible = false;
            }
        }

        protected void ccBanki_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is Enter; marking it handled stops the default beep or submit, and the
            // simulated Tab moves focus to the next control.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
        #endregion


        private void chbBezTerminu_CheckedChanged(object sender, EventArgs e)
        {
            if (chbBezTerminu.Checked)
            {
                // For documents whose type abbreviation is "WZ", the checkbox never changes the
                // due-date controls in either branch.
                if (typ_Dok.Skrot != "WZ")
                {
                    lblTermin.Visible = false;
                    txtTermin.Visible = false;
                }
            }
            else
            {
                if (typ_Dok.Skrot != "WZ")
                {
                    lblTermin.Visible = true;
                    txtTermin.Visible = true;
                }
            }
        }




        /// <summary>
        /// Nazwa formy
        /// </summary>
        protected string nazwaFormy = "Dok";


        private bool enter = true;
    }
}
