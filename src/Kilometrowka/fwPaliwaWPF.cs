/*
 * Builds the vehicle cost print dialog on top of fWydrukWPF by adding a vehicle picker to the base
 * form's "Pola" grid and filling it from cPojazd. Drukuj hands the chosen vehicle id and the txtOd
 * and txtDo texts to a wPaliwaWPF report, prints or previews it, and closes on success.
 * DodajPolaDoFormy creates cbSam, so the constructor must call it before WczytajListePojazdow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ZaldeVel.Class;

namespace ZaldeVel.Kilometrowka
{
    internal class fwPaliwaWPF : fWydrukWPF
    {
        private ComboBox cbSam;
        private Label Label4;
        internal fwPaliwaWPF(string Szukana)
        {
            Title = "Koszty pojazdów";
            DodajPolaDoFormy();
            WczytajListePojazdow();
        }

        private void WczytajListePojazdow()
        {
            var sam = new cPojazd();
            var tabela = new System.Collections.ArrayList();
            try
            {
                sam.Odswiez();
                sam.pierwszyRekord();
                tabela = new System.Collections.ArrayList();
                // Walks the records from pierwszyRekord with nastepnyRekord until czyPoczatek
                // reports true, and adds each registration number with its id as text.
                while (!sam.czyPoczatek())
                {
                    tabela.Add(new ListValues(sam.nrRej, sam.id.ToString()));
                    sam.nastepnyRekord();
                }
                cbSam.ItemsSource = tabela;
                cbSam.DisplayMemberPath = "LongName";
                // SelectedValue is the id text that Drukuj converts to an int.
                cbSam.SelectedValuePath = "ShortName";
            }
            catch { }
            // Read errors are swallowed above, so this line can run on an empty picker.
            cbSam.SelectedIndex = 0;
        }

        private void DodajPolaDoFormy()
        {
            Grid pola = this.FindName("Pola") as Grid;
            // Without a Pola grid, cbSam stays null.
            if (pola == null)
                return;

            Label4 = new Label
            {
                Content = "Pojazd"
                ,
                VerticalAlignment = VerticalAlignment.Center
                ,
                HorizontalContentAlignment = HorizontalAlignment.Right
                ,
                Margin = new Thickness(0, 0, 5, 0)
            };
            Grid.SetRow(this.Label4, 4);
            Grid.SetColumn(this.Label4, 0);
            pola.Children.Add(this.Label4);

            cbSam = new ComboBox
            {
                VerticalAlignment = VerticalAlignment.Center
                ,
                Height = 23
            };
            Grid.SetRow(cbSam, 4);
            Grid.SetColumn(cbSam, 1);
            pola.Children.Add(cbSam);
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

                // A null SelectedValue converts to vehicle 0.
                wPaliwaWPF raportw = new wPaliwaWPF(
                    Convert.ToInt32(cbSam.SelectedValue),
                    txtOd.Text,
                    txtDo.Text,
                    "km");

                raportw.Drukuj(typ);

                // Podgląd
                if (typ == cWydrukTyp.podgląd)
                {
                    WpfChildForm pokazowa = new WpfChildForm(raportw, "Wydruk", "km");
                    pokazowa.MdiParent = mDanePodstawowe._MDI;
                    pokazowa.Show();
                }

                // The dialog closes only on success; the error path re-enables both buttons
                // instead.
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
