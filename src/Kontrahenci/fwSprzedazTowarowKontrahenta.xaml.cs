/*
 * Dialog for goods sold to, or bought from, one contractor over a period. The rodz value picks the
 * title, 0 for sales and any other value for purchases, and goes with the contractor id and date
 * texts to the report. Drukuj prints or previews that report and closes.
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
    /// Logika interakcji dla klasy fwSprzedazTowarowKontrahenta.xaml
    /// </summary>
    partial class fwSprzedazTowarowKontrahentaWPF : fWydrukWPF
    {
        private Int32 rodzaj;
        private int idK;
        internal fwSprzedazTowarowKontrahentaWPF(int id, Int32 rodz)
        {
            idK = id;
            rodzaj = rodz;
            InitializeComponent();
            if (rodzaj == 0)
            {
                this.Title = "Sprzedaż towarów dla kontrahenta";
            }
            else
            {
                this.Title = "Zakupy towarów od dostawcy";
            }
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
                // rodzaj is passed on unchanged, so the report makes the same sales or purchases
                // choice that set the title.
                wSprzedazTowarowKontrahentaWPF rap_sprzedaztowarKontrahenta = new wSprzedazTowarowKontrahentaWPF(idK, rodzaj, txtOd.Text, txtDo.Text, "rk");
                rap_sprzedaztowarKontrahenta.Drukuj(typ);
                // Only a preview opens an MDI child window; a direct print just closes the dialog.
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    WpfChildForm dd = new WpfChildForm(rap_sprzedaztowarKontrahenta, "Wydruk", "rk");
                    dd.MdiParent = mDanePodstawowe._MDI;
                    dd.Show();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Failure leaves the dialog open with both buttons enabled and the error shown.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
