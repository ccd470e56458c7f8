/*
 * Dialog that collects a date range and a summing mode for one contractor's turnover chart, then
 * opens the chart in a preview window. The constructor stores the contractor id and adds a summing
 * combo box to the inherited Pola grid. It then presets the dates to the current year and selects
 * the second item, miesięczne. Drukuj overrides the base dialog: it disables the pressed button,
 * builds the chart report from the dates and summing index, shows it as an MDI child and closes
 * the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using ZaldeVel.Class;
using ZaldeVel.Class.Okresy;
namespace ZaldeVel.Kontrahenci
{
    /// <summary>
    /// Logika interakcji dla klasy fwDObrotyKlientow.xaml
    /// </summary>
    class fwDObrotyKlientowWPF : fWydrukWPF
    {
        private int mIdK;
        private ComboBox cbSumowanie;
        internal fwDObrotyKlientowWPF(int IdK)
        {
            mIdK = IdK;

            this.Title = "Wykres obrotów kontrahenta"; 

            DodajPoleSumowanie();

            cOkresy okres = new cOkresy("wyst");
            cDatyOdDo daty = okres.BiezacyRok();
            txtOd.SelectedDate = daty.dataOd;
            txtDo.SelectedDate = daty.dataDo;
            // Requires the combo box created by DodajPoleSumowanie, so the base form must contain
            // a grid named Pola.
            cbSumowanie.SelectedIndex = 1;
        }

        private void DodajPoleSumowanie()
        {
            // The label and combo box go into row 4 of the Pola grid, in columns 0 and 1. Without
            // that grid the method returns and adds nothing.
            Grid g = this.FindName("Pola") as Grid;
            if (g == null) return;

            Label lbl = new Label
            {
                Content = "Sumowanie",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(lbl, 4);
            Grid.SetColumn(lbl, 0);
            g.Children.Add(lbl);

            cbSumowanie = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            cbSumowanie.Items.Add("dzienne");
            cbSumowanie.Items.Add("miesięczne");
            cbSumowanie.Items.Add("roczne");
            Grid.SetRow(cbSumowanie, 4);
            Grid.SetColumn(cbSumowanie, 1);
            g.Children.Add(cbSumowanie);

            Grid.SetColumn(cbSumowanie, 1);
        }


        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {
                if (typ == cWydrukTyp.TYP_PODGLAD)
                {
                    btPodglad.IsEnabled = false;

                }
                else
                {
                    btDrukuj.IsEnabled = false;
                }
                // Dispatching an empty delegate at Render priority blocks until queued layout and
                // render work has run, so the disabled button is drawn before the report is built.
                Dispatcher.Invoke(new System.Action(delegate { }), DispatcherPriority.Render);
                wWykresObrotyKlientaWPF rap = new wWykresObrotyKlientaWPF(mIdK, txtOd.Text, txtDo.Text, cbSumowanie.SelectedIndex, "rk");
                // The report is always prepared as a preview, whichever button was pressed. The
                // summing index follows item order: 0 dzienne, 1 miesięczne, 2 roczne.
                rap.Drukuj(cWydrukTyp.TYP_PODGLAD);
                WpfChildForm dd = new WpfChildForm(rap, "Wydruk", "rk");
                dd.MdiParent = mDanePodstawowe._MDI;
                dd.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                // On any failure both buttons are enabled again and the dialog stays open, showing
                // the exception message.
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
