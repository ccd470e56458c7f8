/*
 * Dialog for choosing which columns a price list printout includes, then printing it or opening a
 * preview. The window keeps the product list passed to its constructor, reads its checkboxes when
 * a button is clicked and hands both to the wCennikWPF report, which does the printing. A preview
 * is shown as a child of the main MDI window and closes this dialog; a direct print leaves the
 * dialog open.
 */
using System.Windows;

using System;
using System.Windows.Forms;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    /// <summary>
    /// Logika interakcji dla klasy fwCennikWPF.xaml
    /// </summary>
    internal partial class fwCennikWPF : Window
    {
        protected int height_window;
        protected int width_window;

        private fListaTowarow obj;
        public Action? CloseHost { get; set; }
        private readonly string nazwaFormy = "WC";

        public fwCennikWPF(fListaTowarow lista)
        {
            InitializeComponent();
            obj = lista;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // When mDanePodstawowe.ZwolnienieZVAT is set, both net/gross checkboxes are hidden;
            // Hidden, unlike Collapsed, keeps their space in the layout.
            if (mDanePodstawowe.ZwolnienieZVAT)
            {
                cbBrutto.Visibility = Visibility.Hidden;
                cbNetto.Visibility = Visibility.Hidden;
            }
        }
        
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Marking the key handled stops Escape from reaching further handlers once the
                // window is closing.
                e.Handled = true;
                Close();
            }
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
                // IsChecked is a nullable bool, so an indeterminate checkbox is passed to the
                // report as false.
                wCennikWPF wydruk = new wCennikWPF(obj, cbNazwa.IsChecked ?? false, cbKod.IsChecked ?? false, cbA.IsChecked ?? false, cbB.IsChecked ?? false, cbC.IsChecked ?? false, cbD.IsChecked ?? false, cbNetto.IsChecked ?? false, cbBrutto.IsChecked ?? false, "cennik");
                wydruk.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    new ZaldeVel.Class.WpfChildForm(wydruk, "Wydruk", "cennik")
                    {
                        MdiParent = mDanePodstawowe._MDI
                    }.Show();
                    Close();
                }
            }
            catch (Exception ex)
            {
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
