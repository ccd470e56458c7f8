/*
 * Lets the user pick a date range and then preview or print: the constructor fills both date
 * pickers with the current month and builds menuOkresy from cOkresy.ListaPrzedzialow, btOkres
 * drops that menu under itself, and each menu entry replaces both dates with its period's range.
 * The two buttons differ only in the cWydrukTyp they hand to the virtual Drukuj, and Escape closes
 * the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZaldeVel.Class.Okresy;

namespace ZaldeVel
{
    /// <summary>
    /// Okno bazowe dialogów wydruków (fw*WPF): zakres dat z menu okresów, przyciski Podgląd i
    /// Drukuj. Klasy pochodne dodają swoje pola do siatki Pola (wiersze 0 i 4 są wolne) lub
    /// Glowne (kolumna 1, wiersz 1) i nadpisują Drukuj.
    /// </summary>
    internal partial class fWydrukWPF : Window
    {
        internal fWydrukWPF()
        {
            // Wczytanie XAML już tutaj: część klas pochodnych sięga po FindName("Pola") bez
            // wywołania InitializeComponent; ponowne wywołanie nic nie robi.
            InitializeComponent();

            cDatyOdDo daty = new cOkresy().BiezacyMiesiac();
            txtOd.SelectedDate = daty.dataOd;
            txtDo.SelectedDate = daty.dataDo;

            foreach (ListValues okres in cOkresy.ListaPrzedzialow())
            {
                if (okres.ShortName == "0") continue;
                // The period code travels in Tag as a string; menuOkresy_Click turns it back into
                // a number with Convert.ToInt32 and matches it against the cOkresy constants.
                MenuItem pozycja = new MenuItem { Header = okres.LongName, Tag = okres.ShortName };
                pozycja.Click += menuOkresy_Click;
                menuOkresy.Items.Add(pozycja);
            }
        }

        /// <summary>
        /// Empty here, so both buttons do nothing until a derived window overrides it; the argument
        /// tells the override whether to show a preview or print.
        /// </summary>
        protected virtual void Drukuj(cWydrukTyp typ)
        {
        }

        protected virtual void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btPodglad_Click(object sender, RoutedEventArgs e)
        {
            Drukuj(cWydrukTyp.TYP_PODGLAD);
        }

        private void btDrukuj_Click(object sender, RoutedEventArgs e)
        {
            Drukuj(cWydrukTyp.TYP_DRUKUJ);
        }

        private void btOkres_Click(object sender, RoutedEventArgs e)
        {
            // Placement is set before IsOpen so the menu opens just under btOkres.
            menuOkresy.PlacementTarget = btOkres;
            menuOkresy.Placement = PlacementMode.Bottom;
            menuOkresy.IsOpen = true;
        }

        private void menuOkresy_Click(object sender, RoutedEventArgs e)
        {
            cOkresy o = new cOkresy();
            cDatyOdDo daty;
            // A numeric code matching none of the cases falls to default and gives the current
            // month; a Tag that is not numeric makes Convert.ToInt32 throw.
            switch (System.Convert.ToInt32(((MenuItem)sender).Tag))
            {
                case cOkresy.DZISIAJ: daty = o.Dzisiaj(); break;
                case cOkresy.WCZORAJ: daty = o.Wczoraj(); break;
                case cOkresy.POPRZEDNI_MIESIAC: daty = o.PoprzedniMiesiac(); break;
                case cOkresy.BIEZACY_KWARTAL: daty = o.BiezacyKwartal(); break;
                case cOkresy.POPRZEDNI_KWARTAL: daty = o.PoprzeniKwartal(); break;
                case cOkresy.BIEZACY_ROK: daty = o.BiezacyRok(); break;
                case cOkresy.POPRZEDNI_ROK: daty = o.PoprzedniRok(); break;
                case cOkresy.OSTATNIE_2_LATA: daty = o.Ostatnie2Lata(); break;
                case cOkresy.OSTATNIE_3_LATA: daty = o.Ostatnie3Lata(); break;
                case cOkresy.OSTATNIE_4_LATA: daty = o.Ostatnie4Lata(); break;
                case cOkresy.OSTATNIE_5_LATA: daty = o.Ostatnie5Lata(); break;
                case cOkresy.OSTATNIE_2_MIESICE: daty = o.Ostatnie2Miesiace(); break;
                case cOkresy.OSTATNIE_3_MIESICE: daty = o.Ostatnie3Miesiace(); break;
                case cOkresy.OSTATNIE_6_MIESICE: daty = o.Ostatnie6Miesiace(); break;
                case cOkresy.OSTATNIE_9_MIESICE: daty = o.Ostatnie9Miesiace(); break;
                default: daty = o.BiezacyMiesiac(); break;
            }
            txtOd.SelectedDate = daty.dataOd;
            txtDo.SelectedDate = daty.dataDo;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }
    }
}
