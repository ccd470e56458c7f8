/*
 * Lets the user pick a program edition (Lite, Pro, Pro+, ProLan) and optional WZ and CMR modules.
 * Each choice sets static flags in mDanePodstawowe. When "remember" is checked, it also writes
 * trial.txt as one line: an edition code 0–3, optionally followed by ";WZ;CMR" flags of 0 or 1. On
 * load, a valid saved code focuses that edition and starts a countdown. When the countdown runs
 * out, the timer re-reads the file, applies the saved flags and closes. Unchecking "remember"
 * stops the countdown and deletes the file.
 */
using System;
using System.IO;
using ZaldeVel.Class;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace ZaldeVel.Operacje
{
	/// <summary>
	/// Interaction logic for fTrialWPF.xaml
	/// </summary>
	internal partial class fTrialWPF : Window
	{

		private DispatcherTimer timer1;
		/// <summary>
		/// Counts down the seconds. Each tick subtracts one and shows the result, and the saved
		/// choice is applied once the count drops below 1, which happens on the fifth tick when
		/// starting from 5.
		/// </summary>
		private int czas=5;
		public fTrialWPF()
		{
			InitializeComponent();
			timer1 = new DispatcherTimer();
			timer1.Interval = TimeSpan.FromSeconds(1);
			timer1.Tick += timer1_Tick;
			// Stops the timer when the window closes, so no tick runs against a closed window.
			Closed += (s, e) => timer1.Stop();
		}

		void timer1_Tick(object sender, EventArgs e)
		{
			czas--;
			lblPozostalo.Text = $"Pozostało {czas} s";
			if (czas < 1)
			{
				string odp = "";
				string dane = "";
				try
				{
					using (StreamReader f = new StreamReader(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
					{
						dane = f.ReadLine();
					}
				}
				catch
				{

				}
				// The first field is the edition code. For example, "2;1;0" gives code "2", sets
				// TrialWZ from d[1] = "1", and leaves TrialCMR untouched because d[2] is "0".
				string[] d = dane.Split(';');
				odp = d[0];

				if (odp == "0" || odp == "1" || odp == "2" || odp == "3")
				{
					lblPozostalo.Visibility = Visibility.Visible;
					chbZapamietaj.IsChecked = true;
					// Every valid code first sets TrialKSeF to 1, and code "0" then resets it to
					// 0.
					mDanePodstawowe.TrialKSeF = 1;
					if (odp == "0")
					{
						mDanePodstawowe.Trial2 = 0;
						mDanePodstawowe.Trial = 0;
						mDanePodstawowe.TrialKSeF = 0;
						// Close does not leave this method, so the module checks below still run
						// after it.
						Close();
					}
					if (odp == "1")
					{
						mDanePodstawowe.Trial2 = 0;
							Close();
					}
					if (odp == "2")
					{
						mDanePodstawowe.Trial2 = 1;
							Close();

					}

					if (odp == "3")
					{
						mDanePodstawowe.Trial2 = 2;
							Close();

					}
					// The length checks are needed because a Lite line holds only "0" and a Pro
					// line may be just "1".
					if (d.Length>1 && d[1]=="1")
					{
						mDanePodstawowe.TrialWZ = 1;
					}
					if (d.Length > 2 && d[2] == "1")
					{
						mDanePodstawowe.TrialCMR = 1;
					}
				}
				// The timer stops even for an unrecognised code, which ends the countdown without
				// closing the window.
				timer1.Stop();
			}
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// If the icon cannot be built, the failure is ignored and the default icon stays.
				Icon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(Properties.Resources.a2.Handle, System.Windows.Int32Rect.Empty,System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
			}
			catch
			{
				
			}
			int dniTrial = cTrial.PozostaloDni();
			lblNaglowek.Inlines.Clear();
			lblNaglowek.Inlines.Add(new Run("Wybierz wersję programu."));
			lblNaglowek.Inlines.Add(new LineBreak());
			lblNaglowek.Inlines.Add(new Run($"Pozostało {dniTrial} dni testowej wersji."));
			if (File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
			{
				string odp = "";
				string dane = "";
				try
				{
					using (StreamReader f = new StreamReader(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
					{
						dane = f.ReadLine();
					}
				}
				catch
				{

				}

				try
				{
					string[] d = dane.Split(';');
					odp = d[0];


					if (odp == "0" || odp == "1" || odp == "2" || odp == "3")
					{
						lblPozostalo.Visibility = Visibility.Visible;
						chbZapamietaj.IsChecked = true;
						// The countdown starts only when the file holds a recognised code.
						timer1.Start();
						if (odp == "0")
						{
							btLite.Focus();
						}
						if (odp == "1")
						{
							btPro.Focus();
						}
						if (odp == "2")
						{
							btProplus.Focus();
						}
						if (odp == "3")
						{
							btProLan.Focus();
						}
						if (d.Length>1 && d[1]=="1")
						{
							cbModulWz.IsChecked = true;
						}
						if (d.Length > 2 && d[2] == "1")
						{
							cbModulCMR.IsChecked = true;
						}
					}
				}
				catch
				{

				}
			}
			else
			{
				// With no saved file, there is no countdown and "remember" starts unchecked.
				lblPozostalo.Visibility = Visibility.Collapsed;
				chbZapamietaj.IsChecked = false;
			}
			
		}

		/// <summary>
		/// Pro always stores WZ as 0. It writes "1", or "1;0;1" when CMR is checked, and leaves
		/// TrialCMR unchanged when CMR is not checked.
		/// </summary>
		private void btPro_Click(object sender, RoutedEventArgs e)
		{
			mDanePodstawowe.Trial2 = 0;
			mDanePodstawowe.TrialWZ = 0;
			mDanePodstawowe.TrialKSeF = 1;
			string odp = "1";
			if (cbModulCMR.IsChecked == true)
			{
				odp += ";0;1";
				mDanePodstawowe.TrialCMR = 1;
			}
			if (chbZapamietaj.IsChecked==true)
			{
				// StreamWriter replaces any earlier contents of trial.txt.
				using (StreamWriter fs =
					new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
				{

					fs.WriteLine(odp);
				}
				
			}

			Close();
		}

		/// <summary>
		/// Pro+ always writes all three fields. For example, with WZ checked and CMR unchecked it
		/// writes "2;1;0".
		/// </summary>
		private void btProplus_Click(object sender, RoutedEventArgs e)
		{
			mDanePodstawowe.Trial2 = 1;
			mDanePodstawowe.TrialKSeF = 1;
			string odp = "2";
			if (cbModulWz.IsChecked == true)
			{
				odp += ";1";
				mDanePodstawowe.TrialWZ = 1;
			}
			else
			{
				odp += ";0";
			}
			if (cbModulCMR.IsChecked == true)
			{
				odp += ";1";
				mDanePodstawowe.TrialCMR = 1;
			}
			else
			{
				odp += ";0";
			}
			if (chbZapamietaj.IsChecked == true)
			{
				using (StreamWriter fs =
					new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
				{

					fs.WriteLine(odp);
				}

			}

			Close();
		}

		/// <summary>
		/// Same layout as Pro+ with edition code 3.
		/// </summary>
		private void btProLan_Click(object sender, RoutedEventArgs e)
		{
			mDanePodstawowe.Trial2 = 2;
			string odp = "3";
			mDanePodstawowe.TrialKSeF = 1;
			if (cbModulWz.IsChecked == true)
			{
				odp += ";1";
				mDanePodstawowe.TrialWZ = 1;
			}
			else
			{
				odp += ";0";
			}
			if (cbModulCMR.IsChecked == true)
			{
				odp += ";1";
				mDanePodstawowe.TrialCMR = 1;
			}
			else
			{
				odp += ";0";
			}
			if (chbZapamietaj.IsChecked == true)
			{
				using (StreamWriter fs =
					new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
				{

					fs.WriteLine(odp);
				}

			}

			Close();
		}

		/// <summary>
		/// Lite clears every trial flag and writes only "0".
		/// </summary>
		private void btLite_Click(object sender, RoutedEventArgs e)
		{
			mDanePodstawowe.Trial2 = 0;
			mDanePodstawowe.Trial = 0;
			mDanePodstawowe.TrialWZ = 0;
			mDanePodstawowe.TrialCMR = 0;
			mDanePodstawowe.TrialKSeF = 0;
			if (chbZapamietaj.IsChecked == true)
			{
				using (StreamWriter fs =
					new StreamWriter(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
				{

					fs.WriteLine("0");
				}

			}

			Close();
		}

		private void chbZapamietaj_CheckedChanged(object sender, RoutedEventArgs e)
		{

			// Only unchecking acts here. If deleting the file fails, the error is ignored and the
			// file stays.
			if (chbZapamietaj.IsChecked == false)
			{
				timer1.Stop();
				lblPozostalo.Visibility = Visibility.Collapsed;
				if (File.Exists(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt"))
				{
					try
					{
						File.Delete(mDanePodstawowe.SciezkaDoPlikow() + "/trial.txt");
					}
					catch
					{

					}
				}
			}
		}
	}
}
