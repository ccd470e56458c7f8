/*
 * Saves and restores a WinForms form's position, size and maximized state through
 * mDanePodstawowe.oSettings, using keys made of a setting name plus nazwaFormy and stored per
 * mDanePodstawowe.idUzytkownik. Forms inside an MDI parent use the keys left, top, height and
 * width plus the shared maxChild flag. Standalone forms use the same names with okno appended.
 * ZapisaniePozycjiListy and OdczytaniePozycjiListy choose the branch from MdiParent, so a form
 * must have the same MdiParent when saving and reading for the keys to match. The standalone read
 * ends with CzyJestWOknie, which recenters a window found outside the screens.
 */
using System.Windows.Forms;

using ZaldeVel.Properties;

namespace ZaldeVel.Class
{
    internal class ObslugaFormy
    {
        private Form forma;
        /// <summary>
        /// Suffix of every per-form key, e.g. "X" gives leftX and leftoknoX; an empty name yields
        /// bare left, top and so on, shared by every form built that way.
        /// </summary>
        private string nazwaFormy;

        public ObslugaFormy(Form forma, string nazwaFormy)
        {
            this.forma = forma;
            this.nazwaFormy = nazwaFormy;
        }

        /// <summary>
        /// MDI children save through ZapiszPozycji and standalone forms through
        /// ZapiszPozycjiListyJakoOkno; OdczytaniePozycjiListy makes the same choice when reading.
        /// </summary>
        public void ZapisaniePozycjiListy()
        {
            if (forma.MdiParent != null)
            {
                ZapiszPozycji();
            }
            else
            {
                ZapiszPozycjiListyJakoOkno();
            }
        }
        /// <summary>
        /// Zapisywanie poz podstawowej formy
        /// </summary>
        public void ZapiszPozycji()
        {
            // Bounds are stored only in Normal state, so a minimized or maximized form never
            // overwrites the last restored bounds.
            if (forma.WindowState == FormWindowState.Normal)
            {
                mDanePodstawowe.oSettings.Zapisz("left" + nazwaFormy, forma.Left, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("top" + nazwaFormy, forma.Top, mDanePodstawowe.idUzytkownik);
                // Fixed-border forms keep their designed size, so only resizable forms store
                // height and width; OdczytaniePozycji applies the same test when reading.
                if (forma.FormBorderStyle != FormBorderStyle.FixedSingle && forma.FormBorderStyle != FormBorderStyle.FixedDialog)
                {
                    mDanePodstawowe.oSettings.Zapisz("height" + nazwaFormy, forma.Height, mDanePodstawowe.idUzytkownik);
                    mDanePodstawowe.oSettings.Zapisz("width" + nazwaFormy, forma.Width, mDanePodstawowe.idUzytkownik);
                }
                if (forma.MdiParent != null)
                {
                    // maxChild carries no form name, so it is one flag for all MDI children of the
                    // user, and the last child saved in Normal or Maximized state decides it.
                    mDanePodstawowe.oSettings.Zapisz("maxChild", 0, mDanePodstawowe.idUzytkownik);
                }
            }
            else if (forma.WindowState == FormWindowState.Maximized)
            {
                if (forma.MdiParent != null)
                {
                    mDanePodstawowe.oSettings.Zapisz("maxChild", 1, mDanePodstawowe.idUzytkownik);
                }
            }
            // The max flag is written only for forms that are not MDI children and is also shared
            // across forms; nothing in this class reads it back.
            if (!forma.IsMdiChild)
            {
                if (forma.WindowState == FormWindowState.Maximized)
                {
                    mDanePodstawowe.oSettings.Zapisz("max", 1, mDanePodstawowe.idUzytkownik);
                }
                else
                {
                    mDanePodstawowe.oSettings.Zapisz("max", 0, mDanePodstawowe.idUzytkownik);
                }
            }
            mDanePodstawowe.oSettings.SaveWriter();

        }
        /// <summary>
        /// Zapisywanie pozycji listy jako otwrartego okna
        /// </summary>

        private void ZapiszPozycjiListyJakoOkno()
        {
            // Only Normal state is recorded here; a standalone form closed maximized or minimized
            // keeps its earlier okno values, and no max flag is written on this path.
            if (forma.WindowState == FormWindowState.Normal)
            {
                mDanePodstawowe.oSettings.Zapisz("leftokno" + nazwaFormy, forma.Left, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("topokno" + nazwaFormy, forma.Top, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("heightokno" + nazwaFormy, forma.Height, mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.oSettings.Zapisz("widthokno" + nazwaFormy, forma.Width, mDanePodstawowe.idUzytkownik);
            }
            mDanePodstawowe.oSettings.SaveWriter();
        }

        /// <summary>
        /// Odczytuje wartości z ustawień jak forma jest MDI Child
        /// </summary>
        public void OdczytaniePozycjiListy()
        {
            if (forma.MdiParent != null)
            {
                OdczytaniePozycji();
            }
            else
            {
                OdczytaniePozycjiFormyJakoOkno();
            }
        }

        /// <summary>
        /// A child is maximized only when maxChild is 1 and the form in mDanePodstawowe._MDI has no
        /// active MDI child yet; a stored 0 or any non-positive value leaves WindowState unchanged.
        /// </summary>
        private void OdczytanieCzyOknoJestMaksymilizowane()
        {
            forma.Icon = Resources.a2;
            if (this.forma.MdiParent != null)
            {
                int maxChild = 0;
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("maxChild", mDanePodstawowe.idUzytkownik) > 0)
                {
                    maxChild = mDanePodstawowe.oSettings.CzyJestCalkowita("maxChild", mDanePodstawowe.idUzytkownik);
                }
                if (maxChild == 1 && mDanePodstawowe._MDI.ActiveMdiChild == null)
                {
                    this.forma.WindowState = FormWindowState.Maximized;
                }
            }
        }
        /// <summary>
        /// Odczytuje wszystkie wartości jak forma normalna jest umieszczona w formie MDI
        /// </summary>
        public void OdczytaniePozycji()
        {
            forma.Icon = Resources.a2;
            OdczytanieCzyOknoJestMaksymilizowane();

            if (forma.FormBorderStyle != FormBorderStyle.FixedSingle && forma.FormBorderStyle != FormBorderStyle.FixedDialog)
            {
                // Each stored value is read twice, once to test and once to assign, and is applied
                // only when greater than 0; a saved height, width, left or top of 0 or below
                // leaves the current value, e.g. left 0 keeps the form's existing Left.
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("height" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                {
                    forma.Height = mDanePodstawowe.oSettings.CzyJestCalkowita("height" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
                if (mDanePodstawowe.oSettings.CzyJestCalkowita("width" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
                {
                    forma.Width = mDanePodstawowe.oSettings.CzyJestCalkowita("width" + nazwaFormy, mDanePodstawowe.idUzytkownik);
                }
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("left" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Left = mDanePodstawowe.oSettings.CzyJestCalkowita("left" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("top" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Top = mDanePodstawowe.oSettings.CzyJestCalkowita("top" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
        }

        private void OdczytaniePozycjiFormyJakoOkno()
        {
            // Left uses a lower threshold than the other values: anything above -9 is applied, so
            // -8 is restored while -9 is ignored, matching the X + 8 < 0 test in CzyJestWOknie;
            // top, height and width must be positive.
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("leftokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > -9)
            {
                forma.Left = mDanePodstawowe.oSettings.CzyJestCalkowita("leftokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("topokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Top = mDanePodstawowe.oSettings.CzyJestCalkowita("topokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("heightokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Height = mDanePodstawowe.oSettings.CzyJestCalkowita("heightokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            if (mDanePodstawowe.oSettings.CzyJestCalkowita("widthokno" + nazwaFormy, mDanePodstawowe.idUzytkownik) > 0)
            {
                forma.Width = mDanePodstawowe.oSettings.CzyJestCalkowita("widthokno" + nazwaFormy, mDanePodstawowe.idUzytkownik);
            }
            CzyJestWOknie();
        }

        /// <summary>
        /// Sprawdza czy forma pojawia się w graniach prawidłowych
        /// </summary>
        public void CzyJestWOknie()
        {
            // CzyJest returns "" for a missing key, never null, so the check below always runs.
            if (mDanePodstawowe.oSettings.CzyJest("left" + nazwaFormy, mDanePodstawowe.idUzytkownik) != null)
            {
                // MDI children are only kept inside the parent: negative Top or Left is clamped to
                // 0, then SprzedzenieCzyOknoJestPozaWidokiem resets a coordinate that starts
                // beyond the parent's client area.
                if (forma.MdiParent != null)
                {
                    if (forma.Top < 0)
                    {
                        forma.Top = 0;
                    }
                    if (forma.Left < 0)
                    {
                        forma.Left = 0;
                    }
                    SprzedzenieCzyOknoJestPozaWidokiem();
                }
                else
                {
                    int koncowaSzerokosc = 0;
                    int koncowaWysokosc = 0;

                    // Builds a rough desktop extent, with widths summed as if the screens sat side
                    // by side and the height of the tallest screen, e.g. two 1920x1080 screens
                    // give 3840 by 1080.
                    foreach (Screen item in Screen.AllScreens)
                    {
                        koncowaSzerokosc = koncowaSzerokosc + item.Bounds.Width;
                        koncowaWysokosc = Math.Max(koncowaWysokosc, item.Bounds.Height);
                    }
                    // The +8 slack lets the top-left corner sit up to 8 pixels outside: X = -8
                    // passes and X = -9 triggers; with a 3840 by 1080 extent, Y = 1073 triggers
                    // and 1072 does not.
                    if (forma.Location.X + 8 < 0 || forma.Location.X + 8 < 0 || forma.Location.X + 8 > koncowaSzerokosc || forma.Location.Y + 8 > koncowaWysokosc)
                    {
                        // Manual start position makes WinForms use the Location that
                        // UstalenieOknaNaSrodkuEkranu sets.
                        forma.StartPosition = FormStartPosition.Manual;
                        UstalenieOknaNaSrodkuEkranu();
                    }
                }

            }
        }

        // sprawdza czy okno jest poza widokiem formy
        private void SprzedzenieCzyOknoJestPozaWidokiem()
        {
            // Only the parent's client size is compared: a Left or Top at or beyond that width or
            // height goes back to 0 on that axis, e.g. Left 1500 in a 1200-wide client becomes 0.
            System.Drawing.Size rozmiarMDI = forma.ParentForm.ClientRectangle.Size;
            if (forma.Left >= rozmiarMDI.Width)
            {
                forma.Left = 0;
            }
            if (forma.Top >= rozmiarMDI.Height)
            {
                forma.Top = 0;
            }
        }

        // ustala okno na środku ekranu - domyślnie
        private void UstalenieOknaNaSrodkuEkranu()
        {
            // A form whose rectangle fits wholly inside any screen's WorkingArea, the area without
            // taskbars, is left where it is.
            foreach (Screen screen in Screen.AllScreens)
            {
                System.Drawing.Rectangle rFormatki = new System.Drawing.Rectangle(forma.Left, forma.Top, forma.Width, forma.Height);

                System.Drawing.Rectangle rEkranu = screen.WorkingArea;
                if (rEkranu.Contains(rFormatki))
                {
                    return;
                }
            }
            // Otherwise the form is centered on the screen Screen.FromControl returns, and
            // Math.Max keeps an oversized form from starting before the working area; with X 0 and
            // width 1920, an 800-wide form gets X 560 and a 2000-wide one gets 0 instead of -40.
            var ekranGlowny = Screen.FromControl(forma);
            forma.Location = new System.Drawing.Point
            {
                X = Math.Max(ekranGlowny.WorkingArea.X, ekranGlowny.WorkingArea.X + (ekranGlowny.WorkingArea.Width - forma.Width) / 2),
                Y = Math.Max(ekranGlowny.WorkingArea.Y, ekranGlowny.WorkingArea.Y + (ekranGlowny.WorkingArea.Height - forma.Height) / 2)
            };
        }
    }

}
