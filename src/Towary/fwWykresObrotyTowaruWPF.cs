/*
 * Print dialog for a chart of one product's turnover, identified by the IdK passed in. The
 * constructor adds a Sumowanie label and combo box to the base form's Pola grid, fills the date
 * fields with the range from cOkresy and selects monthly grouping by default. Drukuj passes the
 * product id, the date texts and the combo's selected index to wWykresObrotyTowaruWPF, then prints
 * or previews and closes.
 */
using ZaldeVel.Class.Okresy;
using System;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    internal class fwWykresObrotyTowaruWPF : fWydrukWPF
    {
        private int mIdK;
        private ComboBox cbSumowanie;

        internal fwWykresObrotyTowaruWPF(int IdK)
        {
            mIdK = IdK;
            Title = "Wykres obrotów towaru";

            // Must run before SelectedIndex is set below, because it is what creates cbSumowanie.
            DodajPoleSumowanie();

            cOkresy okres = new cOkresy("wyst");
            // The default range is whatever okres.BiezacyRok() returns; the user can change both
            // dates.
            cDatyOdDo daty = okres.BiezacyRok();
            txtOd.SelectedDate = daty.dataOd;
            txtDo.SelectedDate = daty.dataDo;

            // Given the item order added in DodajPoleSumowanie, index 1 is "miesięczne".
            cbSumowanie.SelectedIndex = 1;
        }

        private void DodajPoleSumowanie()
        {

            var grid = this.FindName("Pola") as Grid;
            if (grid == null) return;

            
            Label sumowanie = new Label
            {
                Content = "Sumowanie",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            // Label and combo box share row 4, the label in column 0 and the box in column 1.
            Grid.SetRow(sumowanie, 4);
            Grid.SetColumn(sumowanie, 0);
            grid.Children.Add(sumowanie);

            ComboBox CbSumowanie = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };

            cbSumowanie = CbSumowanie;
            // Item order defines the index sent to the report: 0 dzienne, 1 miesięczne, 2 roczne.
            cbSumowanie.Items.Add("dzienne");
            cbSumowanie.Items.Add("miesięczne");
            cbSumowanie.Items.Add("roczne");
            Grid.SetRow(cbSumowanie, 4);
            Grid.SetColumn(cbSumowanie, 1);
            grid.Children.Add(cbSumowanie);
        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            if (typ == cWydrukTyp.TYP_PODGLAD)
                btPodglad.IsEnabled = false;
            else
                btDrukuj.IsEnabled = false;

            Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);

            try
            {
                // The grouping is passed as a bare index, so reordering the items changes what the
                // report receives.
                wWykresObrotyTowaruWPF wydruk = new wWykresObrotyTowaruWPF(mIdK, txtOd.Text, txtDo.Text, cbSumowanie.SelectedIndex,"rt");
                wydruk.Drukuj(typ);
                if (typ == cWydrukTyp.TYP_PODGLAD)
                    new ZaldeVel.Class.WpfChildForm(wydruk, "Wydruk", "rt")
                    {
                        MdiParent = mDanePodstawowe._MDI
                    }.Show();
                Close();
            }
            catch (Exception ex)
            {
                btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }

        }
    }
}
