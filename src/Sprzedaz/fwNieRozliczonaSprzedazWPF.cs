/*
 * Shows the date-range dialog for the unsettled documents report and runs it. The constructor
 * titles the window by rodzaj and adds a clickable date-criterion link to the first row of Pola.
 * Drukuj passes the range texts, the link's current text and rodzaj to wNieRozliczonaSprzedazWPF.
 * It then shows a preview as an MDI child and closes only when that succeeds.
 */
using System;
using System.Windows.Threading;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
    internal class fwNieRozliczonaSprzedazWPF : fWydrukWPF
    {
        private readonly int mRodzaj;
        /// <summary>
        /// Kryterium daty zakresu: "data wystawienia" albo "termin płatności" (kliknięcie zmienia).
        /// </summary>
        protected System.Windows.Controls.TextBlock LinkW;

        /// <summary>
        /// Rodzaj: 0 sprzedaż, 1 zakupy, 2 proformy.
        /// </summary>
        internal fwNieRozliczonaSprzedazWPF(int rodzaj)
        {
            InitializeComponent();
            mRodzaj = rodzaj;
            // Any rodzaj other than 1 or 2 gets the sales title.
            Title = rodzaj == 1 ? "Zakupy nierozliczone" : rodzaj == 2 ? "Proformy nierozliczone" : "Sprzedaż nierozliczona";
            var lbl = new System.Windows.Controls.Label { Content = "Kryterium daty", VerticalAlignment = System.Windows.VerticalAlignment.Center, HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right, Margin = new System.Windows.Thickness(0, 0, 5, 5) };
            LinkW = new System.Windows.Controls.TextBlock { Text = "termin płatności", Foreground = System.Windows.Media.Brushes.Blue, TextDecorations = System.Windows.TextDecorations.Underline, Cursor = System.Windows.Input.Cursors.Hand, VerticalAlignment = System.Windows.VerticalAlignment.Center, Margin = new System.Windows.Thickness(0, 0, 0, 5) };
            // The link text itself is passed to the report as the date criterion.
            LinkW.MouseLeftButtonUp += (s, e) => LinkW.Text = LinkW.Text == "termin płatności" ? "data wystawienia" : "termin płatności";
            System.Windows.Controls.Grid.SetRow(lbl, 0);
            System.Windows.Controls.Grid.SetRow(LinkW, 0);
            // The label stays in the default column 0 and the link goes to column 1, both in row
            // 0.
            System.Windows.Controls.Grid.SetColumn(LinkW, 1);
            Pola.Children.Add(lbl);
            Pola.Children.Add(LinkW);
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
                btPodglad.IsEnabled = false;
            else
                btDrukuj.IsEnabled = false;
            // Odświeżenie wyłączonego przycisku przed budową raportu.
            Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Render);
            try
            {
                var f = new wNieRozliczonaSprzedazWPF(txtOd.Text, txtDo.Text, LinkW.Text, mRodzaj, "ns");
                f.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    new WpfChildForm(f, "Wydruk", "ns") { MdiParent = mDanePodstawowe._MDI }.Show();
                }
                Close();
            }
            catch (Exception ex)
            {
                // Both buttons are re-enabled because either one may have been disabled above, and
                // the dialog stays open for another try.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
