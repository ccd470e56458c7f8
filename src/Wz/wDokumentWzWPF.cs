/*
 * Defines the WZ document window as a subclass of wDokumentWPF. Both constructors only forward
 * their arguments to the base class. It overrides how the print-template list is filled, which
 * depends on the PRO level.
 */
using System.Windows.Controls;

using System.Windows;


namespace ZaldeVel.Wz
{
    class wDokumentWzWPF : ZaldeVel.Sprzedaz.wDokumentWPF
    {
        internal wDokumentWzWPF(string id, string nazwa_Formy)
            : base(id, nazwa_Formy)
        {

        }

        internal wDokumentWzWPF(int id, string nazwa_Formy, bool czyPrzelew = false)
            : base(id, nazwa_Formy, czyPrzelew)
        {

        }



        #region Metoda 'SzblonyWydruku'

        protected override void SzblonyWydruku()
        {

            // In the basic version (PRO 0), the language choice is disabled.
            if (mDanePodstawowe.PRO == 0)
            {
                this.cbJezyk.IsEnabled = false;
            }

            this.cbSzablon.Items.Add("Wydruk podstawowy A");
            if (mDanePodstawowe.PRO > 0)
            {
                this.cbSzablon.Items.Add("Wydruk podstawowy B");
                this.cbSzablon.Items.Add("Wydruk DL prawy");
                this.cbSzablon.Items.Add("Wydruk DL lewy");


            }

            // Only when PRO is exactly 1 are .frx report files from raporty/zakupy listed, by name
            // without the extension. For example, "faktura.frx" becomes "faktura".
            if (mDanePodstawowe.PRO == 1)
            {
                if (System.IO.Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy"))
                {
                    System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/zakupy");
                    System.IO.FileInfo[] fileNames = dirInfo.GetFiles("*.frx");

                    foreach (var fileName in fileNames)
                    {
                        this.cbSzablon.Items.Add((string)fileName.Name.Replace(".frx", ""));
                    }
                }
            }
        }
        #endregion Metoda 'SzblonyWydruku'

    }
}
