/*
 * Print dialog for product profits over a date range; its Drukuj override hands the date texts and
 * the search text from the constructor to wZyskiTowarowWPF, then prints or previews and closes.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    internal class fwZyskiTowarowWPF : fWydrukWPF
    {
        private cFirma Firma;
        private string mSzukana = "";

        internal fwZyskiTowarowWPF(string Szukana)
        {
            mSzukana = Szukana;
            Title = "Zyski towarów za okres";

            InitializeComponent();
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
                btPodglad.IsEnabled = false;
            else
                btDrukuj.IsEnabled = false;

            // Render-priority no-op lets the disabled button redraw before the report runs.
            Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);
            
            try
            {
                wZyskiTowarowWPF wydruk = new wZyskiTowarowWPF(txtOd.Text, txtDo.Text, mSzukana, "rt");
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
                // Re-enabling both buttons after an error lets the user try again.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
