/*
 * Dialog that prints or previews a cash report for one date, which starts as today. Drukuj
 * disables the pressed button, turns the rbTyp radio into a kind and builds a wRaportKasowyWPF. A
 * preview opens in a child window under the main MDI parent. A successful print closes the dialog,
 * as do Escape and the cancel button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZaldeVel.Class;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Interaction logic for fwRaportKasowyWPF.xaml
    /// </summary>
    internal partial class fwRaportKasowyWPF : Window
    {
        public fwRaportKasowyWPF()
        {
            InitializeComponent();
            txtData.SelectedDate = DateTime.Now.Date;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btDrukuj_Click(object sender, RoutedEventArgs e)
        {
            Drukuj(cWydrukTyp.TYP_DRUKUJ);
        }

        private void btPodglad_Click(object sender, RoutedEventArgs e)
        {
            Drukuj(cWydrukTyp.TYP_PODGLAD);
        }

        private void Drukuj(cWydrukTyp typ)
        {
            try
            {
                if (typ == cWydrukTyp.TYP_PODGLAD)
                    btPodglad.IsEnabled = false;
                else
                    btDrukuj.IsEnabled = false;

                // Runs an empty action at Render priority so the disabled button is drawn before
                // the report work holds the UI thread.
                Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

                int rodzaj = 0;

                // Unchecked gives kind 1; checked, or a null IsChecked, keeps 0.
                if (rbTyp.IsChecked == false)
                    rodzaj = 1;

                // The date uses the current culture's short date pattern; with no date selected,
                // null is passed.
                wRaportKasowyWPF raport = new wRaportKasowyWPF(txtData.SelectedDate?.ToString("d"), rodzaj, "rkp");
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
                // Either button may have been disabled, so both are restored and the window stays
                // open after the error.
                btDrukuj.IsEnabled = true;
                btPodglad.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
