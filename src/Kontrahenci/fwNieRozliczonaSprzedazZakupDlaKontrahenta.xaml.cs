/*
 * Dialog for the unsettled documents of a single contractor, serving both sales and purchases. The
 * rodz value is passed to the base dialog and also kept in rodzaj. A value of 0 gives the sales
 * title and any other value the purchases title, and the same value goes on to the report. Drukuj
 * sends the id, rodzaj, LinkW text and date texts to the report, prints or previews it, and
 * closes.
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
    /// Logika interakcji dla klasy fwNieRozliczonaSprzedazZakupDlaKontrahenta.xaml
    /// </summary>
    class fwNieRozliczonaSprzedazZakupDlaKontrahentaWPF : fwNieRozliczonaSprzedazWPF
    {
        private Int32 m_id;
        private Int32 rodzaj;

        internal fwNieRozliczonaSprzedazZakupDlaKontrahentaWPF(Int32 ID, Int32 rodz)
            : base(rodz)
        {
            m_id = ID;
            rodzaj = rodz;
            if (rodzaj == 0)
            {
                this.Title = "Nierozliczona sprzedaż dla kontrahenta";
            }
            else
            {
                this.Title = "Nierozliczone zakupy od dostawcy";
            }
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {
                Int32 ID = m_id;
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    btPodglad.IsEnabled = false;

                }
                else
                {
                    btDrukuj.IsEnabled = false;
                }
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                // The argument order differs from the contractors' report: the criterion text
                // comes before the two dates.
                wNieRozliczonaSprzedazZakupDlaKontrahentaWPF rap_ns_zakup = new wNieRozliczonaSprzedazZakupDlaKontrahentaWPF(ID, rodzaj, LinkW.Text, txtOd.Text, txtDo.Text, "rk");
                rap_ns_zakup.Drukuj(typ);
                // Only a preview opens an MDI child window; printing closes the dialog directly.
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    WpfChildForm dd = new WpfChildForm(rap_ns_zakup, "Wydruk", "rk");
                    dd.MdiParent = mDanePodstawowe._MDI;
                    dd.Show();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Buttons are enabled again and the error is shown; the dialog stays open.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
