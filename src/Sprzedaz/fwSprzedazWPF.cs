/*
 * Dialog that builds a period listing of sales, purchases or costs. The constructor's kind sets
 * the title and goes unchanged to wSprzedazWPF, whose kinds 0 to 2 mean the same. Drukuj builds
 * the report from the two date boxes and, for a preview, shows it in an MDI child window.
 */
using System;
using System.Windows.Threading;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    internal class fwSprzedazWPF : fWydrukWPF
    {
        private readonly int mRodzaj;

        /// <summary>
        /// Rodzaj: 0 sprzedaż, 1 zakupy, 2 koszty.
        /// </summary>
        internal fwSprzedazWPF(int rodzaj)
        {
            InitializeComponent();
            mRodzaj = rodzaj;
            Title = rodzaj == 1 ? "Zakupy za okres" : rodzaj == 2 ? "Koszty za okres" : "Sprzedaż za okres";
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
                var f = new wSprzedazWPF(txtOd.Text, txtDo.Text, mRodzaj, "sz");
                f.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    new WpfChildForm(f, "Wydruk", "sz") { MdiParent = mDanePodstawowe._MDI }.Show();
                }
                // Close is reached only when no exception occurs; on failure both buttons come
                // back on and the dialog stays open.
                Close();
            }
            catch (Exception ex)
            {
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
