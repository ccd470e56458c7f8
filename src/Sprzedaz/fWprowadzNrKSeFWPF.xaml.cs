using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using ZaldeVel.Class;
using System.Text.RegularExpressions;

namespace ZaldeVel.Sprzedaz {
    /// <summary>
    /// Interaction logic for fWprowadzNrKSeFWPF.xaml
    /// </summary>
    internal partial class fWprowadzNrKSeFWPF : Window {
        private int iddok;
        /// <summary>
        /// The pattern has no ^ or $ anchors; the check wraps it so the whole text must be one
        /// matching number. Shape: a 10-digit id (first digit not 0, second and third digits not
        /// both 0), "M" plus 9 digits, or 3 capitals plus 7 digits; then "-", a yyyyMMdd date with
        /// year 2020–9999, "-", 6 hex, optional "-", 6 hex, "-", 2 hex.
        /// </summary>
        private string pattern = @"([1-9]((\d[1-9])|([1-9]\d))\d{7}|M\d{9}|[A-Z]{3}\d{7})-(20[2-9][0-9]|2[1-9][0-9]{2}|[3-9][0-9]{3})(0[1-9]|1[0-2])(0[1-9]|[1-2][0-9]|3[0-1])-([0-9A-F]{6})-?([0-9A-F]{6})-([0-9A-F]{2})";
        private readonly string nazwaFormy = "wprnrksef";

        internal fWprowadzNrKSeFWPF(int id) {
            this.iddok = id;
            InitializeComponent();
        }

        /// <summary>
        /// Restores the saved window position and appends the document name to the title.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            ObslugaFormyWPF ouf = new ObslugaFormyWPF(this, nazwaFormy);
            ouf.OdczytaniePozycji();
            cDok ddok = new cDok();
            ddok.CzyJestDokumentPoId(this.iddok);
            this.Title = this.Title + " " + ddok.nazwa;
        }

        private void Window_Closed(object sender, EventArgs e) {
            ObslugaFormyWPF ouf = new ObslugaFormyWPF(this, nazwaFormy);
            ouf.ZapiszPozycji();
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void btZapisz_Click(object sender, RoutedEventArgs e) {
            // Disabled for the duration of the save so a second click cannot save and log twice.
            this.btZapisz.IsEnabled = false;
            // Validates again here because TextChanged never fires when the box is left empty; an
            // empty lblError is the only signal that the number is valid.
            this.SprawdzNrKSeF();
            if (this.lblError.Text == "") {
                cDok ddok = new cDok();
                ddok.CzyJestDokumentPoId(this.iddok);
                ddok.ZapiszNrKSeFReczny(this.iddok, this.txtNrKSeF.Text);
                this.Close();
                // Runs after Close, so the log entry is written only when saving did not throw.
                cKSeFLog klog = new cKSeFLog { opis = "Wprowadzono ręcznie nr KSeF", id_dok = this.iddok };
                klog.Dodaj();
            }
            this.btZapisz.IsEnabled = true;
        }

        private void SprawdzNrKSeF() {
            if (!Regex.IsMatch(this.txtNrKSeF.Text, @"\A(?:" + pattern + @")\z")) {
                this.lblError.Text = "Numer identyfikujący fakturę w Krajowym Systemie e-Faktur (KSeF) jest niepoprawny.";
            } else {
                this.lblError.Text = "";
            }
        }

        private void txtNrKSeF_TextChanged(object sender, TextChangedEventArgs e) {
            SprawdzNrKSeF();
        }

        // Obsługa klawisza Enter
        private void Control_KeyDown(object sender, KeyEventArgs e) {
            // Enter traktujemy jak Tab
            if (e.Key == Key.Enter) {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                if (Keyboard.FocusedElement is UIElement elementWithFocus) {
                    elementWithFocus.MoveFocus(tRequest);
                }
                // Zapobiega wydaniu dźwięku przez Windows
                e.Handled = true;
            }
        }
    }
}
