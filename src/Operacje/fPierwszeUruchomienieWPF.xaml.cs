/*
 * Shows the first-run choices: create a company, restore an archive, set up the SQL connection, or
 * cancel. Each button stores a code in TypOtwarcia and closes the window, so the caller reads the
 * code after the window closes: 0 for cancel or an unsaved company, 1 for a saved company, 2 for
 * restore, 3 for SQL setup. Window position is read on load and saved on close under one shared
 * key.
 */
using System;
using System.Linq.Expressions;
using ZaldeVel.Class;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZaldeVel.Operacje
{
	/// <summary>
	/// Interaction logic for fPierwszeUruchomienieWPF.xaml
	/// </summary>
	internal partial class fPierwszeUruchomienieWPF : Window
	{
		/// <summary>
		/// Loaded and Closed both use this key, so the position saved on close is the one restored
		/// on the next load.
		/// </summary>
		private readonly string nazwaFormy = "pierwszewpf";
		public int TypOtwarcia;
		public fPierwszeUruchomienieWPF()
		{
			InitializeComponent();
		}


		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			var obsluga = new ObslugaFormyWPF(this, nazwaFormy);
			obsluga.OdczytaniePozycji();
			// Starts at 0, so closing the window without pressing a button reports the same as
			// cancel.
			TypOtwarcia = 0;
			try
			{
				// If building the version text throws, the catch shows the program name alone.
				Title = mDanePodstawowe.NazwaProgramu + " wersja " + System.Windows.Forms.Application.ProductVersion;
				lblNazwa.Content = (mDanePodstawowe.NazwaProgramu + " wersja " + System.Windows.Forms.Application.ProductVersion);

			}
			catch
			{
				Title = mDanePodstawowe.NazwaProgramu;
				lblNazwa.Content = (mDanePodstawowe.NazwaProgramu);
			}
		}

		private void Window_Closed(object sender, EventArgs e)
		{
		var obsluga = new ObslugaFormyWPF(this, nazwaFormy);
		obsluga.ZapiszPozycji();
		}

		private void btNowaFirma_Click(object sender, RoutedEventArgs e)
		{
			var n = new Firma.fFirma { PierwszyRaz = true };
			n.ShowDialog();
			// A company dialog closed without saving is reported as 0, the same as cancel.
			if (n.Zapisane==false)
			{
				TypOtwarcia = 0;
				Close();
			}
			else
			{
				TypOtwarcia = 1;
				Close();
            }
		}

		private void btPrzywroc_Click(object sender, RoutedEventArgs e)
		{
			fArchiwumWPF f = new fArchiwumWPF();
			f.Przywroc();
			// The code becomes 2 once Przywroc returns, whatever Przywroc did.
			TypOtwarcia = 2;
			Close();
		}

		private void btChmura_Click(object sender, RoutedEventArgs e)
		{
			fParamertySqlWPF f = new fParamertySqlWPF();

			System.Windows.Interop.WindowInteropHelper p1 = new System.Windows.Interop.WindowInteropHelper(f);
            // Gives the WPF dialog the main window's native handle as its owner, so it opens tied
            // to that window.
            p1.Owner = mDanePodstawowe._MDI.Handle;
			// Passes keyboard input from the WinForms message loop to this WPF window.
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
			f.pierwszeOtwarcie = true;


			f.ShowDialog();
			TypOtwarcia = 3;
			Close();
		}

		private void btAnuluj_Click(object sender, RoutedEventArgs e)
		{
			TypOtwarcia = 0;
			Close();
		}
	}
}
