/*
 * Saves and restores a WPF window's position and size through mDanePodstawowe.oSettings, using the
 * same key names as ObslugaFormy's MDI path (setting name plus nazwaFormy, per
 * mDanePodstawowe.idUzytkownik) and the shared max flag. OdczytaniePozycji applies the stored
 * values and then calls CzyJestWOknie, which asks WPF to center the window when it lies outside
 * the combined screen area.
 */
using System.Windows;

using ZaldeVel.Properties;

namespace ZaldeVel.Class
{
    internal class ObslugaFormyWPF
    {
        private Window okno;
        private string nazwaFormy;

        public ObslugaFormyWPF(Window okno, string nazwaFormy)
        {
            this.okno = okno;
            this.nazwaFormy = nazwaFormy;
        }

        public void ZapiszPozycji()
        {
            if (okno.WindowState == WindowState.Normal)
            {
                // WPF coordinates are doubles and are truncated to int for storage, e.g. a Left of
                // 100.7 is stored as 100.
                mDanePodstawowe.oSettings.Zapisz("left" + nazwaFormy, (int)okno.Left, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("top" + nazwaFormy, (int)okno.Top, mDanePodstawowe.idUzytkownik);
                // NoResize windows keep their designed size; OdczytaniePozycji skips height and
                // width under the same test.
                if (okno.ResizeMode != ResizeMode.NoResize)
                {
                    mDanePodstawowe.oSettings.Zapisz("height" + nazwaFormy, (int)okno.Height, mDanePodstawowe.idUzytkownik);
                    mDanePodstawowe.oSettings.Zapisz("width" + nazwaFormy, (int)okno.Width, mDanePodstawowe.idUzytkownik);
                }
            }
            // The max flag is written in every state and shares its key with ObslugaFormy, but
            // OdczytaniePozycji does not restore it.
            if (okno.WindowState == WindowState.Maximized)
            {
                mDanePodstawowe.oSettings.Zapisz("max", 1, mDanePodstawowe.idUzytkownik);
            }
            else
            {
                mDanePodstawowe.oSettings.Zapisz("max", 0, mDanePodstawowe.idUzytkownik);
            }
            mDanePodstawowe.oSettings.SaveWriter();
        }

        public void OdczytaniePozycji()
        {
            if (okno.ResizeMode != ResizeMode.NoResize)
            {
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("height" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                {
                    okno.Height = mDanePodstawowe.oSettings.CzyJestCalkowita("height" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("width" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                {
                    okno.Width = mDanePodstawowe.oSettings.CzyJestCalkowita("width" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
            }
            // Only values above 0 are applied, so a stored Left or Top of 0 or less leaves the
            // window's own coordinate.
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("left" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                okno.Left = mDanePodstawowe.oSettings.CzyJestCalkowita("left" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("top" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                okno.Top = mDanePodstawowe.oSettings.CzyJestCalkowita("top" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            CzyJestWOknie();
        }
        #region Przywracanie ekranu na tyle aby był widoczny
        public void CzyJestWOknie()
        {
            if (mDanePodstawowe.oSettings.CzyJest("left" + nazwaFormy, mDanePodstawowe.idUzytkownik) != null)
            {
                // Same rough extent as in ObslugaFormy: widths of all WinForms screens summed and
                // the height of the tallest, e.g. 1920x1080 plus 1280x1024 gives 3200 by 1080.
                double koncowaSzerokosc = 0;
                double koncowaWysokosc = 0;
                foreach (System.Windows.Forms.Screen item in System.Windows.Forms.Screen.AllScreens)
                {
                    koncowaSzerokosc = koncowaSzerokosc + item.Bounds.Width;
                    koncowaWysokosc = Math.Max(koncowaWysokosc, item.Bounds.Height);
                }
                if (okno.Left < 0 || okno.Left + 8 > koncowaSzerokosc || okno.Top + 8 > koncowaWysokosc || okno.Top < 0)
                {
                    // The window is not moved here; only WindowStartupLocation is set to
                    // CenterScreen.
                    okno.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
            }
        }
        #endregion
    }

}
