/*
 * Window for editing one note: the caller fills Notatka and Tytul, shows the window, and
 * afterwards reads Notatka and Zapisane. Zapisane turns true only through the save button, while
 * the cancel button and Escape set it false. The window position is restored on load and stored on
 * close under the key held in nazwaFormy.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZaldeVel.Class;

namespace ZaldeVel
{
    internal partial class fNotatkaWPF : Window
    {
        string mNotatka;
        string mTytul;
        bool mZapisane;

        /// <summary>
        /// The getter reads the text box live, so it returns the edited text, not the value kept in
        /// mNotatka.
        /// </summary>
        public string Notatka { get => txtNotatka.Text; set { mNotatka = value; txtNotatka.Text = value; } }
        public string Tytul { get => mTytul; set { mTytul = value; Title = "Notatka dla " + value; } }
        public bool Zapisane { get => mZapisane; set => mZapisane = value; }

        readonly string nazwaFormy = "Notatka";
        internal fNotatkaWPF()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();

            _ = txtNotatka.Focus();
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new(this, nazwaFormy);
            obslugaFormy.ZapiszPozycji();
        }

        /// <summary>
        /// Ustawia minimalny rozmiar okna z uwzględnieniem aktualnego przelicznika rozmiaru czcionki i okna.
        /// </summary>
        private void UstawMinimalnyRozmiarOkna()
        {
            float k = mDanePodstawowe.CalculateScaleFactor(mDanePodstawowe._MDI);

            // With k = 1.25, a width of 240 is at most 250, so it becomes 500. Likewise, a height
            // of 62 or less becomes 375.
            if (Width <= (int)(200 * k))
                Width = (int)(400 * k);
            if (Height <= (int)(50 * k))
                Height = (int)(300 * k);
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Zapisane = false;
            Close();
        }

        private void btZapisz_Click(object sender, RoutedEventArgs e)
        {
            btZapisz.IsEnabled = false;
            // The flag is set before Close so it already holds once the window has closed, and the
            // button stays disabled while closing.
            Zapisane = true;
            Close();
            btZapisz.IsEnabled = true;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Zapisane = false;
                Close();
            }
        }

        private void txtNotatka_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Zapisane = false;
                Close();
            }
        }
    }
}
