/*
 * Changes the current user's password. OK loads the user record by name and takes the stored
 * current password. It then requires the two new entries to match and the old entry to equal the
 * stored password before saving through PoprawHaslo. Enter runs OK, and Tab moves through the
 * fields in a fixed order.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZaldeVel.Class;

namespace ZaldeVel.Operacje
{
	/// <summary>
	/// Interaction logic for fZmianaHaslaUzytkownikaWPF.xaml
	/// </summary>
	internal partial class fZmianaHaslaUzytkownikaWPF : Window
	{
		private readonly string nazwaFormy = "zmhas";
		internal fZmianaHaslaUzytkownikaWPF()
		{
			InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			txtHasloOld.Focus();

		}


		private void Window_Closed(object sender, EventArgs e)
		{
		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Enter is caught in the preview stage, before the focused control sees it. It is left
			// alone when Cancel has focus, so Enter on Cancel still cancels.
			if (e.Key == Key.Enter && !btAnuluj.IsFocused)
			{
				e.Handled = true;
				btOk_Click(sender, e);
			}
		}

		private void btAnuluj_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void btOk_Click(object sender, RoutedEventArgs e)
		{
			cUzytkownik f = new cUzytkownik();
			try
			{
				f.nazwa = mDanePodstawowe.nUzytkownik;
				f.CzyJest();
				string pass = f.haslo;
				// The stored password is pass when pass is not empty, otherwise haslo. For
				// example, with haslo "abc" and pass "", the old entry must be "abc".
				if (f.pass != "") pass = f.pass;
				if (txtPass.Password == txtPass2.Password)
				{
					if (pass == txtHasloOld.Password)
					{
						// An empty new password stores an empty pass, so the check above falls
						// back to haslo for that record.
						if (txtPass.Password=="")
						{
							f.pass = "";
						}
						else
						{
							f.pass = txtPass.Password;
						}

						f.PoprawHaslo(mDanePodstawowe.idUzytkownik);
						cFunkcje.OknoWiadomosciInformacyjne("Hasło zostało zmienione");
						Close();
					}
					else
					{
						cFunkcje.OknoWiadomosciBlad("Błędne stare hasło.");
						txtHasloOld.Focus();
					}
				}
				else
				{
					cFunkcje.OknoWiadomosciBlad("Nowe hasła się różnią. Wpisz poprawnie.");
					txtPass.Focus();
				}
			}
			catch
			{

			}
		}

		private void txtHasloOld_KeyDown(object sender, KeyEventArgs e)
		{
			// Marking Tab handled overrides the default tab order, giving old password, new
			// password, repeat, then OK.
			if (e.Key==Key.Tab)
			{
				e.Handled = true;
				txtPass.Focus();
			}
		}

		private void txtPass_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab)
			{
				e.Handled = true;
				txtPass2.Focus();
			}
		}

		private void txtPass2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab)
			{
				e.Handled = true;
				btOk.Focus();
			}
		}
	}
}
