/*
 * Dialog for the report of unsettled sales grouped by contractor. It reuses the unsettled-sales
 * form with rodzaj 0 and changes only the title and the print step. The search text given to the
 * constructor filters contractor names. Drukuj passes that text, the dialog's dates and the LinkW
 * text, which the report uses as its date criterion, then prints or previews and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz;

namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy fwNieRozliczonaSprzedazKontrahentow.xaml
    /// </summary>
    class fwNieRozliczonaSprzedazKontrahentowWPF : fwNieRozliczonaSprzedazWPF
    {
        private string mSzukana = "";
        internal fwNieRozliczonaSprzedazKontrahentowWPF(string Szukana)
            : base(0)
        {
            mSzukana = Szukana;
            this.Title = "Zobowiązania kontrahentów";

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
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                wNieRozliczonaSprzedazKontrahentowWPF rap_ns = new wNieRozliczonaSprzedazKontrahentowWPF(txtOd.Text, txtDo.Text, mSzukana, LinkW.Text, "rk");
                rap_ns.Drukuj(typ);
                // Only a preview opens an MDI child window; a direct print just closes the dialog.
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    WpfChildForm dd = new WpfChildForm(rap_ns, "Wydruk", "rk");
                    dd.MdiParent = mDanePodstawowe._MDI;
                    dd.Show();
                    
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // A failure keeps the dialog open, with both buttons enabled again and the message
                // shown.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }

         }
    }
}
