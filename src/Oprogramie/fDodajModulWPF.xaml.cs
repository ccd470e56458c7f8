/*
 * Checks a module key typed by the user and, if it passes, stores it, sets the matching module
 * flag and restarts the program. The check computes two weighted checksums over the key's
 * characters. It then compares chosen key characters with characters of a control string built
 * from three maps in mDanePodstawowe. The window's position is restored on Loaded and saved on
 * Closed under the name in nazwaFormy.
 */
using System;
using ZaldeVel.Class;
using System.Windows;
using System.Windows.Input;

namespace ZaldeVel.Oprogramie
{
    partial class fDodajModulWPF : System.Windows.Window
    {
        /// <summary>
        /// Key under which ObslugaFormyWPF stores this window's position; Loaded and Closed must
        /// use the same value.
        /// </summary>
        private readonly string nazwaFormy = "dodmwpf";
        private cFirma Firma;

        public fDodajModulWPF()
        {
             InitializeComponent(); 
        }

        #region "Zdarzenia"
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ObslugaFormyWPF oFrm = new ObslugaFormyWPF(this, nazwaFormy);
            oFrm.OdczytaniePozycji();

            Firma = new cFirma();
        
            // The labels switch to the enabled text only when a flag is exactly 1; otherwise they
            // keep their state from markup.
            if (mDanePodstawowe.modulCMR == 1)
            {
                lblCMR.Text = "Modul CMR wlaczony";
                lblCMR.IsEnabled = true;
            }
            if (mDanePodstawowe.modulWZ == 1)
            {
                lblWZ.Text = "Modul WZ wlaczony";
                lblWZ.IsEnabled = true;
            }
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            ObslugaFormyWPF oFrm = new ObslugaFormyWPF(this, nazwaFormy);
            oFrm.ZapiszPozycji();
        }

        private void btAnuluj_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The outcome is held in ok: "tak" accepts and "blad" rejects, and a rejected key shows no
        /// message. Any exception in the check goes to the catch, which returns at once. Examples
        /// are a key shorter than 14 characters, since klucz[13] is read, or one longer than the
        /// weight tables.
        /// </summary>
        private void btAktywuj_Click(System.Object sender, System.EventArgs e)
        {
            string ok = null;
            int modUK = 0;

            if (!string.IsNullOrEmpty(txtKlucz.Text))
            {
                try
                {
                    string myKey = null;
                    int i = 0;

                    // kontrolnaM is read with 1-based positions through Substring(pos - 1, 1), so
                    // position 1 is its first character.
                    string kontrolnaM = mDanePodstawowe.B23Map + mDanePodstawowe.B3Map + mDanePodstawowe.B2Map;

                    myKey = txtKlucz.Text.ToUpper();
                    myKey = myKey.Replace("-", "");
                    int wynik = 0;
                    wynik = myKey.Length - 1;
                    // The key is split into one-character strings. For example, "ab-cd" becomes
                    // "ABCD", giving wynik 3 and klucz holding "A", "B", "C", "D".
                    string[] klucz = new string[wynik + 1];
                    i = 0;
                    while (i <= wynik)
                    {
                        klucz[i] = myKey.Substring(i, 1);
                        i++;
                    }

                    int result = 0;
                    result = 0;

                    i = 0;
                    while (i <= wynik)
                    {
                        result = (int)(result + (System.Convert.ToChar(klucz[i]) * System.Convert.ToInt16(mDanePodstawowe.kontrolnamod2[i])));
                        i += 1;
                    }

                    int reszta = 0;
                    // reszta = 25 - result % 25 always lies in 1..25; a sum of 50 gives 25 and a
                    // sum of 51 gives 24. It is the 1-based position in kontrolnaM that klucz[3]
                    // must match.
                    reszta = result % 25;
                    reszta = 25 - reszta;

                    result = 0;
                    i = 0;
                    while (i <= wynik)
                    {
                        result = (result + (System.Convert.ToChar(klucz[i]) * System.Convert.ToInt16(mDanePodstawowe.kontrolnamod[i])));
                        i += 1;
                    }
                    int reszta1 = 0;
                    // Same scheme with 32: reszta1 lies in 1..32 and is the position in kontrolnaM
                    // that klucz[13] must match.
                    reszta1 = result % 32;
                    reszta1 = 32 - reszta1;

                    result = 0;
                    i = 0;
                    while (i <= wynik)
                    {
                        if (i == 7)
                            result = (result + System.Convert.ToChar(klucz[i]));
                        else
                            result = (result + (System.Convert.ToChar(klucz[i]) * System.Convert.ToInt16(mDanePodstawowe.kontrolnamod[i])));

                        i += 1;
                    }

                    int modul = 0;

                    // modUK depends on klucz[7]. The 15th control character gives 15, but only
                    // when PROPLUS is 1; the 16th gives 16. Because 16 is tested second, it wins
                    // if both characters are equal. A value of 0 means no module and always
                    // rejects the key.
                    if (klucz[7] == kontrolnaM.Substring(14, 1) && mDanePodstawowe.PROPLUS == 1)
                        modUK = 15;

                    if (klucz[7] == kontrolnaM.Substring(15, 1))
                        modUK = 16;

                    // modul is the first 1-based position of klucz[10] among the first 32 control
                    // characters, minus modUK. For example, with modUK 16 and klucz[10] first
                    // found at position 19, modul is 3. If the character is not found, modul stays
                    // 0.
                    i = 1;
                    while (i <= 32)
                    {
                        if (kontrolnaM.Substring(i - 1, 1) == klucz[10])
                        {
                            modul = i - modUK;
                            break;
                        }
                        i += 1;
                    }

                    // All four conditions must hold together for the key to be accepted.
                    if (klucz[13] == kontrolnaM.Substring(reszta1 - 1, 1) && klucz[3] == kontrolnaM.Substring(reszta - 1, 1) && modUK > 0 && modul == 3)
                    {
                        ok = "tak";
                    }

                    else
                    {
                        ok = "blad";
                    }

                }
                catch
                {
                    ok = "blad";
                    return;
                }

            }
            else
                ok = "blad";

            if (ok != "blad")
            {
                // The stored key keeps its dashes and is only uppercased and trimmed, unlike the
                // dash-free form checked above.
                cDostep.DodajKluczModulu(txtKlucz.Text.ToUpper().Trim());

                cFunkcje.OknoWiadomosciInformacyjne("Klucz modułu wpisany poprawnie.\rProgram zostanie ponownie uruchomiony.");

                // The flag is set in memory just before the restart, using the modUK value found
                // during the check.
                switch (modUK)
                {
                    case 15:
                        mDanePodstawowe.modulCMR = 1;
                        break;
                    case 16:
                        mDanePodstawowe.modulWZ = 1;
                        break;
                }
                Close();
                Oprogramie.Program.ZamknijIUruchomPonownie();
            }
        }

        private void txtKlucz_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            txtKlucz.Text = txtKlucz.Text.Trim();
        }

        private void txtKlucz_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                System.Windows.Input.TraversalRequest focusNext = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                (sender as UIElement).MoveFocus(focusNext);
            }
        }
        #endregion
    }
}
