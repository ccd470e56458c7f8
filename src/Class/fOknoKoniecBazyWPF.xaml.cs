/*
 * Window shown when the cloud database is about to expire or has expired. It offers online
 * payment, entry of a new key, or closing. The caller sets iloscDni before the window loads: 0 or
 * more selects the "expires in N days" text, while the -1 set by the constructor selects the "has
 * expired" text. user and serwer are passed only to the payment page call. The window position is
 * restored on load and saved on close under nazwaFormy.
 */
using System.Windows;
using ZaldeVel.Operacje;
using ZaldeVel.Oprogramie;

namespace ZaldeVel.Class
{
    internal partial class fOknoKoniecBazyWPF : Window
    {
        readonly string nazwaFormy = "fOknoKoniecBazy";
        /// <summary>
        /// The text is built once on load, so a later change to this value is not shown.
        /// </summary>
        internal int iloscDni;
        string user;
        string serwer;

        public fOknoKoniecBazyWPF(string user, string serwer)
        {
            InitializeComponent();
            this.iloscDni = -1;
            this.user = user;
            this.serwer = serwer;
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btOplac_Click(object sender, RoutedEventArgs e)
        {
            cKupAbonamentBazy C = new cKupAbonamentBazy();
            C.otworzStroneWWWwDomyslnejPrzegladarce(user, serwer);
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failure while restoring the position or building the text is ignored, so the
                // window still opens, with its default label.
                ObslugaFormyWPF fd = new ObslugaFormyWPF(this, nazwaFormy);
                fd.OdczytaniePozycji();
                utworzTekstInformacyjny();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses the text from iloscDni: 0 reads "dzisiaj", 1 reads "za 1 dzień", and 3 reads "za
        /// 3 dni". Any negative value shows the expired text and title.
        /// </summary>
        private void utworzTekstInformacyjny()
        {
            if (iloscDni >= 0)
            {
                lblInformacja.Text = "Baza danych w chmurze wygaśnie " + (iloscDni == 0 ? "dzisiaj" : (iloscDni == 1 ? "za 1 dzień" : "za " + iloscDni.ToString() + " dni")) + ".\r\nOpłać online za kolejny okres aby kontynuować pracę.";
                Title = "Uwaga! Baza danych wkrótce wygaśnie!";
            }
            else
            {
                lblInformacja.Text = "Baza danych w chmurze wygasła.\r\nOpłać online za kolejny okres aby kontynuować pracę.";
                Title = "Uwaga! Baza danych wygasła!";
            }
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            ObslugaFormyWPF fd = new ObslugaFormyWPF(this, nazwaFormy);
            fd.ZapiszPozycji();
        }

        private void btNowyKlucz_Click(object sender, RoutedEventArgs e)
        {
            Close();
            fWlaczWPF frm = new fWlaczWPF { Owner = this };
            frm.ShowDialog();
        }
    }
}
