/*
 * Builds the mileage log print dialog on top of fWydrukWPF by adding a vehicle picker and a VAT
 * checkbox to the base form's "Pola" grid, then fills the picker from cPojazd. Drukuj passes the
 * chosen vehicle id, the txtOd and txtDo texts and the VAT flag to a wKilometryWPF report. It then
 * prints or previews that report and closes the dialog when this succeeds. The constructor must
 * call DodajPolaDoFormy before WczytajListePojazdow, because only the former creates cbSam.
 */
using ZaldeVel.Class;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZaldeVel.Kilometrowka
{
    internal class fwKilometryWPF : fWydrukWPF
    {
        
        private ComboBox cbSam;
        private Label Label4;
        private CheckBox cbVat;
        private Label label1;

        internal fwKilometryWPF(string Szukana)
        {
            Title = "Ewidencja przebiegu pojazdu";
            DodajPolaDoFormy();
            WczytajListePojazdow();
        }

        private void WczytajListePojazdow()
        {
            var sam = new cPojazd();
            var tabela = new System.Collections.ArrayList();
            // Any failure while reading vehicles is swallowed, and the picker is left without
            // items.
            try
            {
                sam.Odswiez();
                sam.pierwszyRekord();
                tabela = new System.Collections.ArrayList();
                // Walks the cPojazd records from pierwszyRekord with nastepnyRekord until
                // czyPoczatek reports true, and adds each registration number with its id as text.
                while (!sam.czyPoczatek())
                {
                    tabela.Add(new ListValues(sam.nrRej, sam.id.ToString()));
                    sam.nastepnyRekord();
                }
                cbSam.ItemsSource = tabela;
                cbSam.DisplayMemberPath = "LongName";
                // SelectedValue is therefore the id text, which Drukuj turns into an int.
                cbSam.SelectedValuePath = "ShortName";
            }
            catch { }
            // Preselects the first vehicle so Drukuj has a value without user input; this needs
            // cbSam created by DodajPolaDoFormy.
            cbSam.SelectedIndex = 0;
        }

        private void DodajPolaDoFormy()
        {
            Grid pola = this.FindName("Pola") as Grid;
            // Without a Pola grid in the base layout, no fields are added and cbSam and cbVat stay
            // null.
            if (pola == null)
                return;
            Label4 = new Label
            {
                Content = "Pojazd"
                ,
                VerticalAlignment = System.Windows.VerticalAlignment.Center
                ,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right
                ,
                Margin = new Thickness(0, 0, 5, 0)
            };
            // Rows 4 and 5 hold the added fields: labels in column 0, inputs in column 1.
            Grid.SetRow(this.Label4, 4);
            Grid.SetColumn(this.Label4, 0);
            pola.Children.Add(this.Label4);

            cbSam = new ComboBox
            {
                VerticalAlignment = System.Windows.VerticalAlignment.Center
                ,
                Height = 23
            };
            Grid.SetRow(cbSam, 4);
            Grid.SetColumn(cbSam, 1);
            pola.Children.Add(cbSam);
            // Dodaj wiersz do gridu
            pola.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });


            // czy uwzględniać VAT
            label1 = new Label
            {
                Content = "Ewidencja dla VAT"
                ,
                VerticalAlignment = System.Windows.VerticalAlignment.Center
                ,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right
                ,
                Margin = new Thickness(0, 0, 5, 0)
            };
            Grid.SetRow(label1, 5);
            Grid.SetColumn(label1, 0);
            pola.Children.Add(label1);

            cbVat = new CheckBox
            {
                Content = "tak",
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 0)
            };
            Grid.SetRow(cbVat, 5);
            Grid.SetColumn(cbVat, 1);
            pola.Children.Add(cbVat);
        }


        protected override void Drukuj(cWydrukTyp typ)
        {
            try
            {

                // Blokujemy
                if (typ == cWydrukTyp.podgląd)
                {
                    this.btPodglad.IsEnabled = false;
                }
                else
                {
                    btDrukuj.IsEnabled = false;
                }

                // wymuszenie odświeżenia Ui
                Dispatcher.Invoke(delegate { }, DispatcherPriority.Render);

                int vat = 0;

                // IsChecked is a nullable bool, so comparing with true treats the indeterminate
                // null as no VAT; the report gets either 1 or 0.
                if(cbVat.IsChecked == true)
                {
                    vat = 1;
                }

                // Convert.ToInt32 of a null SelectedValue gives 0, so an empty picker passes
                // vehicle 0.
                wKilometryWPF raportw = new wKilometryWPF(
                    Convert.ToInt32(cbSam.SelectedValue),
                    txtOd.Text,
                    txtDo.Text,
                    "km",
                    vat);

                raportw.Drukuj(typ);

                // Podgląd
                if (typ == cWydrukTyp.podgląd)
                {
                    // Preview opens the report in a child window of the main MDI form; printing
                    // opens no window.
                    WpfChildForm pokazowa = new WpfChildForm(raportw, "Wydruk", "km");
                    pokazowa.MdiParent = mDanePodstawowe._MDI;
                    pokazowa.Show();
                }

                // The dialog closes only on success; on an error it stays open, with both buttons
                // enabled again, so the user can retry.
                Close();
            }
            catch (Exception ex)
            {
                this.btPodglad.IsEnabled = true;
                btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
