/*
 * Dialog that takes a date range, preset to the current year, and opens one contractor's
 * turnover-by-goods pie chart in a preview MDI child window. There is no summing option: Drukuj
 * passes only the contractor id and the two date texts to the chart report, then closes itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy fwDObrotyKlientowKolowy.xaml
    /// </summary>
    class fwDObrotyKlientowKolowyWPF : fWydrukWPF
    {
        private int mIdK;
        internal fwDObrotyKlientowKolowyWPF(int IdK)
        {
            mIdK = IdK;

            this.Title = "Wykres obrotów kontrahenta wg towarów";

            cOkresy okres = new cOkresy("wyst");
            cDatyOdDo daty = okres.BiezacyRok();
            txtOd.SelectedDate = daty.dataOd;
            txtDo.SelectedDate = daty.dataDo;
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
                // Lets the dispatcher finish render work so the button appears disabled before the
                // report is built.
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                wWykresObrotyKlientaKolowyWPF rap = new wWykresObrotyKlientaKolowyWPF(mIdK, txtOd.Text, txtDo.Text, "rk");
                // Prepared as a preview regardless of which button invoked Drukuj.
                rap.Drukuj(cWydrukTyp.TYP_PODGLAD);
                WpfChildForm dd = new WpfChildForm(rap, "Wydruk", "rk");
                dd.MdiParent = mDanePodstawowe._MDI;
                dd.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                // Re-enables both buttons so the user can retry after the error message.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
