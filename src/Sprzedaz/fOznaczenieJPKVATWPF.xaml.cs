/*
 * Dialog for setting JPK-VAT markers on a sales document. The caller sets the boolean properties
 * before showing it, and each setter ticks its checkbox. After the window closes, the caller reads
 * them back, and each getter returns the current checkbox state rather than the value that was
 * set. Zapisane tells the caller whether the user confirmed with the save button or Enter, or left
 * through Anuluj. ObslugaFormyWPF restores the window position on load and stores it on close
 * under the nazwaFormy key, and after loading the size is raised to a scaled minimum.
 */
using System;
using System.Windows;
namespace ZaldeVel.Sprzedaz {
    internal partial class fOznaczenieJPKVATWPF {
        public fOznaczenieJPKVATWPF() {
            InitializeComponent();
        }
        /// <summary>
        /// Each m field keeps the last value passed to its property setter. The getters read the
        /// checkboxes, not these fields, so the two can differ once the user clicks a checkbox.
        /// </summary>
        private bool mGtu_01;
        private bool mGtu_02;
        private bool mGtu_03;
        private bool mGtu_04;
        private bool mGtu_05;
        private bool mGtu_06;
        private bool mGtu_07;
        private bool mGtu_08;
        private bool mGtu_09;
        private bool mGtu_10;
        private bool mGtu_11;
        private bool mGtu_12;
        private bool mGtu_13;
        private bool mSW;
        private bool mEE;
        private bool mTP;
        private bool mTT_WNT;
        private bool mTT_D;
        private bool mMR_T;
        private bool mMR_UZ;
        private bool mI_42;
        private bool mI_63;
        private bool mB_SPV;
        private bool mB_SPV_DOSTAWA;
        private bool mB_MPV_PROWIZJA;
        private bool mMPP;
        private bool mWSTO_EE;
        private bool mIED;
        /// <summary>
        /// IsChecked is a nullable bool, so comparing it with true turns an unset or indeterminate
        /// checkbox into false; every marker property below follows the same pattern.
        /// </summary>
        public bool Gtu_01 { get => cbGtu_01.IsChecked == true; set { mGtu_01 = value; cbGtu_01.IsChecked = value; } }
        public bool Gtu_02 { get => cbGtu_02.IsChecked == true; set { mGtu_02 = value; cbGtu_02.IsChecked = value; } }
        public bool Gtu_03 { get => cbGtu_03.IsChecked == true; set { mGtu_03 = value; cbGtu_03.IsChecked = value; } }
        public bool Gtu_04 { get => cbGtu_04.IsChecked == true; set { mGtu_04 = value; cbGtu_04.IsChecked = value; } }
        public bool Gtu_05 { get => cbGtu_05.IsChecked == true; set { mGtu_05 = value; cbGtu_05.IsChecked = value; } }
        public bool Gtu_06 { get => cbGtu_06.IsChecked == true; set { mGtu_06 = value; cbGtu_06.IsChecked = value; } }
        public bool Gtu_07 { get => cbGtu_07.IsChecked == true; set { mGtu_07 = value; cbGtu_07.IsChecked = value; } }
        public bool Gtu_08 { get => cbGtu_08.IsChecked == true; set { mGtu_08 = value; cbGtu_08.IsChecked = value; } }
        public bool Gtu_09 { get => cbGtu_09.IsChecked == true; set { mGtu_09 = value; cbGtu_09.IsChecked = value; } }
        public bool Gtu_10 { get => cbGtu_10.IsChecked == true; set { mGtu_10 = value; cbGtu_10.IsChecked = value; } }
        public bool Gtu_11 { get => cbGtu_11.IsChecked == true; set { mGtu_11 = value; cbGtu_11.IsChecked = value; } }
        public bool Gtu_12 { get => cbGtu_12.IsChecked == true; set { mGtu_12 = value; cbGtu_12.IsChecked = value; } }
        public bool Gtu_13 { get => cbGtu_13.IsChecked == true; set { mGtu_13 = value; cbGtu_13.IsChecked = value; } }
        public bool SW { get => cbSW.IsChecked == true; set { mSW = value; cbSW.IsChecked = value; } }
        public bool EE { get => cbEE.IsChecked == true; set { mEE = value; cbEE.IsChecked = value; } }
        public bool TP { get => cbTP.IsChecked == true; set { mTP = value; cbTP.IsChecked = value; } }
        public bool TT_WNT { get => cbTT_WNT.IsChecked == true; set { mTT_WNT = value; cbTT_WNT.IsChecked = value; } }
        public bool TT_D { get => cbTT_D.IsChecked == true; set { mTT_D = value; cbTT_D.IsChecked = value; } }
        public bool MR_T { get => cbMR_T.IsChecked == true; set { mMR_T = value; cbMR_T.IsChecked = value; } }
        public bool MR_UZ { get => cbMR_UZ.IsChecked == true; set { mMR_UZ = value; cbMR_UZ.IsChecked = value; } }
        public bool I_42 { get => cbI_42.IsChecked == true; set { mI_42 = value; cbI_42.IsChecked = value; } }
        public bool I_63 { get => cbI_63.IsChecked == true; set { mI_63 = value; cbI_63.IsChecked = value; } }
        public bool B_SPV { get => cbB_SPV.IsChecked == true; set { mB_SPV = value; cbB_SPV.IsChecked = value; } }
        /// <summary>
        /// This property reads and writes the cbB_MPV_DOSTAWA checkbox, so any rename of that
        /// control in the markup has to be matched here.
        /// </summary>
        public bool B_SPV_DOSTAWA { get => cbB_MPV_DOSTAWA.IsChecked == true; set { mB_SPV_DOSTAWA = value; cbB_MPV_DOSTAWA.IsChecked = value; } }
        public bool B_MPV_PROWIZJA { get => cbB_MPV_PROWIZJA.IsChecked == true; set { mB_MPV_PROWIZJA = value; cbB_MPV_PROWIZJA.IsChecked = value; } }
        public bool MPP { get => cbMPP.IsChecked == true; set { mMPP = value; cbMPP.IsChecked = value; } }
        public bool WSTO_EE {
            get => cbWSTO_EE.IsChecked == true;
            set {
                this.mWSTO_EE = value;
                cbWSTO_EE.IsChecked = value;
            }
        }
        public bool IED {
            get => cbIED.IsChecked == true;
            set {
                this.mIED = value;
                cbIED.IsChecked = value;
            }
        }
        /// <summary>
        /// True only when the window was closed with btZapisz or Enter. Anuluj sets it to false, so
        /// the caller can tell whether to keep the markers.
        /// </summary>
        private bool mZapisane;
        public bool Zapisane { get => mZapisane; set => mZapisane = value; }
        /// <summary>
        /// ObslugaFormyWPF stores the window position under this key; Window_Loaded and
        /// Window_Closed must pass the same value for a saved position to be found again.
        /// </summary>
        private readonly string nazwaFormy = "oznaczeniajpkvatWPF";

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Positioning runs before the size check, so the minimum is applied to whatever
            // OdczytaniePozycji has set.
            var form = new Class.ObslugaFormyWPF(this, nazwaFormy);
            form.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
        }
        /// <summary>
        /// Zapamiętuje pozycję okna do ponownego wykorzystania przy ponownym otwarciu.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) {
            var form = new Class.ObslugaFormyWPF(this, nazwaFormy);
            form.ZapiszPozycji();
        }

        private void UstawMinimalnyRozmiarOkna() {
            // Thresholds scale with the factor. With skalowanie 1.5, a width of 300 or less
            // becomes 600 and a height of 75 or less becomes 450, and larger sizes stay as they
            // are. The int casts truncate, so 50 * 1.25 = 62.5 becomes 62.
            float skalowanie = mDanePodstawowe.CalculateScaleFactor(mDanePodstawowe._MDI);
            // Ustaw minimalny rozmiar na podstawie skalowania
            if (this.Width <= (int)(200 * skalowanie)) {
                this.Width = (int)(400 * skalowanie);
            }
            if (this.Height <= (int)(50 * skalowanie)) {
                this.Height = (int)(300 * skalowanie);
            }
        }

        private void btAnuluj_Click(object sender, RoutedEventArgs e) {
            // Clears the confirmation before closing so the caller sees the dialog as cancelled,
            // even if a previous value of Zapisane was true.
            Zapisane = false;
            this.Close();
        }

        private void btZapisz_Click(object sender, RoutedEventArgs e) {
            this.btZapisz.IsEnabled = true;
            Zapisane = true;
            this.Close();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            // Enter anywhere in the window confirms the same way btZapisz does, setting Zapisane
            // and closing without a button click.
            if (e.Key == System.Windows.Input.Key.Enter) {
                Zapisane = true;
                this.Close();
            }
        }

        private void Control_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            // Tab is handled here: focus moves to the next element in traversal order, and marking
            // the event handled stops the default Tab navigation from running as well.
            if (e.Key == System.Windows.Input.Key.Tab) {
                System.Windows.Input.TraversalRequest tRequest = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                (System.Windows.Input.Keyboard.FocusedElement as UIElement)?.MoveFocus(tRequest);
                e.Handled = true;
            }
        }
    }
}
