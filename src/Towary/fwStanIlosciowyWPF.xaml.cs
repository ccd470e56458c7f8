/*
 * Dialog for a stock quantity report: the three checkboxes ckbZero, ckbCeny and ckbWartosc and the
 * form name fstani are passed to wStanIlosciowyWPF, which prints or previews. A preview opens as
 * an MDI child tagged with the same form name; both outcomes close the dialog, while an error
 * re-enables the buttons and shows the message.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    internal partial class fwStanIlosciowyWPF : Window
    {
        private readonly string nazwaFormy = "fstani";

        public fwStanIlosciowyWPF()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape) Close();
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
            if (typ == cWydrukTyp.TYP_PODGLAD)
                btPodglad.IsEnabled = false;
            else
                btDrukuj.IsEnabled = false;

            // Lets WPF render the disabled button before the report is built on the UI thread.
            Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

            try
            { 
                // Null IsChecked values are treated as unchecked.
                wStanIlosciowyWPF wydruk = new wStanIlosciowyWPF(ckbZero.IsChecked ?? false, ckbCeny.IsChecked ?? false, ckbWartosc.IsChecked ?? false,nazwaFormy);
                wydruk.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                    new ZaldeVel.Class.WpfChildForm(wydruk, "Wydruk", nazwaFormy)
                    {
                        MdiParent = mDanePodstawowe._MDI
                    }.Show();
                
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
