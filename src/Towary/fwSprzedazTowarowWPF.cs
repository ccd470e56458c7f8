/*
 * Print dialog for sales or purchases over a date range, chosen by the rodzaj argument. For rodzaj
 * 0 it adds two checkboxes to the base form's Pola grid so goods and services can be included
 * separately; for any other value those checkboxes are never created. Drukuj passes rodzaj, both
 * checkbox states, the date fields and the search text to wSprzedazTowarowWPF, then prints or
 * previews and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Class;

namespace ZaldeVel.Towary
{
    internal class fwSprzedazTowarowWPF : fWydrukWPF
    {
        private int Rodz;
        private CheckBox cbTowary;
        private CheckBox cbUslugi;
        private string mSzukana = "";

        internal fwSprzedazTowarowWPF(string Szukana, int rodzaj)
        {
            InitializeComponent();
            Rodz = rodzaj;

            if (Rodz == 0)
            {
                Title = "Sprzedaż za okres";
                DodajPolaDoFormy();
            }
            else
            {
                Title = "Zakupy towarów za okres";
            }
            mSzukana = Szukana;
        }

        private void DodajPolaDoFormy()
        {
            var grid = this.FindName("Pola") as Grid;
            // Without a Pola grid nothing is added and cbTowary and cbUslugi stay null, which
            // Drukuj handles as unchecked.
            if (grid == null) return;

            CheckBox LabelTowary = new CheckBox

            {
                Height = 23,
                IsChecked = true,
                Content = "towary",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5)
            };


            cbTowary = LabelTowary;
            // The checkboxes go in column 1, this one in row 4 and the next in row 5.
            Grid.SetRow(cbTowary, 4);
            Grid.SetColumn(cbTowary, 1);
            grid.Children.Add(cbTowary);
            // An Auto-height row definition is appended so the grid sizes that row to its content.
            grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });

            CheckBox LabelUslugi = new CheckBox

            {
                Height = 23,
                IsChecked = true,
                Content = "usługi",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 5)
            };

            cbUslugi = LabelUslugi;
            Grid.SetRow(cbUslugi, 5);
            Grid.SetColumn(cbUslugi, 1);
            grid.Children.Add(cbUslugi);

        }

        protected override void Drukuj(cWydrukTyp typ)
        {
            {
                if (typ == cWydrukTyp.TYP_PODGLAD)
                    btPodglad.IsEnabled = false;
                else
                    btDrukuj.IsEnabled = false;

                // Empty Render-priority call flushes the button's disabled state to the screen
                // before the blocking report work.
                Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Render);
                try
                {
                    // For rodzaj other than 0 both checkboxes are null, so ?. yields null and ??
                    // turns it into false; rodzaj 1 therefore passes false, false.
                    wSprzedazTowarowWPF wydruk = new wSprzedazTowarowWPF(
                        Rodz, 
                        cbTowary?.IsChecked ?? false, 
                        cbUslugi?.IsChecked ?? false, 
                        txtOd.Text, 
                        txtDo.Text,
                        mSzukana,
                        "rt");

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
}
