/*
 * Print dialog for product turnover over a date range: its Drukuj override builds the
 * wObrotyTowarowWPF report from the two date fields and the search text given to the constructor,
 * then prints or previews and closes.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    internal class fwObrotyTowarowWPF : fWydrukWPF
    {
        private string mSzukana = "";

        internal fwObrotyTowarowWPF(string Szukana)
        {
            mSzukana = Szukana;
            Title = "Obroty towarów za okres";
            InitializeComponent();
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
                btPodglad.IsEnabled = false;
            else
                btDrukuj.IsEnabled = false;

            // After the clicked button is disabled, this empty Render-priority call lets WPF draw
            // that change before the report work blocks the UI thread.
            Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

            try
            {
                wObrotyTowarowWPF wydruk = new wObrotyTowarowWPF(txtOd.Text, txtDo.Text, mSzukana, "rt");
                wydruk.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                    new ZaldeVel.Class.WpfChildForm(wydruk, "Wydruk", "rt")
                    {
                        MdiParent = mDanePodstawowe._MDI
                    }.Show();

                Close();
            }
            catch (Exception ex)
            {
                // On failure both buttons are re-enabled so the user can retry.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
