/*
 * Asks the Ministry of Finance VAT status service, through the SprawdzVatMF client, about a NIP
 * and shows the service's message in a message box. Sprawdz keeps only the digits of the input,
 * stores them in Nip and starts Execute without waiting for it.
 */
using System;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    class cSprawdzaniePodatnika
    {

        private string Nip;

        /// <summary>
        /// Because the method is async void, callers cannot await it or see its exceptions.
        /// Failures of the call or of the message box end in the catch below.
        /// </summary>
        public async static void Execute(string NIP)
        {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            SprawdzVatMF.WeryfikacjaVATClient serwis = new SprawdzVatMF.WeryfikacjaVATClient();
            try
            {
                var r = await serwis.SprawdzNIPAsync(NIP);
                var result = r.WynikOperacji;


                MessageBoxIcon opcja = new MessageBoxIcon();
                // The result code only chooses the icon: C shows none, Z a warning, and N, I, D
                // and X a stop sign. Any other code keeps the default value, MessageBoxIcon.None.
                switch (Convert.ToString(result.Kod))
                {
                    case "N":
                        opcja = MessageBoxIcon.Stop;
                        break;
                    case "C":
                        opcja = MessageBoxIcon.None;
                        break;
                    case "Z":
                        opcja = MessageBoxIcon.Warning;
                        break;
                    case "I":
                        opcja = MessageBoxIcon.Stop;
                        break;
                    case "D":
                        opcja = MessageBoxIcon.Stop;
                        break;
                    case "X":
                        opcja = MessageBoxIcon.Stop;
                        break;
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                MessageBox.Show(result.Komunikat, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, opcja);
            }
            catch
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                cFunkcje.OknoWiadomosciBlad("Serwis Sprawdź status VAT Ministerstwa Finansów nie odpowiada. Spróbuj później.");
            }
        }



        public void Sprawdz(string NIP)
        {
            // Every non-digit is removed, so "123-456-32-18" becomes "1234563218".
            Regex rx = new Regex("[^0-9]");
            Nip = rx.Replace(NIP, "");
            Execute(Nip);
        }
    }
}
