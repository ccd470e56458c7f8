/*
 * Shows the date-range dialog for the VAT or OSS sales register and runs it. The constructor
 * titles the window by rodzaj. Drukuj disables the pressed button and builds wRejestrSprzedazyWPF
 * from the range texts and rodzaj. It then previews the report as an MDI child or prints it, and
 * closes only on success.
 */
using System;
using System.Windows.Threading;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    internal class fwRejestSprzedazyWPF : fWydrukWPF
    {
        private readonly int mRodzaj;

        /// <summary>
        /// Rodzaj: 0 rejestr sprzedaży, 1 rejestr zakupów, 2 rejestr OSS.
        /// </summary>
        internal fwRejestSprzedazyWPF(int rodzaj)
        {
            InitializeComponent();
            mRodzaj = rodzaj;
            // Any rodzaj other than 1 or 2 gets the sales VAT title.
            Title = rodzaj == 1 ? "Rejestr zakupów VAT" : rodzaj == 2 ? "Rejestr sprzedaży OSS" : "Rejestr sprzedaży VAT";
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
                btPodglad.IsEnabled = false;
            else
                btDrukuj.IsEnabled = false;
            // Odświeżenie wyłączonego przycisku przed budową raportu.
            Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Render);
            try
            {
                var f = new wRejestrSprzedazyWPF(txtOd.Text, txtDo.Text, mRodzaj, "rejest");
                f.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    new WpfChildForm(f, "Wydruk", "rejest") { MdiParent = mDanePodstawowe._MDI }.Show();
                }
                Close();
            }
            catch (Exception ex)
            {
                // On failure both buttons come back on and the dialog stays open.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
