/*
 * Rewrites font declarations in a report template string, swapping fixed Arial sizes for the
 * configured font at sizes scaled by the configured size relative to 10. Each known "Arial, Npt"
 * token is replaced by the font name, two spaces and the scaled size with a temporary "fontpt"
 * suffix. A final pass turns that suffix back into "pt". The template comes back unchanged when
 * the settings are already Arial at size 10.
 */
using System;

namespace ZaldeVel.Class.Zasoby
{
    static class RozmiarCzcionki
    {
        public static string ZmianaRozmiaruCzcionki(this string szablon)
        {
            // An empty font setting is written back to the shared settings as Arial, so later
            // readers see Arial too.
            if (mDanePodstawowe.Czcionka == "")
            {
                mDanePodstawowe.Czcionka = "Arial";
            }
            // Size 10 with Arial means the template already matches the settings, so no rewriting
            // is done.
            if (mDanePodstawowe.RozmiarCzcionki != 10 || mDanePodstawowe.Czcionka != "Arial")
            {
                // The scale factor is the configured size divided by 10. For example, a size of 12
                // gives 1.2, so "Arial, 12pt" becomes 12 × 1.2 = 14.40 at two decimals.
                float nrozmiar = Convert.ToSingle(mDanePodstawowe.RozmiarCzcionki) / 10.0f;
                // N2 formats with the current culture, so the separator stored in
                // mDanePodstawowe.Przecinek is replaced by "." to keep the number readable in the
                // template.
                szablon = szablon.Replace(@"Arial, 12pt", mDanePodstawowe.Czcionka + ",  " + (12.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                szablon = szablon.Replace(@"Arial, 11pt", mDanePodstawowe.Czcionka + ",  " + (11.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                szablon = szablon.Replace(@"Arial, 10pt", mDanePodstawowe.Czcionka + ",  " + (10.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                // The 9.75pt token is scaled from a base of 10, not 9.75.
                szablon = szablon.Replace(@"Arial, 9.75pt", mDanePodstawowe.Czcionka + ",  " + (10.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                szablon = szablon.Replace(@"Arial, 9pt", mDanePodstawowe.Czcionka + ",  " + (9.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                szablon = szablon.Replace(@"Arial, 8pt", mDanePodstawowe.Czcionka + ",  " + (8.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                szablon = szablon.Replace(@"Arial, 7pt", mDanePodstawowe.Czcionka + ",  " + (7.0f * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                szablon = szablon.Replace(@"Arial, 6.75pt", mDanePodstawowe.Czcionka + ",  " + (6.75 * nrozmiar).ToString("N2").Replace(@mDanePodstawowe.Przecinek, ".") + "fontpt");
                // Runs only after every size has been replaced, so all the temporary suffixes end
                // up as plain "pt".
                szablon = szablon.Replace(@"fontpt", "pt");
            }
            return szablon;
        }
    }
}
