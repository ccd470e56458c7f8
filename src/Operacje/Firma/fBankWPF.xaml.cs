/*
 * Edits one bank account record in a window. Setting ID to a nonzero value loads that record into
 * the controls, and saving either updates it or adds a new one. The text-change handlers rerun the
 * account number and SWIFT checks and show the combined messages in lblOpis. The window's position
 * is read on load and written on close under the key in nazwaFormy.
 */
using ZaldeVel.Class;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZaldeVel.Operacje.Firma
{
	/// <summary>
	/// Interaction logic for fBankWPF.xaml
	/// </summary>
	internal partial class fBankWPF : Window
	{
		private cBanki bank;
		private int m_Id;
		private readonly string nazwaFormy = "bank";

		public int ID
		{
			get { return m_Id; } // getter
			// A value of 0 leaves the controls untouched, so the form stays blank for a new
			// record. A nonzero value is first looked up through bank, then copied into the
			// controls.
			set // setter
			{
				m_Id = value;
				if (value != 0)
				{
					bank.CzyJestPoId(value);
					txtBank.Text = bank.nazwa;
					txtAdres.Text = bank.adres;
					txtNrKonta.Text = bank.nr;
					cbDomyslny.IsChecked = (bank.domyslny == 1);
					txtSWIFT.Text = bank.swift;
				}
			}
		}
		public fBankWPF()
		{
			InitializeComponent();
			// bank must exist before ID is set, because the setter uses it.
			bank = new cBanki();

			ID = 0;
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, nazwaFormy);
			obslugaFormy.OdczytaniePozycji();
			przepiszOpis();
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			ObslugaFormyWPF obslugaFormy = new ObslugaFormyWPF(this, nazwaFormy);
			obslugaFormy.ZapiszPozycji();
		}

		private void btAnuluj_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void btZapisz_Click(object sender, RoutedEventArgs e)
		{
			btZapisz.IsEnabled = false;
			// Only an empty account number blocks saving; the SWIFT and account messages in
			// lblOpis do not.
			if (!string.IsNullOrEmpty(txtNrKonta.Text))
			{
				bank.id = ID;
				bank.nazwa = txtBank.Text;
				bank.adres = txtAdres.Text;
				bank.nr = txtNrKonta.Text;
				bank.domyslny = (cbDomyslny.IsChecked == true) ? 1 : 0;
				bank.swift = txtSWIFT.Text;
				// A positive ID updates the loaded record; otherwise a new record is added.
				if (ID > 0)
				{
					bank.Zapisz(ID);
					this.Close();
				}
				else
				{
					bank.Dodaj();
					this.Close();
				}
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text != null ? lblOpis.Text : "Podaj wymagane dane!");
			}
			btZapisz.IsEnabled = true;
		}

		private void przepiszOpis()
		{
			string opis = "";
			if (string.IsNullOrEmpty(txtNrKonta.Text))
			{
				opis += "Podaj nr konta! ";
			}

			opis += SprawdzenieSWIFT(txtSWIFT.Text);
			opis += SprawdzeniePoprawnosciKonta(txtNrKonta.Text);

			lblOpis.Text = opis;
		}

		private string SprawdzeniePoprawnosciKonta(string nrRachunku)
		{
			// Spaces are removed first, so "12 3456 7890" becomes ten digits and passes; lowercase
			// letters fail.
			var nrRachunku_ = nrRachunku.Replace(" ", "");
			string pattern = @"\b[0-9A-Z]{10,30}\b";
			bool czyPowtasny = Regex.IsMatch(nrRachunku_, pattern);
			if (nrRachunku_ != "" && !czyPowtasny)
			{
				return "Numer rachunku jest niepoprawny!";
			}
			return "";
		}

		private string SprawdzenieSWIFT(string nrSWIFT)
		{
			if (nrSWIFT != "")
			{
				// The pattern is six letters, then two letters or digits, then an optional
				// three-character part, giving 8 or 11 characters.
				string pattern = @"\b[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3}){0,1}\b";
				bool wynik = Regex.IsMatch(nrSWIFT, pattern);
				if (!wynik)
				{
					return "Kod SWIFT jest niepoprawny! ";
				}
			}
			return "";
		}

		private void txtNrKonta_TextChanged(object sender, TextChangedEventArgs e)
		{
			przepiszOpis();
		}

		private void txtSWIFT_TextChanged(object sender, TextChangedEventArgs e)
		{
			przepiszOpis();
		}

		private void Control_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				var keyboardFocus = Keyboard.FocusedElement;
				var elementWithFocus = keyboardFocus as UIElement;
				elementWithFocus?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
				// Marking the event handled stops Enter from reaching the control, so it only
				// moves focus to the next element.
				e.Handled = true;
			}
		}
	}
}
