/*
 * Fills the print-template list for the offer-document window. One template is always listed,
 * three more are added when PRO is above zero, and when PRO is exactly 1 each .frx report in the
 * raporty/oferty folder is added too.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace ZaldeVel.Oferty
{
    internal class wDokumentOfertaWPF : ZaldeVel.Sprzedaz.wDokumentWPF
    {
        internal wDokumentOfertaWPF(string id, string nazwa_Formy) : base(id, nazwa_Formy)
        {
        }
        internal wDokumentOfertaWPF(int id, string nazwa_Formy, bool czyPrzelew = false) : base(id, nazwa_Formy,czyPrzelew)
        {
        }
        protected override void SzblonyWydruku()
        {
            if (mDanePodstawowe.PRO == 0) { cbJezyk.IsEnabled = false; }

            cbSzablon.Items.Add("Wydruk podstawowy A");
            if (mDanePodstawowe.PRO > 0)
            {
                cbSzablon.Items.Add("Wydruk podstawowy B");
                cbSzablon.Items.Add("Wydruk DL prawy");
                cbSzablon.Items.Add("Wydruk DL lewy");
            }
            // Checking that the folder exists first keeps GetFiles from throwing when it is
            // missing. PRO values above 1 skip the file templates.
            if (mDanePodstawowe.PRO == 1 && System.IO.Directory.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty"))
            { 
                DirectoryInfo dd = new DirectoryInfo(mDanePodstawowe.SciezkaDoPlikow() + "/raporty/oferty");
                foreach (var file in dd.GetFiles("*.frx"))
                {
                    // Replace strips every ".frx" in the name, so "Oferta.frx" shows as "Oferta".
                    cbSzablon.Items.Add(file.Name.Replace(".frx", ""));
                }
            }
        }
    }
}
