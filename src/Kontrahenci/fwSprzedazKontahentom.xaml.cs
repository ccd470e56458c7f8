/*
 * Dialog for the sales-to-contractors report over a period. The constructor stores the search
 * text, and Drukuj passes it with the dialog's date texts to the report. It then prints the report
 * or shows it as a preview MDI child and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using ZaldeVel.Class;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy fwSprzedazKontahentom.xaml
    /// </summary>
    partial class fwSprzedazKontahentomWPF : fWydrukWPF
    {
        private string mSzukana = "";
        internal fwSprzedazKontahentomWPF(string Szukana)
        {
            mSzukana = Szukana;
            InitializeComponent();
            this.Title = "Sprzedaż kontrahentom za okres";
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    btPodglad.IsEnabled = false;
                }
                else
                {
                    btDrukuj.IsEnabled = false;
                }
                // Lets the disabled button render before the report is generated.
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                wSprzedazKontahentomWPF rap_sprzedaz = new wSprzedazKontahentomWPF(txtOd.Text, txtDo.Text, mSzukana, "rk");
                rap_sprzedaz.Drukuj(typ);
                // Only a preview opens an MDI child window; a direct print just closes the dialog.
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    WpfChildForm dd = new WpfChildForm(rap_sprzedaz, "Wydruk", "rk");
                    dd.MdiParent = mDanePodstawowe._MDI;
                    dd.Show();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Failure leaves the dialog open with both buttons enabled and shows the exception
                // text.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
