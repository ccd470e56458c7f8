/*
 * Dialog for a payments-for-period report: the kind passed in sets the title and goes to the
 * report. Drukuj disables the pressed button and builds a wPlatnosciWPF from the kind and the
 * txtOd/txtDo text. It then prints or previews the report, showing a preview in a child window
 * under the main MDI parent, and closes.
 */
using FastReport;
using System;
using System.Reflection.Emit;
using System.Windows;
using System.Windows.Controls;

namespace ZaldeVel.Finanse
{
    internal class fwPlatnosciWPF : fWydrukWPF
    {
        int Rodz;

        internal fwPlatnosciWPF(int rodzaj)
        {
            Rodz = rodzaj;
            InitializeComponent();

            // Kind 0 gets the general title and 4 the cash title; any other value, such as 1, gets
            // the bank title.
            if (Rodz == 0)
                Title = "Płatności za okres";
            else if (Rodz == 4)
                Title = "Płatności za okres Kasa";
            else
                Title = "Płatności za okres Bank";
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {
                if (typ == cWydrukTyp.TYP_PODGLAD)
                    btPodglad.IsEnabled = false;
                else
                    btDrukuj.IsEnabled = false;

                // An empty invoke at Render priority lets the disabled button repaint before the
                // report is built.
                Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

                wPlatnosciWPF raport = new wPlatnosciWPF(Rodz, txtOd.Text, txtDo.Text, "rkp");
                raport.Drukuj(typ);

                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    ZaldeVel.Class.WpfChildForm OknoWydruk = new ZaldeVel.Class.WpfChildForm(raport, "Wydruk", "rkp");
                    OknoWydruk.MdiParent = mDanePodstawowe._MDI;
                    OknoWydruk.Show();
                }

                Close();
            }
            catch (Exception ex)
            {
                // Either button may have been disabled above, so both are restored and the window
                // stays open.
                btDrukuj.IsEnabled = true;
                btPodglad.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
