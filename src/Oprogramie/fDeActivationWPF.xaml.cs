/*
 * Removes the program's licence once the user confirms by typing the licence key. On a match, it
 * clears the stored access, deletes lic.txt from the program's data folder and restarts the
 * program, which then runs as the lite version.
 */
using ZaldeVel.Class;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace ZaldeVel.Oprogramie
{
    partial class fDeActivationWPF : System.Windows.Window
    {
        public fDeActivationWPF()
        {
             InitializeComponent();
        }

        #region "Zdarzenia"
        private void btAnuluj_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Contains tests for a substring, so the typed text need only appear somewhere within
        /// mDanePodstawowe.licKlucz. The text is trimmed only when the box loses focus. Access is
        /// removed before lic.txt is deleted; a failed delete is ignored and the restart still
        /// follows.
        /// </summary>
        private void btAktywuj_Click(System.Object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtKlucz.Text))
            {
                if (mDanePodstawowe.licKlucz.Contains(txtKlucz.Text))
                {
                    cFunkcje.OknoWiadomosciInformacyjne("Licencja została usunięta. Program będzie działał jako wersja lite i zostanie ponownie uruchomiony.");
                    ZaldeVel.Class.cDostep.UsunDostep();
                    try { System.IO.File.Delete(mDanePodstawowe.SciezkaDoPlikow() + "/lic.txt"); } catch { }
                    Close();
                    Oprogramie.Program.ZamknijIUruchomPonownie();
                }
                else
                {
                    cFunkcje.OknoWiadomosciBlad("Błędny klucz licencyjny. Wpisz poprawny.");
                }
            }
            else
                cFunkcje.OknoWiadomosciBlad("Proszę wpisać klucz licencyjny.");
        }

        private void txtKlucz_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            txtKlucz.Text = txtKlucz.Text.Trim();
        }

        /// <summary>
        /// Enter is consumed and moves focus to the next control, which also raises LostFocus and
        /// so trims the key.
        /// </summary>
        private void txtKlucz_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                System.Windows.Input.TraversalRequest focusNext = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                (sender as UIElement).MoveFocus(focusNext);
            }
        }
        #endregion
    }
}
