/*
 * Window that generates the JPK-FA XML file, built on fWydrukWPF. The constructor adds fields for
 * version, date basis, tax office and purpose to the base window's Pola grid. Window_Loaded fills
 * the lists, sets the previous month as the period and restores the last used office. Drukuj
 * checks the input, asks for a target path and passes period, date basis, office code and purpose
 * to the version 4 or version 3 generator. It then saves the chosen office for the next opening.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Sprzedaz.JPKFA;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Net.Http;
using ZaldeVel;
using ZaldeVel.Operacje;


namespace ZaldeVel.Operacje.JPK
{
    internal class fwJPK_FA_3_WPF : fWydrukWPF
    {
        #region Konstruktory
        /// <summary>
        /// The controls are created here, so they already exist when Window_Loaded fills them.
        /// </summary>
        internal fwJPK_FA_3_WPF()
        {
            Title = "Generowanie pliku xml JPK_FA";
            DodajPolaDoFormy();
            // The print button is hidden and the preview button is relabelled, which leaves a
            // single action for this window.
            btDrukuj.Visibility = Visibility.Hidden;
            btPodglad.Content = "Generuj";
        }
        #endregion
        #region Pola
        private Label label7;
        private ComboBox cbWersja;
        private Label lblW;
        private ComboBox cbData;
        private Label label4;
        private ComboBox cbUS;
        private Label label8;
        private TextBox txtCel;

        #endregion
        #region Metody

        protected override void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Order matters: the office list must be bound before WybierzZapisanyUrzad searches it
            // for the saved code.
            WersjeDoFormy();
            UstawDaty();
            UrzedyDoFormy();
            WybierzZapisanyUrzad();
            // Purpose 1 means the file is filed for the first time. Drukuj parses this text as an
            // integer and stops with a message when it is not one.
            txtCel.Text = "1";
            // Index 0 of the date basis is the issue date. Index 0 of the version list is version
            // 4, because cListaWersjiJPKFA lists it first.
            cbData.SelectedIndex = 0;
            cbWersja.SelectedIndex = 0;
        }

        private void DodajPolaDoFormy()
        {
            // If the base window has no grid named Pola, nothing is added and the field controls
            // stay unset.
            Grid grid = FindName("Pola") as Grid;

            if (grid == null)
            {
                return;
            }
            // Each field gets its own auto-height row definition appended to the grid.
            grid.RowDefinitions.Add(
                                new RowDefinition()
                                {
                                    Height = new GridLength(1, GridUnitType.Auto)
                                }
                                );
            label7 = new Label()
            {
                Content = "Wersja pliku",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(label7, 0);
            Grid.SetColumn(label7, 0);
            grid.Children.Add(label7);
            cbWersja = new ComboBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(cbWersja, 0);
            Grid.SetColumn(cbWersja, 1);
            Grid.SetColumnSpan(cbWersja, 2);
            grid.Children.Add(cbWersja);


            grid.RowDefinitions.Add(
                                new RowDefinition()
                                {
                                    Height = new GridLength(1, GridUnitType.Auto)
                                }
                                );
            lblW = new Label()
            {
                Content = "Według",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            // Row indices are fixed positions in the grid, set independently of how many rows were
            // appended above.
            Grid.SetRow(lblW, 4);
            Grid.SetColumn(lblW, 0);
            grid.Children.Add(lblW);
            cbData = new ComboBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5),
            };
            // The item order fixes the code passed on: position 0 means issue date, position 1
            // means delivery or service date.
            cbData.Items.Add("daty wystawienia");
            cbData.Items.Add("daty dostawy/wykonania usługi");
            Grid.SetRow(cbData, 4);
            Grid.SetColumn(cbData, 1);
            Grid.SetColumnSpan(cbData, 2);
            grid.Children.Add(cbData);

            grid.RowDefinitions.Add(
                                new RowDefinition()
                                {
                                    Height = new GridLength(1, GridUnitType.Auto)
                                }
                                );
            label4 = new Label()
            {
                Content = "Urząd skarbowy",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(label4, 5);
            Grid.SetColumn(label4, 0);
            grid.Children.Add(label4);
            cbUS = new ComboBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Margin = new Thickness(0, 0, 0, 5),
            };
            Grid.SetRow(cbUS, 5);
            Grid.SetColumn(cbUS, 1);
            Grid.SetColumnSpan(cbUS, 2);
            grid.Children.Add(cbUS);

            grid.RowDefinitions.Add(
                                new RowDefinition()
                                {
                                    Height = new GridLength(1, GridUnitType.Auto)
                                }
                                );
            label8 = new Label()
            {
                Content = "Cel złożenia",
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 0, 5, 5)
            };
            Grid.SetRow(label8, 6);
            Grid.SetColumn(label8, 0);
            grid.Children.Add(label8);
            txtCel = new TextBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Height = 23,
                Width = 60,
                HorizontalAlignment = HorizontalAlignment.Left,
                ToolTip = "domyślnie 1 - złożenie JPK po raz pierwszy",
                Margin = new Thickness(0, 0, 0, 5),
            };
            Grid.SetRow(txtCel, 6);
            Grid.SetColumn(txtCel, 1);
            grid.Children.Add(txtCel);
        }
        /// <summary>
        /// Restores the office saved under the "US" parameter. It steps SelectedIndex through the
        /// items until the selected value equals that code. If nothing matches, the last item stays
        /// selected; if nothing was saved, the selection is left as it was.
        /// </summary>
        private void WybierzZapisanyUrzad()
        {
            if (!string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("US", 0)))
            {
                for (int x = 0; x <= cbUS.Items.Count - 1; x++)
                {
                    cbUS.SelectedIndex = x;
                    if (cbUS.SelectedValue != null)
                    {
                        if (cbUS.SelectedValue.ToString() == mDanePodstawowe.mParametry.CzyJest("US", 0))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private void UrzedyDoFormy()
        {
            ArrayList values = cListaUrzedow3.Lista();
            // The selected value is the ShortName of each ListValues, which Drukuj sends to the
            // generator and saves; users see the LongName.
            cbUS.SelectedValuePath = "ShortName";
            cbUS.DisplayMemberPath = "LongName";
            cbUS.ItemsSource = values;
        }

        /// <summary>
        /// Sets the period to the whole previous month.
        /// </summary>
        private void UstawDaty()
        {
            DateTime dtf = new DateTime();
            DateTime dtt = new DateTime();
            dtf = DateTime.Now.Date;
            // Subtracting the current day number gives the last day of the previous month: on the
            // 15th, going back 15 days lands there.
            dtt = dtf.AddDays(-dtf.Day);
            // Going back one day fewer gives the first of the current month, and the next line
            // moves that back one month to the start of the period.
            dtf = dtf.AddDays(-dtf.Day + 1);
            dtf = dtf.AddMonths(-1);
            txtOd.SelectedDate = dtf;
            txtDo.SelectedDate = dtt;
        }

        private void WersjeDoFormy()
        {
            ArrayList values = cListaWersjiJPKFA.Lista();
            cbWersja.SelectedValuePath = "ShortName";
            cbWersja.DisplayMemberPath = "LongName";
            cbWersja.ItemsSource = values;
        }

        /// <summary>
        /// Warns and stops, before any file dialog, when no office is chosen or the purpose is not
        /// an integer.
        /// </summary>
        protected override void Drukuj(cWydrukTyp typ)
        {
            string fName = "";
            if (cbUS.SelectedValue == null)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Urząd skarbowy nie został wybrany.");
                return;
            }
            int cel;
            if (!int.TryParse(txtCel.Text, out cel))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Cel złożenia musi być liczbą całkowitą.");
                return;
            }

            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "JPK-FA (xml)|*.xml";
            // The version code also names the file: "4" gives the JPK-FA_4_ prefix and any other
            // value JPK-FA_3_, followed by the current timestamp.
            if (cbWersja.SelectedValue.ToString() == "4")
            {
                sfd.FileName = "JPK-FA_4_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
            }
            else
            {
                sfd.FileName = "JPK-FA_3_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
            }
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fName = sfd.FileName.ToString();
            }
            // A cancelled dialog leaves the name empty, so nothing is generated.
            if (!string.IsNullOrEmpty(fName))
            {
                if (cbWersja.SelectedValue.ToString() == "4")
                {
                    ZaldeVel.Sprzedaz.JPKFA.cJPKFA_4 jpk = new ZaldeVel.Sprzedaz.JPKFA.cJPKFA_4();
                    // The period is passed as the date pickers' text, and the date basis as the
                    // index string "0" or "1".
                    jpk.Generuj(fName, txtOd.Text, txtDo.Text, cbData.SelectedIndex.ToString(), cbUS.SelectedValue.ToString(), cel);
                }
                else
                {
                    ZaldeVel.Sprzedaz.JPKFA.cJPKFA_3 jpk = new ZaldeVel.Sprzedaz.JPKFA.cJPKFA_3();
                    jpk.Generuj(fName, txtOd.Text, txtDo.Text, cbData.SelectedIndex.ToString(), cbUS.SelectedValue.ToString(), cel);
                }
            }
            // The office is saved whether or not a file was written, even after a cancelled
            // dialog, so the next opening preselects it.
            mDanePodstawowe.mParametry.Zapisz("US", cbUS.SelectedValue, 0);
        }

        #endregion
    }
}
