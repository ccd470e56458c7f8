/*
 * Dialog for unsettled purchases across suppliers, built on the unsettled-sales form with rodzaj
 * 0. The constructor's search text filters names in the report. Drukuj passes that text with the
 * dates and the LinkW criterion text to the purchases report, prints or previews it, and closes.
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
    /// Logika interakcji dla klasy fwNieRozliczoneZakupy.xaml
    /// </summary>
    class fwNieRozliczoneZakupyWPF : fwNieRozliczonaSprzedazWPF
    {
        private string mSzukana = "";
        internal fwNieRozliczoneZakupyWPF(string Szukana)
            : base(0)
        {
            mSzukana = Szukana;
            this.Title = "Należności dostawców";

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
                // Lets the disabled button render before the report work starts.
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                wNieRozliczoneZakupyWPF rap_ns = new wNieRozliczoneZakupyWPF(txtOd.Text, txtDo.Text, mSzukana, LinkW.Text, "rk");
                rap_ns.Drukuj(typ);
                // Only a preview opens an MDI child window; printing closes the dialog directly.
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
                // On failure the buttons are enabled again and the dialog stays open with the
                // error message.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }

        }

    }
}
