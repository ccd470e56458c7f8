/*
 * Window for editing the text in txtEan, which is read and written through Kody. ID, Typ and Tytul
 * only hold values for the caller, and Tytul does not change the window title. Zapisane turns true
 * only via the save button; cancel or Escape sets it false. The window position is restored on
 * load and stored on close under the key in nazwaFormy.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZaldeVel.Class;

namespace ZaldeVel
{
    internal partial class fZbiorczyEanWPF : Window
    {
        /// <summary>
        /// Reading returns the text box's current contents, while writing also keeps a copy in
        /// mKody.
        /// </summary>
        public string Kody
        {
            get => txtEan.Text;
            set { mKody = value; txtEan.Text = value; }
        }
        int m_Id;
        public string Tytul { get => mTytul; set => mTytul = value; }
        public int ID { get => m_Id; set => m_Id = value; }
        public string Typ { get => mTyp; set => mTyp = value; }
        public bool Zapisane { get => mZapisane; set => mZapisane = value; }

        string mKody;
        string mTyp;
        string mTytul;
        bool mZapisane;
        /// <summary>
        /// Loaded and Closed pass this same key to ObslugaFormyWPF, so the position read on load is
        /// the one saved under it.
        /// </summary>
        readonly string nazwaFormy = "ZbEan";
        public fZbiorczyEanWPF()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ObslugaFormyWPF obslugaFormy = new(this, nazwaFormy);
            obslugaFormy.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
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

            // With k = 1, a window 200 wide or narrower becomes 400 wide, and one 50 high or lower
            // becomes 300 high.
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

        private void txtEan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Zapisane = false;
                Close();
            }
        }
    }
}
