/*
 * Shows a list of dated exchange rates for one currency code and hands the chosen rate and its
 * date back through Kurs and Data. On load, the window restores its saved position and calls
 * Wczytaj, which builds a two-column table (data, kurs) and binds it to the grid. Double-click and
 * the save button both go through Urzyj, which keeps a row only if its rate is non-zero and then
 * closes the window. WybierzPierwszy picks a row without closing, skipping a row dated today.
 * Closing saves the position and column widths under the same form key.
 */
using ZaldeVel.Class;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows;
using System.Management;
using System.Windows.Input;

namespace ZaldeVel.Sprzedaz
{
    internal partial class fWyberzKursWPF : Window
	{
		/// <summary>
		/// Stays empty until Urzyj or WybierzPierwszy accepts a row, so a caller reading it after
		/// the window closes can tell whether anything was chosen.
		/// </summary>
		public string Kurs {
			get { return m_kurs; }
			set { m_kurs = value; }
		}

		/// <summary>
		/// Date text of the same row as Kurs; the two are always set together.
		/// </summary>
		public string Data {
			get { return mdata; }
			set { mdata = value; }
		}

		/// <summary>
		/// Key shared by position restore, position save and the column-width parameter, so all
		/// three must use this one value.
		/// </summary>
		private readonly string nazwaFormy = "Kurs";
		private string mdata = "";
		private string m_kurs = "";
        private string kodWaluta = "";
        /// <summary>
        /// Reference date; the service request starts three months before it.
        /// </summary>
        private DateTime zDnia;

        DataTable ds_dane;

        public fWyberzKursWPF(string kodWaluty, DateTime zDnia)
		{
            kodWaluta = kodWaluty;
            this.zDnia = zDnia;
            InitializeComponent();
		}

		/// <summary>
		/// Position is restored first, then the grid is filled.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			ObslugaFormyWPF ObslugaFormyWPF1 = new ObslugaFormyWPF(this, nazwaFormy);
			ObslugaFormyWPF1.OdczytaniePozycji();
			Wczytaj();
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			ObslugaFormyWPF ObslugaFormyWPF1 = new ObslugaFormyWPF(this, nazwaFormy);
			ObslugaFormyWPF1.ZapiszPozycji();
			ZapiszKolumnyTabelki();
		}

		/// <summary>
		/// Fills the grid from the service when czyKursNBP is set and it returns rows, otherwise
		/// from distinct rates on stored documents. A failed service request or row also switches to
		/// stored documents; any other exception is swallowed, leaving the table empty or partly filled.
		/// </summary>
		public void Wczytaj()
		{
            lblWaluta.Text = kodWaluta;
            ds_dane = new DataTable("Customers");
			DataColumn ds_col0 = new DataColumn("data");
			DataColumn ds_col1 = new DataColumn("kurs");
            // Start of the requested range: for zDnia 15 May, filtr is 15 February.
            DateTime filtr = zDnia.AddMonths(-3);
            ds_dane.Columns.Add(ds_col0);
			ds_dane.Columns.Add(ds_col1);
            cFirma d = new cFirma();

            // The first non-null BIOS serial number is kept; if the WMI query fails, it stays
            // empty.
            String mProcessorId = "";
            try
            {
                ManagementObjectSearcher processorIdSearcher = new ManagementObjectSearcher("select * from Win32_Bios");
                foreach (ManagementObject mObject in processorIdSearcher.Get())
                {
                    mProcessorId = mObject["SerialNumber"] as string;
                    if (mProcessorId != null) break;
                }
            }
            catch
            {
            }

            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();

            // Fields are joined with ';;': the start date as year-month-day without padding (for
            // example 2024-2-5), the letter A, the currency code, NIP or REGON when NIP is empty,
            // three edition flags plus 0, product version, BIOS serial, host name, licKlucz and
            // product name. The result is encrypted with Apitask_key and Apitask_iv, then
            // Base64-encoded.
            var v = mDanePodstawowe.Base64Encode(mDanePodstawowe.EncryptSSL(filtr.Year.ToString() + "-" + filtr.Month.ToString() + "-" + filtr.Day.ToString() + ";;A;;" + kodWaluta + ";;" + (d.nip != "" ? d.nip : d.regon) + ";;" + mDanePodstawowe.PRO.ToString() + "," + mDanePodstawowe.PROPLUS.ToString() + "," + mDanePodstawowe.LAN.ToString() + ",0;;" + System.Windows.Forms.Application.ProductVersion + ";;" + mProcessorId + ";;" + ipProperties.HostName + ";;" + mDanePodstawowe.licKlucz + ";;" + System.Windows.Forms.Application.ProductName, mDanePodstawowe.Apitask_key, mDanePodstawowe.Apitask_iv));
            string url = "https://www.kursy-serwis.example/nbp/akt/df_get.php?s=" + v;

            List<Kurs> mListaKursow = null;
			mListaKursow = new List<Kurs>();
			try
			{
                if (mDanePodstawowe.czyKursNBP)
                {
                    try
                    {
                        using (WebClient wc = new WebClient())
                        {
                            // A non-empty response is read as a JSON array of Kurs, and a JSON
                            // null becomes an empty list; malformed JSON lands in the catch, which
                            // also yields an empty list.
                            var json = wc.DownloadString(url);
                            if (json != "")
                            {
                                mListaKursow = JsonConvert.DeserializeObject<List<Kurs>>(json) ?? new List<Kurs>();
                            }
                        }
                    }
                    catch
                    {
                        mListaKursow = new List<Kurs>();
                    }
                }
                else
                {
                    mListaKursow = new List<Kurs>();
                }
                DataRow ds_row = null;
                // An empty list, from a disabled service or an empty or failed response, switches to
                // the database fallback.
                if (mListaKursow.Count > 0)
                {
                    try
                    {
                        foreach (var listaKursow in mListaKursow)
                        {
                            // Rows with an empty kurs_sredni are skipped. Commas become Przecinek
                            // before parsing, and the rate is divided by przelicznik to give the
                            // value of a single unit: 4.3210 with przelicznik 100 gives 0.04321.
                            if (listaKursow.kurs_sredni != "")
                            {
                                ds_row = ds_dane.NewRow();
                                ds_row["data"] = listaKursow.data_publikacji.ToString();
                                ds_row["kurs"] = (Convert.ToDouble(listaKursow.kurs_sredni.Replace(",", mDanePodstawowe.Przecinek)) / Convert.ToDouble(listaKursow.przelicznik)).ToString();
                                ds_dane.Rows.Add(ds_row);
                            }
                        }
                    }
                    catch
                    {
                        // One unparsable row discards every service row already added and empties
                        // the list, so the stored-documents query below runs instead.
                        ds_dane.Rows.Clear();
                        mListaKursow = new List<Kurs>();
                    }
                }
                // The table therefore holds rows from only one source, the service or stored
                // documents, never both.
                if (mListaKursow.Count == 0)
				{
					IZestawRekordowService z;
                    // Single quotes are doubled for the SQL literal; for MySql, backslashes are
                    // also doubled and the result is limited to 100 rows, while the other query
                    // has no limit.
                    string waluta = (kodWaluta ?? "").Replace("'", "''");
                    if (mDanePodstawowe.MySql == 1)
                    {
                        z = new ZestawRekordowService("select  distinct kurs,zdnia from dok where waluta ='" + waluta.Replace("\\", "\\\\") + "' order by zdnia desc limit 100");
                    }
                    else
                    {
                        z = new ZestawRekordowService("select  distinct kurs,zdnia from dok where waluta ='" + waluta + "' order by zdnia desc ");
                    }
                    // Each pass reads the current record and then advances, until czyKoniec
                    // reports the end.
                    if (!z.czyPoczatek())
                    {
                        do
                        {
                            ds_row = ds_dane.NewRow();
                            ds_row["data"] = z.wartoscData("zdnia").ToShortDateString();
                            // Four decimal places, with whichever of '.' or ',' the formatting
                            // produced turned into Przecinek.
                            ds_row["kurs"] = z.wartoscDziesietna("kurs").ToString("#,####0.0000").Replace(".", mDanePodstawowe.Przecinek).Replace(",", mDanePodstawowe.Przecinek);
                            ds_dane.Rows.Add(ds_row);
                            z.nastepnyRekord();
                        }
                        while (!z.czyKoniec());
                    }
               	}
            }
			catch
			{
			}

            Grid.Focus();
			Grid.ItemsSource = ds_dane.DefaultView;
		}
		
		/// <summary>
		/// Writes the widths of the first two columns as "colData:w;colKurs:w" per user, then
		/// refreshes the cached parameters; with fewer than two columns, nothing is saved.
		/// </summary>
		private void ZapiszKolumnyTabelki()
		{
			List<string> l = new List<string>();

            if (Grid.Columns.Count >= 2)
            {
                l.Add("colData:" + Grid.Columns[0].ActualWidth.ToString()); 
                l.Add("colKurs:" + Grid.Columns[1].ActualWidth.ToString());

				mDanePodstawowe.mParametry.Zapisz(nazwaFormy + "_columns", string.Join(";", l.ToArray()), mDanePodstawowe.idUzytkownik);
                mDanePodstawowe.mParametry.Odswiez();
			}
		}

		private void btAnuluj_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void btZapisz_Click(object sender, RoutedEventArgs e)
		{
			Urzyj();
		}

		/// <summary>
		/// Empty grids, no selection and zero rates do nothing; a rate that cannot be converted
		/// throws, and the catch leaves the window as it is.
		/// </summary>
		private void Grid_DoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (Grid.Items.Count < 1)
			{
				return;
			}
			try
			{
				if (Grid.SelectedItem != null)
				{
					DataRowView r = Grid.SelectedItem as DataRowView;
					if (r != null && Convert.ToDecimal(r["kurs"]) != 0)
					{
						Urzyj();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works only after Wczytaj has filled the grid. It takes row 0, or row 1 when row 0
		/// carries today's short date, and does not close the window. Kurs and Data stay unchanged
		/// when the grid is empty, row 0's rate is zero, or there is no row after today's.
		/// </summary>
		public void WybierzPierwszy()
		{
			if (Grid.Items.Count < 1)
			{
				return;
			}

			int wybranPozycja = 0;
			DataRowView r = Grid.Items[wybranPozycja] as DataRowView;
			if (r == null)
			{
				return;
			}
			if (Convert.ToDecimal(r["kurs"]) == 0)
			{
				return;
			}
			// Dates are compared as short-date strings in the current culture.
			if (Convert.ToDateTime(r["data"]).ToShortDateString() == DateTime.Now.ToShortDateString())
			{
				wybranPozycja++;
				if (wybranPozycja < Grid.Items.Count)
				{
					r = Grid.Items[wybranPozycja] as DataRowView;
				}
				else
				{
					return;
				}
			}

			if (r != null && Convert.ToDecimal(r["kurs"]) != 0)
			{
				 Kurs = Convert.ToString(r["kurs"]);
				 Data = Convert.ToString(r["data"]);

            }
		}

		/// <summary>
		/// The window closes only after a usable row is copied; each early return leaves it open,
		/// with Kurs and Data unchanged.
		/// </summary>
		private void Urzyj()
		{
			if (Grid.Items.Count < 1)
			{
				return;
			}
			if (Grid.SelectedItem == null)
			{
				return;
			}
			DataRowView r = Grid.SelectedItem as DataRowView;
			if (r == null)
			{
				return;
			}
			if (Convert.ToDecimal(r["kurs"]) == 0)
			{
				return;
			}

			 Kurs = Convert.ToString(r["kurs"]);
			 Data = Convert.ToString(r["data"]);

            Close();
		}
	}
}
