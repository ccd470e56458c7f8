/*
 * Dialog for one contractor's sales summary over a period. Drukuj passes the stored contractor id
 * and the dialog's date texts to the report, then prints it or shows it as a preview MDI child. In
 * both cases it closes the dialog.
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
    /// Logika interakcji dla klasy fwSprzedazKontrahenta.xaml
    /// </summary>
    partial class fwSprzedazKontrahentaWPF : fWydrukWPF
    {
        private int idK;
        internal fwSprzedazKontrahentaWPF(int id)
        {
            idK = id;
            InitializeComponent();
            this.Title = "Zestawienie sprzedaży za okres";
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
                // Lets the disabled button render before the report work blocks the UI thread.
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                wSprzedazKontahentaWPF rap_sprzedaz = new wSprzedazKontahentaWPF(idK, txtOd.Text, txtDo.Text, "rk");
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
                // On failure both buttons are enabled again, the message is shown and the dialog
                // stays open.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }

    }
}
