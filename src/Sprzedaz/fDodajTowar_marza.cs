/*
 * Runs a modal dialog that picks one stock item for a sales document line, then edits its
 * quantity, unit price, discount and VAT rate and recomputes the net and gross line values. The
 * calling code sets the input properties before showing the form: czyBrutto, IdTowarow, idK, the
 * default price list and discount, and mId when editing an existing line. In add mode the Load
 * handler opens the item list straight away. Przepisz copies the chosen item into the fields, and
 * the Leave handlers feed edits into Przelicz(int), which always ends in Przelicz(). After the
 * form closes, the caller reads Zapisane and the result properties.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Towary;
using ZaldeVel;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// The form keeps net and gross twins of every price (mCena/mCenab for the list price,
	/// mSprzedaz/mSprzedazb for the selling price, mWartosc/mWartoscb for the line value).
	/// Whichever side czyBrutto selects is the one the user types; the other side is derived from
	/// V.
	/// </summary>
	internal class fDodajTowar_marza : Form
	{

		private fListaTowarow mListaTowarow;
		private int m_Id;
		private decimal mIlosc;
		private decimal mCena;
		private decimal mCenab;
		private decimal mCenab_zakup;
		private decimal mRabat;
		private string mJm;
		private string mEAN;
		private string mNazwa;
		private string mKod;
		private decimal mV;
		private decimal mSprzedaz;
		private decimal mSprzedazb;
		private decimal mWartosc;
		private decimal mWartoscb;
		private string mVat;
		private bool mZapisane;
		private string mPkwiu;

		private bool mczyBrutto;
		/// <summary>
		/// Re-entrancy flag for cbVat_SelectedIndexChanged. Only the value 1 lets a VAT selection
		/// change mV and Vat. UstawVatWComboBox holds it at 10 while it selects a rate
		/// programmatically, and it stays 0 until then, so the selection made while the combo is
		/// being filled is ignored.
		/// </summary>
		private int zm;
		/// <summary>
		/// Contractor id. It is used only to filter the per-contractor price history in
		/// OstatnieCeny.
		/// </summary>
		private int midK;
		private bool mKosztowy;
		private bool mPolowavat;
		private int mGtu;
		internal Label lblNarzut;
		internal Label lbl_narzut;
		private decimal mDomyslnyRabat;
		private string mDomyslnyCennik;
		/// <summary>
		/// Item ids already on the document, in line order. SprawdzCzyJestTowar reads it to report
		/// a duplicate, so it must be set before an item is chosen whenever AutoSumujTowar is off.
		/// </summary>
		private int[] mIdTowarow;
		private bool mZakupy;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button btAnuluj;
		internal System.Windows.Forms.Button btDodaj;
		internal TextBoxPlaceholder txtNazwa;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label9;
		internal TextBoxWartosc txtIlosc;
		internal TextBoxWartosc txtWartosc;
		internal TextBoxWartosc txtSprzedaz;
		internal TextBoxWartosc txtBrutto;
		internal TextBoxWartosc txtRabat;
		internal System.Windows.Forms.Label Label1;
		private readonly string nazwaFormy = "DTow";
		internal ComboBoxWartosc txtCena;
		internal System.Windows.Forms.Label lblcenaz;
		internal System.Windows.Forms.Label lblCZ;
		internal System.Windows.Forms.Label lblStan;
		internal System.Windows.Forms.Label lil;
		internal System.Windows.Forms.Label lblMarza;
		internal System.Windows.Forms.Label lbl_marza;
		internal System.Windows.Forms.ComboBox cbVat;
		internal System.Windows.Forms.Label Label10;
		public TextBoxPlaceholder txtKod;
		public System.Windows.Forms.Button btLista;
		internal TextBoxWartosc txtCenaZakupu;
		internal Label lblOstaniecenyK;
		protected DataGridView GridCenaK;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		internal Label lblOstanieceny;
		protected DataGridView GridCena;
		private DataGridViewTextBoxColumn colData;
		private DataGridViewTextBoxColumn colIlosc;
		private DataGridViewTextBoxColumn colWartosc;
		internal Label label11;
		internal TextBoxPlaceholder txtJm;

		internal fDodajTowar_marza()
		{

			InitializeComponent();
				// Fills the VAT combo from the VAT dictionary, using each entry's code as the
				// display text and its id, as a string, as the value. cbVat_SelectedIndexChanged
				// later converts that id back with Convert.ToInt32. Any failure while reading the
				// dictionary is swallowed and leaves the combo unfilled.
				cSlownik sl_k = new cSlownik(cSlownikPola.TYP_VAT);
				ArrayList z_k = new ArrayList();
				Int32 lz_k = 0;
				try
				{
					sl_k.Odswiez();
					sl_k.pierwszyRekord();
					lz_k = 1;
					z_k = new ArrayList();
					while (!(sl_k.czyPoczatek()))
					{
						z_k.Add(new ListValues(sl_k.kod, Convert.ToString(sl_k.id)));
						lz_k = lz_k + 1;
						sl_k.nastepnyRekord();
					}
					cbVat.DataSource = z_k;
					cbVat.DisplayMember = "LongName";
					cbVat.ValueMember = "ShortName";
				}
				catch
				{
				}


		}


		public bool Zakupy
		{
			get
			{
				return mZakupy;
			}
			set
			{
				mZakupy = value;
			}
		}

		public int[] IdTowarow
		{
			set
			{
				mIdTowarow = value;
			}
		}

		public int idK
		{
			set
			{
				midK = value;
			}
		}

		/// <summary>
		/// Chooses whether the user types gross or net prices. Setting it also relabels the price
		/// caption, and every later calculation branches on it.
		/// </summary>
		public bool czyBrutto
		{
			get
			{
				return mczyBrutto;
			}
			set
			{
				if (value)
				{
					Label1.Text = "Cena brutto";
				}
				else
				{
					Label1.Text = "Cena netto";
				}
				mczyBrutto = value;
			}
		}

		public decimal DomyslnyRabat
		{
			get
			{
				return mDomyslnyRabat;
			}
			set
			{
				mDomyslnyRabat = value;
			}
		}

		public string DomyslnyCennik
		{
			get
			{
				return mDomyslnyCennik;
			}
			set
			{
				mDomyslnyCennik = value;
			}
		}

		public string Pkwiu
		{
			get
			{
				return mPkwiu;
			}
			set
			{
				mPkwiu = value;
			}
		}

		public string JM
		{
			get
			{
				return mJm;
			}
			set
			{
				mJm = value;
			}
		}

		public string EAN
		{
			get
			{
				return mEAN;
			}
			set
			{
				mEAN = value;
			}
		}


		public bool Kosztowy
		{
			get
			{
				return mKosztowy;
			}
			set
			{
				mKosztowy = value;

			}
		}
		public bool Polowavat
		{
			get
			{
				return mPolowavat;
			}
			set
			{
				mPolowavat = value;

			}
		}
		public int Gtu
		{
			get
			{
				return mGtu;
			}
			set
			{
				mGtu = value;

			}
		}
		/// <summary>
		/// Setting the id loads the item and appends its four price levels to the price drop-down
		/// in the current net/gross mode. The items are not cleared here; Przepisz clears them
		/// before it adds its own set.
		/// </summary>
		public int mId
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
				cTowary t = new cTowary();
				t.id = m_Id;
				t.CzyJest();
				if (czyBrutto)
				{
					txtCena.Items.Add(t.cenaBrutto.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(t.cenaBrutto2.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(t.cenaBrutto3.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(t.cenaBrutto4.ToString(mDanePodstawowe.Mask));
				}
				else
				{
					txtCena.Items.Add(t.cena.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(t.cena2.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(t.cena3.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(t.cena4.ToString(mDanePodstawowe.Mask));
				}
			}
		}

		public decimal Ilosc
		{
			get
			{
				return mIlosc;
			}
			set
			{
				mIlosc = value;
			}
		}

		public decimal Cena
		{
			get
			{
				return mCena;
			}
			set
			{
				mCena = value;
			}
		}

		public decimal Cenab
		{
			get
			{
				return mCenab;
			}
			set
			{
				mCenab = value;
			}
		}

		public decimal Cenab_zakup
		{
			get
			{
				return mCenab_zakup;
			}
			set
			{
				mCenab_zakup = value;
			}
		}

		public decimal Brutto_zakup
		{
			get
			{
				return mBrutto_zakup;
			}
			set
			{
				mBrutto_zakup = value;
			}
		}
		public decimal Rabat
		{
			get
			{
				return mRabat;
			}
			set
			{
				mRabat = value;
			}
		}

		public string Nazwa
		{
			get
			{
				return mNazwa;
			}
			set
			{
				mNazwa = value;
			}
		}

		public string Kod
		{
			get
			{
				return mKod;
			}
			set
			{
				mKod = value;
			}
		}

		public decimal V
		{
			get
			{
				// Rounds the stored rate to four decimals by formatting and parsing it again, so
				// every calculation sees, for example, 0.23 rather than a longer fraction.
				return Convert.ToDecimal(mV.ToString("0.0000"));
			}
			set
			{
				mV = value;
			}
		}


		public decimal Sprzedaz
		{
			get
			{
				return mSprzedaz;
			}
			set
			{
				mSprzedaz = value;
			}
		}

		public decimal Sprzedazb
		{
			get
			{
				return mSprzedazb;
			}
			set
			{
				mSprzedazb = value;
			}
		}

		public decimal Wartosc
		{
			get
			{
				return mWartosc;
			}
			set
			{
				mWartosc = value;
			}
		}

		public decimal Wartoscb
		{
			get
			{
				return mWartoscb;
			}
			set
			{
				mWartoscb = value;
			}
		}
		public string Vat
		{
			get
			{
				return mVat;
			}
			set
			{
				mVat = value;
			}
		}

		public bool Zapisane
		{
			get
			{
				return mZapisane;
			}
		}

		/// <summary>
		/// Only informs the user: when AutoSumujTowar is off and the id is already in mIdTowarow,
		/// it shows the 1-based position of the first match and returns. The item is still
		/// accepted.
		/// </summary>
		private void SprawdzCzyJestTowar(int id, string nazwa)
		{

			if (!mDanePodstawowe.AutoSumujTowar)
			{
				for (int i = 0; i < mIdTowarow.Length; i++)
				{
					if (mIdTowarow[i] == id)
					{
						cFunkcje.OknoWiadomosciInformacyjne("Towar " + "'" + nazwa + "'" + " został już umieszczony na pozycji nr " + Convert.ToString(i + 1) + " dokumentu.");
						return;
					}
				}
			}

		}

		/// <summary>
		/// Marks the dialog as not saved, so a caller that checks Zapisane discards the line.
		/// </summary>
		private void btAnuluj_Click(System.Object sender, System.EventArgs e)
		{
			mZapisane = false;
			zm = 0;
			this.Close();
		}

		private void txtKod_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(13))
			{
				e.Handled = true;
				txtIlosc.Focus();
			}
		}

		/// <summary>
		/// Reuses the list form if it is still alive and refreshes its data; otherwise it builds a
		/// new one for the default price list. The catch branch builds a fresh list whenever the
		/// reuse attempt throws, for instance while the field is still null before the first use.
		/// </summary>
		private void btLista_Click(object sender, EventArgs e)
		{
			try
			{
				if (mListaTowarow.IsDisposed)
				{
					mListaTowarow = null;
					mListaTowarow = new fListaTowarow(DomyslnyCennik);
				}
				else
				{
					mListaTowarow.NoweDane();
				}

				mListaTowarow.DomyslnyCennik = DomyslnyCennik;
				mListaTowarow.Uzyj = true;
				mListaTowarow.ShowDialog(this);
			}
			catch
			{
				mListaTowarow = new fListaTowarow(DomyslnyCennik);
				mListaTowarow.DomyslnyCennik = DomyslnyCennik;
				mListaTowarow.Uzyj = true;
				mListaTowarow.ShowDialog(this);
			}

			// The id the list reports becomes the current item. Zero means nothing was picked, and
			// then the fields stay as they were.
			mId = mListaTowarow.mId_;
			if (mId != 0)
			{
				Przepisz();
				// The discount box is set to 0 first and then overwritten with the default
				// discount, after Przepisz has already written it once.
				txtRabat.Text = "0";
				txtRabat.Text = myMath.UsuwanieZerZKonca(mDomyslnyRabat).ToString();
				txtIlosc.Enabled = true;
				txtSprzedaz.Enabled = true;
				txtRabat.Enabled = true;
				btDodaj.Enabled = true;
			}

			txtNazwa.Focus();
		}

		/// <summary>
		/// Resets every item property to an empty or zero state, with quantity 1 and the default
		/// discount. The text boxes are refreshed from those values in the current net/gross mode
		/// before Przelicz recomputes the totals.
		/// </summary>
		public void Wyczysc()
		{
			cTowary t = new cTowary();
			mId = 0;
			Nazwa = "";
			Kod = "";
			Cena = 0;
			Cenab = 0;
			Sprzedaz = 0;
			V = 0;
			Vat = "";
			Pkwiu = "";
			Ilosc = 0;
			mBrutto_zakup = 0;
			mCenab_zakup = 0;

			JM = "";
			EAN = "";
			Kosztowy = false;
			Polowavat = false;
			Gtu = 0;
			txtKod.Text = Kod;
			txtJm.Text = JM;
			txtNazwa.Text = Nazwa;
			if (czyBrutto)
			{
				txtCena.Text = Convert.ToString(mCenab.ToString(mDanePodstawowe.Mask));
				txtSprzedaz.Text = Convert.ToString(mSprzedazb.ToString(mDanePodstawowe.Mask));
			}
			else
			{
				txtCena.Text = Convert.ToString(mCena.ToString(mDanePodstawowe.Mask));
				txtSprzedaz.Text = Convert.ToString(mSprzedaz.ToString(mDanePodstawowe.Mask));
			}
			txtCenaZakupu.Text = Convert.ToString(mCenab_zakup.ToString(mDanePodstawowe.Mask));

			txtIlosc.Text = "1";
			lblCZ.Text = mDanePodstawowe.Mask;
			txtRabat.Text = myMath.UsuwanieZerZKonca(mDomyslnyRabat).ToString();
			Przelicz();

		}

		/// <summary>
		/// Loads the item with the current mId and makes it the line's starting state. The list
		/// price is rounded through the display mask, and the selling price starts equal to it. The
		/// price drop-down gets the four levels, and the stock panel, totals, duplicate check and
		/// price history follow, in that order.
		/// </summary>
		public void Przepisz()
		{
			cTowary tt = new cTowary();
			tt.id = mId;
			tt.CzyJest();
			Nazwa = tt.nazwa;
			Kod = tt.indeks;
			mV = tt.vatStawkaWartosc;
			// Formatting with the mask and parsing back rounds the price to the mask's precision.
			// The same idiom is used throughout the file.
			mCena = Convert.ToDecimal(tt.cena.ToString(mDanePodstawowe.Mask));
			mCenab = Convert.ToDecimal(tt.cenaBrutto.ToString(mDanePodstawowe.Mask));
			mSprzedazb = mCenab;
			mSprzedaz = mCena;
			Vat = tt.vatStawka;
			Pkwiu = tt.pkwiu;
			Ilosc = 1;
			JM = tt.jm;
			EAN = tt.ean;
			Kosztowy = tt.kosztowy;
			Polowavat = tt.PolowaVat;
			Gtu = tt.gtu;
			txtKod.Text = Kod;
			txtJm.Text = JM;
			txtNazwa.Text = Nazwa;
			txtCena.Items.Clear();
			txtRabat.Text = myMath.UsuwanieZerZKonca(mDomyslnyRabat).ToString();
			if (czyBrutto)
			{
				txtCena.Items.Add(tt.cenaBrutto.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(tt.cenaBrutto2.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(tt.cenaBrutto3.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(tt.cenaBrutto4.ToString(mDanePodstawowe.Mask));
				txtCena.Text = mCenab.ToString(mDanePodstawowe.Mask);
			}
			else
			{
				txtCena.Items.Add(tt.cena.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(tt.cena2.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(tt.cena3.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(tt.cena4.ToString(mDanePodstawowe.Mask));
				txtCena.Text = mCena.ToString(mDanePodstawowe.Mask);
			}
			// With PRO enabled, a default price list "1", "2" or "3" replaces the first price
			// level with level 2, 3 or 4 in both net and gross. Level "0" keeps the first level. A
			// non-numeric value makes Convert.ToInt32 throw, and the swallowed exception leaves
			// the first level in place.
			if (mDanePodstawowe.PRO > 0)
			{
				try
				{
					if (mDomyslnyCennik != "")
					{
						if (czyBrutto)
						{
							switch (mDomyslnyCennik)
							{
								case "1":
									txtCena.Text = tt.cenaBrutto2.ToString(mDanePodstawowe.Mask);
									mCena = Convert.ToDecimal(tt.cena2.ToString(mDanePodstawowe.Mask));
									mCenab = Convert.ToDecimal(tt.cenaBrutto2.ToString(mDanePodstawowe.Mask));
									break;
								case "2":
									txtCena.Text = tt.cenaBrutto3.ToString(mDanePodstawowe.Mask);
									mCena = Convert.ToDecimal(tt.cena3.ToString(mDanePodstawowe.Mask));
									mCenab = Convert.ToDecimal(tt.cenaBrutto3.ToString(mDanePodstawowe.Mask));
									break;
								case "3":
									txtCena.Text = tt.cenaBrutto4.ToString(mDanePodstawowe.Mask);
									mCena = Convert.ToDecimal(tt.cena4.ToString(mDanePodstawowe.Mask));
									mCenab = Convert.ToDecimal(tt.cenaBrutto4.ToString(mDanePodstawowe.Mask));
									break;
							}
						}
						else
						{
							switch (mDomyslnyCennik)
							{
								case "1":
									txtCena.Text = tt.cena2.ToString(mDanePodstawowe.Mask);
									mCena = Convert.ToDecimal(tt.cena2.ToString(mDanePodstawowe.Mask));
									mCenab = Convert.ToDecimal(tt.cenaBrutto2.ToString(mDanePodstawowe.Mask));
									break;
								case "2":
									txtCena.Text = tt.cena3.ToString(mDanePodstawowe.Mask);
									mCena = Convert.ToDecimal(tt.cena3.ToString(mDanePodstawowe.Mask));
									mCenab = Convert.ToDecimal(tt.cenaBrutto3.ToString(mDanePodstawowe.Mask));
									break;
								case "3":
									txtCena.Text = tt.cena4.ToString(mDanePodstawowe.Mask);
									mCena = Convert.ToDecimal(tt.cena4.ToString(mDanePodstawowe.Mask));
									mCenab = Convert.ToDecimal(tt.cenaBrutto4.ToString(mDanePodstawowe.Mask));
									break;
							}
						}
						// Selecting the matching drop-down row makes txtCena_SelectedIndexChanged
						// recompute the prices from the selected text. The selling price is then
						// re-synced to the chosen level.
						this.txtCena.SelectedIndex = Convert.ToInt32(mDomyslnyCennik) < 0 ? 0 : Convert.ToInt32(mDomyslnyCennik);
						this.mSprzedazb = mCenab;
						this.mSprzedaz = mCena;
					}
				}
				catch
				{
				}
			}
			txtIlosc.Text = "1";
			if (czyBrutto)
			{
				txtSprzedaz.Text = mSprzedazb.ToString(mDanePodstawowe.Mask);
			}
			else
			{
				txtSprzedaz.Text = mSprzedaz.ToString(mDanePodstawowe.Mask);
			}
			UstawVatWComboBox();
			if (mDanePodstawowe.PROPLUS == 1)
			{
				Stan();
			}
			Przelicz();
			// The duplicate check runs only after the fields are filled, so the message appears
			// with the item already shown.
			SprawdzCzyJestTowar(mId, tt.nazwa);

			OstatnieCeny();

		}

		/// <summary>
		/// Selects the item's VAT rate by its exact display text and leaves the selection alone if
		/// no entry matches. Holding zm at 10 keeps the change handler from overwriting mV, which
		/// Przepisz has already loaded from the item. Afterwards zm is set to 1, which turns on
		/// user-driven VAT changes.
		/// </summary>
		private void UstawVatWComboBox()
		{
			zm = 10;
			Int32 i;
			i = this.cbVat.FindStringExact(Vat);
			if (i != -1)
			{
				this.cbVat.SelectedIndex = i;
			}
			zm = 1;
		}
		/// <summary>
		/// Reloads the item and, for PROPLUS and rodzaj 0, shows its stock. When PokazMarze is also
		/// on, it shows the last purchase price with the margin and markup labels; otherwise those
		/// labels are hidden. A zero purchase price, or one that cannot be parsed, is replaced by
		/// the mask text.
		/// </summary>
		public void Stan()
		{
			cTowary t = new cTowary();
			t.id = mId;
			t.CzyJest();
			if (mDanePodstawowe.PROPLUS == 1)
			{
				if (t.rodzaj == 0)
				{
					lil.Visible = true;
					lblStan.Visible = true;
				}
				if (t.rodzaj == 0 & mDanePodstawowe.PokazMarze)
				{
					lblCZ.Visible = true;
					lblcenaz.Visible = true;
					lbl_marza.Visible = true;
					lblMarza.Visible = true;
					lbl_narzut.Visible = true;
					lblNarzut.Visible = true;
					try
					{
						lblCZ.Text = t.cenaZakupu.ToString(mDanePodstawowe.Mask);
						try
						{
							if (Convert.ToDecimal(lblCZ.Text) == System.Convert.ToDecimal(0))
							{
								lblCZ.Text = mDanePodstawowe.Mask;
							}
						}
						catch
						{
							lblCZ.Text = mDanePodstawowe.Mask;
						}
					}
					catch
					{
						lblCZ.Text = mDanePodstawowe.Mask;
					}
				}
				else
				{
					lblCZ.Visible = false;
					lblcenaz.Visible = false;
					lbl_marza.Visible = false;
					lblMarza.Visible = false;
					lbl_narzut.Visible = false;
					lblNarzut.Visible = false;
				}
				decimal stan = 0;
				stan = t.stan;
				// Stock is shown with trailing zeros removed and followed by the unit, for example
				// 12.5 and the unit text.
				lblStan.Text = myMath.UsuwanieZerZKonca(stan).ToString() + " " + JM;
				Przelicz();
			}
		}


		/// <summary>
		/// Purchase gross price times quantity, refreshed by each Przelicz().
		/// </summary>
		private decimal mBrutto_zakup;

		/// <summary>
		/// Multiplies both selling prices by the quantity, then keeps whichever side the user edits
		/// and derives the other from the rounded VAT amount.
		/// </summary>
		public void Przelicz()
		{
			mBrutto_zakup = mCenab_zakup * this.Ilosc;
			mWartoscb = this.mSprzedazb * this.Ilosc;
			mWartosc = this.mSprzedaz * this.Ilosc;
			decimal tmp = 0;
			// Gross mode divides the gross value by 1 + V. With a two-decimal mask, gross 36.90 at
			// V 0.23 gives net 30.00.
			if (czyBrutto)
			{
				txtBrutto.Text = mWartoscb.ToString(mDanePodstawowe.Mask);
				tmp = mWartoscb / (1 + V);
				tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				txtWartosc.Text = tmp.ToString(mDanePodstawowe.Mask);
				tmp = (decimal)mWartoscb / (1 + V);
				tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				this.mWartosc = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));

			}
			else
			{
				// Net mode adds the rounded VAT to the net value. With a two-decimal mask, net
				// 30.00 at V 0.23 gives VAT 6.90 and gross 36.90.
				txtWartosc.Text = mWartosc.ToString(mDanePodstawowe.Mask);
				tmp = mWartosc * V;
				tmp = Convert.ToDecimal(Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask)) + mWartosc);
				txtBrutto.Text = tmp.ToString(mDanePodstawowe.Mask);
				tmp = mWartosc * V; tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask)) + mWartosc;
				this.mWartoscb = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
			}
			if (mDanePodstawowe.PROPLUS == 1)
			{
				try
				{
					if (!string.IsNullOrEmpty(txtSprzedaz.Text))
					{

						// Margin is (1 − cost / sale) × 100, and markup is (sale / cost − 1) ×
						// 100. Both use the displayed selling price and the purchase price label.
						// With cost 8 and sale 10, margin is 20 and markup 25. A zero operand, or
						// any parse failure, shows 0 instead.
						if (Convert.ToDecimal(txtSprzedaz.Text) != System.Convert.ToDecimal(0) & System.Convert.ToDecimal(lblCZ.Text) != System.Convert.ToDecimal(0))
						{
							tmp = -(System.Convert.ToDecimal(lblCZ.Text) / System.Convert.ToDecimal(txtSprzedaz.Text) - 1) * 100;
							lblMarza.Text = tmp.ToString(mDanePodstawowe.Mask);
						}
						else
						{
							lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
						}
						if (Convert.ToDecimal(lblCZ.Text) != System.Convert.ToDecimal(0))
						{
							tmp = (Convert.ToDecimal(txtSprzedaz.Text) / Convert.ToDecimal(lblCZ.Text) - 1) * 100;
							lblNarzut.Text = tmp.ToString(mDanePodstawowe.Mask);

						}
						else
						{
							lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
						}
					}
					else
					{
						lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
						lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
					}

				}
				catch
				{
					lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
					lblNarzut.Text = 0.ToString(mDanePodstawowe.Mask);
				}
			}


		}

		/// <summary>
		/// Applies one edited field and then recomputes the totals: 1 for quantity, 2 for the
		/// selling price (which derives the discount), and 3 for the discount (which derives the
		/// selling price). Every call first rewrites the quantity text in parsed form, and an empty
		/// quantity becomes "0".
		/// </summary>
		public void Przelicz(int co)
		{
			if (!string.IsNullOrEmpty(txtIlosc.Text))
			{
				decimal tmp = Convert.ToDecimal(txtIlosc.Text);
				txtIlosc.Text = Convert.ToString(tmp);
			}
			else
			{
				txtIlosc.Text = "0";
			}
			decimal tmpDecimal = 0;
			switch (co)
			{
				case 1:
					//ilosc
					if (!string.IsNullOrEmpty(txtIlosc.Text))
					{
						Ilosc = Convert.ToDecimal(txtIlosc.Text);
					}
					else
					{
						Ilosc = 0;
					}
					break;
				case 2:
					//sprzedaz i rabat
					if (!string.IsNullOrEmpty(txtSprzedaz.Text))
					{
						if (czyBrutto == false)
						{
							// The typed price is rounded to the mask, and the other side is
							// derived from V. Net 10.00 at V 0.23 gives gross 12.30.
							Sprzedaz = Convert.ToDecimal(Convert.ToDecimal(txtSprzedaz.Text).ToString(mDanePodstawowe.Mask));
							mSprzedazb = Convert.ToDecimal((mSprzedaz * (1 + V)).ToString(mDanePodstawowe.Mask));
						}
						else
						{
							Sprzedazb = Convert.ToDecimal(Convert.ToDecimal(txtSprzedaz.Text).ToString(mDanePodstawowe.Mask));
							mSprzedaz = Convert.ToDecimal((mSprzedazb / (1 + V)).ToString(mDanePodstawowe.Mask));
						}
					}
					else
					{
						mSprzedaz = 0;
						mSprzedazb = 0;
					}
					if (czyBrutto == false)
					{
						// Discount is the percentage below the list price, rounded to four
						// decimals with trailing zeros removed. List 10 and sale 8.50 give 15. A
						// zero list price gives a discount of 0, so there is no division by zero.
						Rabat = mCena == 0 ? 0 : Convert.ToDecimal(myMath.UsuwanieZerZKonca(Math.Round((1 - mSprzedaz / mCena) * 100, 4)).ToString());

					}
					else
					{
						Rabat = mCenab == 0 ? 0 : Convert.ToDecimal(myMath.UsuwanieZerZKonca(Math.Round((1 - mSprzedazb / mCenab) * 100, 4)).ToString());
					}
					txtRabat.Text = Rabat.ToString();
					break;
				case 3:
					//rabat i sprzedaz
					if (!string.IsNullOrEmpty(txtRabat.Text))
					{
						try
						{
							Rabat = Convert.ToDecimal(txtRabat.Text);
						}
						catch
						{
							tmpDecimal = 0;
							try
							{
								tmpDecimal = Convert.ToDecimal(txtRabat.Text);
							}
							catch
							{
								tmpDecimal = 0;
							}
							Rabat = tmpDecimal;
							txtRabat.Text = Rabat.ToString();
						}
					}
					else
					{
						Rabat = 0;
					}
					// Net and gross selling prices are both taken from their list prices by the
					// same percentage rather than from each other. With 15%, list 10.00 gives 8.50
					// and list 12.30 gives 10.455, which is then rounded to the mask.
					mSprzedaz = Convert.ToDecimal((mCena * (1 - Rabat / 100)).ToString(mDanePodstawowe.Mask));
					mSprzedazb = Convert.ToDecimal((mCenab * (1 - Rabat / 100)).ToString(mDanePodstawowe.Mask));
					if (czyBrutto == false)
					{
						txtSprzedaz.Text = mSprzedaz.ToString(mDanePodstawowe.Mask);
					}
					else
					{
						txtSprzedaz.Text = mSprzedazb.ToString(mDanePodstawowe.Mask);
					}
					break;
			}
			Przelicz();
		}

		private void txtRabat_Leave(object sender, EventArgs e)
		{
			Przelicz(3);
		}

		private void txtSprzedaz_Leave(object sender, EventArgs e)
		{
			Przelicz(2);
		}

		private void txtIlosc_Leave(object sender, EventArgs e)
		{
			Przelicz(1);
		}

		/// <summary>
		/// Re-derives the selling price from the discount before accepting the line, so the
		/// discount field takes precedence. The name is taken from the text box, so a name edited
		/// by the user is returned to the caller.
		/// </summary>
		private void btDodaj_Click(object sender, EventArgs e)
		{
			Przelicz(3);
			this.Nazwa = this.txtNazwa.Text;
			mZapisane = true;
			zm = 0;
			this.Close();
		}

		/// <summary>
		/// Restores the saved window position, then branches on mId. A non-zero id means edit mode:
		/// the values already set by the caller are shown and the fields are enabled. Zero means
		/// add mode: the item list opens at once, and if it is cancelled the form closes.
		/// </summary>
		private void fDodajTowar_marza_Load(object sender, EventArgs e)
		{
			var o = new ObslugaFormy(this, nazwaFormy);
			o.OdczytaniePozycji();


			if (mId == 0)
			{
				this.Text = "Dodaj towar";
				btDodaj.Text = "Dodaj";
			}
			else
			{
				this.Text = "Edytuj towar";
				btDodaj.Text = "Zapisz";
			}
			if (mId != 0)
			{
				// Przelicz runs before and after the text boxes are filled, so the totals reflect
				// the values the caller passed in.
				Przelicz();
				txtNazwa.Text = Nazwa;
				txtKod.Text = Kod;
				txtRabat.Text = Rabat.ToString();
				txtJm.Text = JM;
				if (czyBrutto)
				{
					txtCena.Text = mCenab.ToString();
				}
				else
				{
					txtCena.Text = mCena.ToString();
				}
				txtIlosc.Text = Ilosc.ToString();
				txtCenaZakupu.Text = mCenab_zakup.ToString();
				UstawVatWComboBox();
				txtRabat.Text = Rabat.ToString();
				if (czyBrutto)
				{
					txtSprzedaz.Text = mSprzedazb.ToString();
				}
				else
				{
					txtSprzedaz.Text = mSprzedaz.ToString();
				}
				Przelicz();
				txtIlosc.Enabled = true;
				txtSprzedaz.Enabled = true;
				txtRabat.Enabled = true;
				btDodaj.Enabled = true;
				OstatnieCeny();

			}
			else
			{
				try
				{
					if (mListaTowarow.IsDisposed)
					{
						mListaTowarow = null;
						mListaTowarow = new fListaTowarow(DomyslnyCennik);
					}
					mListaTowarow.DomyslnyCennik = DomyslnyCennik;
					mListaTowarow.Uzyj = true;
					mListaTowarow.ShowDialog(this);
				}
				catch
				{
					mListaTowarow = new fListaTowarow(DomyslnyCennik);
					mListaTowarow.DomyslnyCennik = DomyslnyCennik;
					mListaTowarow.Uzyj = true;
					mListaTowarow.ShowDialog(this);
				}
				mId = mListaTowarow.mId_;
				if (mId != 0)
				{
					Przepisz();
					txtIlosc.Enabled = true;
					txtSprzedaz.Enabled = true;
					txtRabat.Enabled = true;
					btDodaj.Enabled = true;
					// With AutoDodajTowar, a picked item is accepted without further input,
					// exactly as by the add button. An item whose list price is zero is refused
					// with a message, and the form stays open.
					if (mDanePodstawowe.AutoDodajTowar)
					{
						Przelicz(3);
						if (Cena == 0)
						{
							cFunkcje.OknoWiadomosciInformacyjne("Cena towaru nie może być zerowa.");
						}
						else
						{
							this.Nazwa = this.txtNazwa.Text;
							mZapisane = true;
							zm = 0;
							this.Close();
						}
					}
				}
				else
				{
					this.Close();
					return;
				}
			}
			// On a LAN install, a user who is not an administrator and lacks bit 1 of the purchase
			// rights never sees the purchase price, margin or markup. This runs after the other
			// visibility changes, so it overrides Stan.
			if (mDanePodstawowe.LAN == 1 & mDanePodstawowe.p_ADMIN != 1 & (mDanePodstawowe.p_ZAKUPY & 1) != 1)
			{
				lbl_marza.Visible = false;
				lblMarza.Visible = false;
				lbl_narzut.Visible = false;
				lblNarzut.Visible = false;
				lblcenaz.Visible = false;
				lblCZ.Visible = false;
			}
		}

		/// <summary>
		/// Treats the selected or typed text as a new list price in the current mode, with
		/// unparseable text read as 0. It derives the other side from V, resets the selling price
		/// to the list price, and then Przelicz(3) reapplies the current discount. Net 10 at V 0.23
		/// gives gross 12.30.
		/// </summary>
		private void txtCena_SelectedIndexChanged(object sender, EventArgs e)
		{
			decimal tmpCena = 0;
			tmpCena = 0;
			try
			{
				tmpCena = Convert.ToDecimal(txtCena.Text);

			}
			catch
			{
				tmpCena = 0;
			}
			decimal tmp = 0;
			if (czyBrutto == false)
			{
				Cena = tmpCena;
				tmp = Cena * V;
				tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask)) + Cena;
				Cenab = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				mSprzedaz = Cena;
				mSprzedazb = Cenab;
			}
			else
			{
				Cenab = tmpCena;
				tmp = Cenab / (1 + V);
				tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				Cena = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				mSprzedaz = Cena;
				mSprzedazb = Cenab;
			}
			Przelicz(3);
		}

		/// <summary>
		/// Does the same work as the selection handler, so a price typed straight into the
		/// drop-down is applied when focus leaves it.
		/// </summary>
		private void txtCena_Leave(object sender, EventArgs e)
		{
			decimal tmpCena = 0;
			tmpCena = 0;
			try
			{
				tmpCena = Convert.ToDecimal(txtCena.Text);

			}
			catch
			{
				tmpCena = 0;
			}
			decimal tmp = 0;
			if (czyBrutto == false)
			{
				Cena = tmpCena;
				tmp = Cena * V;
				tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask)) + Cena;
				Cenab = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				mSprzedaz = Cena;
				mSprzedazb = Cenab;
			}
			else
			{
				Cenab = tmpCena;
				tmp = Cenab / (1 + V);
				tmp = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				Cena = Convert.ToDecimal(tmp.ToString(mDanePodstawowe.Mask));
				mSprzedaz = Cena;
				mSprzedazb = Cenab;
			}
			Przelicz(3);
		}

		/// <summary>
		/// Looks up the selected VAT entry by id and, only when zm is 1, takes its rate and display
		/// text. Przelicz then recomputes the line values from the selling price already stored;
		/// the unit prices themselves are not re-derived here.
		/// </summary>
		private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
		{
			cSlownik nVat = new cSlownik(cSlownikPola.TYP_VAT);
			try
			{
				nVat.CzyJestPoId(Convert.ToInt32(this.cbVat.SelectedValue));
				if (zm == 1)
				{
					mV = nVat.wartosc;
					Vat = cbVat.Text;
					Przelicz();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rounds the typed purchase gross price to the mask and treats unparseable input as 0
		/// before the totals are recomputed.
		/// </summary>
		private void txtCenaZakupu_Leave(object sender, EventArgs e)
		{
			try
			{
				mCenab_zakup = Convert.ToDecimal(Convert.ToDecimal(txtCenaZakupu.Text).ToString(mDanePodstawowe.Mask));
			}
			catch
			{
				mCenab_zakup = 0;
			}
			Przelicz();
		}

		private void fDodajTowar_marza_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			var o = new ObslugaFormy(this, nazwaFormy);
			o.ZapiszPozycji();
		}
		/// <summary>
		/// Set by txtNazwa_KeyDown and read by txtNazwa_KeyPress in the same keystroke. It decides
		/// whether Enter in the multiline name box is suppressed.
		/// </summary>
		bool enter = true;
		/// <summary>
		/// Plain Enter moves focus to the next control and swallows the key. Shift+Enter clears the
		/// flag so the KeyPress handler lets the line break into the name.
		/// </summary>
		private void txtNazwa_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Enter & e.Shift == true)
				{

					enter = false;
				}
				else
				{
					enter = true;
					SendKeys.Send("{TAB}");
					e.Handled = true;
				}
			}
		}

		private void cbVat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(13))
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		/// <summary>
		/// Every time the dialog is activated, focus returns to the name box.
		/// </summary>
		private void fDodajTowar_marza_Activated(object sender, EventArgs e)
		{
			txtNazwa.Focus();
		}

		private void txtNazwa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(13))
			{
				if (enter == true)
				{

					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Fills two read-only grids with up to six recent prices for this item from documents
		/// whose type is in the margin-and-correction filter, newest document number first. One
		/// grid covers all contractors and the other only idK. Prices are shown gross or net to
		/// match czyBrutto.
		/// </summary>
		private void OstatnieCeny()
		{
			Int32 n_d_c = 0;
			String filtr = cTypDokZapytanieSelect.MarazaIKorekta;
			if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCeny)
			{
				var customers = new DataTable("Customers");
				var columnData = new DataColumn("data");
				var columnIlosc = new DataColumn("ilosc");
				var columnWartosc = new DataColumn("wartosc");
				customers.Columns.Add(columnData);
				customers.Columns.Add(columnIlosc);
				customers.Columns.Add(columnWartosc);
				IZestawRekordowService zapytanie;
				string query = "";
				// MySQL limits the query to six rows. For other databases, the loop below stops
				// after the sixth row instead.
				if (mDanePodstawowe.MySql == 1)
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + filtr + ") and p.idtow =" + this.mId + "  order by p.nrdok desc   limit 6";
				}
				else
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + filtr + ") and p.idtow =" + this.mId + "  order by p.nrdok desc ";
				}

				zapytanie = new ZestawRekordowService(query);
				System.Data.DataRow r = null;
				while (!zapytanie.czyKoniec())
				{
					n_d_c = n_d_c + 1;
					r = customers.NewRow();
					// Dates are stored as short date strings, and prices as mask-formatted text,
					// so the grid shows them exactly as formatted here.
					r["data"] = zapytanie.wartoscData("sprz").ToShortDateString();
					r["ilosc"] = zapytanie.wartoscDziesietna("ilosc");
					if (czyBrutto)
					{
						r["wartosc"] = zapytanie.wartoscDziesietna("cenab").ToString(mDanePodstawowe.Mask);
					}
					else
					{
						r["wartosc"] = zapytanie.wartoscDziesietna("cena").ToString(mDanePodstawowe.Mask);
					}
					customers.Rows.Add(r);
					zapytanie.nastepnyRekord();
					if (n_d_c > 5)
					{
						break;
					}
				}

				GridCena.Focus();
				GridCena.DataSource = customers;

				if (n_d_c > 0)
				{
					lblOstanieceny.Visible = true;
					GridCena.Visible = true;
				}
				else
				{
					lblOstanieceny.Visible = false;
					GridCena.Visible = false;
				}
			}
			else
			{
				lblOstanieceny.Visible = false;
				GridCena.Visible = false;
			}

			if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta)
			{
				var customers = new DataTable("Customers");
				var columnData = new DataColumn("data");
				var columnIlosc = new DataColumn("ilosc");
				var columnWartosc = new DataColumn("wartosc");
				customers.Columns.Add(columnData);
				customers.Columns.Add(columnIlosc);
				customers.Columns.Add(columnWartosc);
				IZestawRekordowService zapytanie;
				string query = "";
				if (mDanePodstawowe.MySql == 1)
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + filtr + ") and p.idtow =" + this.mId + " and d.idkontr=" + this.midK + "  order by p.nrdok desc   limit 6";
				}
				else
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + filtr + ") and p.idtow =" + this.mId + " and d.idkontr=" + this.midK + " order by p.nrdok desc ";
				}
				zapytanie = new ZestawRekordowService(query);
				var n_d_c_k = 0;
				System.Data.DataRow r = null;
				while (!zapytanie.czyKoniec())
				{
					n_d_c_k = n_d_c_k + 1;
					r = customers.NewRow();
					r["data"] = zapytanie.wartoscData("sprz").ToShortDateString();
					r["ilosc"] = zapytanie.wartoscDziesietna("ilosc");
					if (czyBrutto)
					{
						r["wartosc"] = zapytanie.wartoscDziesietna("cenab").ToString(mDanePodstawowe.Mask);
					}
					else
					{
						r["wartosc"] = zapytanie.wartoscDziesietna("cena").ToString(mDanePodstawowe.Mask);
					}
					customers.Rows.Add(r);
					zapytanie.nastepnyRekord();
					if (n_d_c_k > 5)
					{
						break;
					}
				}

				GridCenaK.Focus();
				GridCenaK.DataSource = customers;

				// When the general history is empty, the contractor grid and its label move into
				// the general grid's position, so no blank column is left.
				if (n_d_c_k > 0)
				{
					if (n_d_c == 0)
					{
						lblOstaniecenyK.Left = lblOstanieceny.Left;
						GridCenaK.Left = GridCena.Left;

					}
					lblOstaniecenyK.Visible = true;
					GridCenaK.Visible = true;
				}
				else
				{
					lblOstaniecenyK.Visible = false;
					GridCenaK.Visible = false;
				}
			}
			else
			{
				if (mDanePodstawowe.PokazujOstatnieCeny == false)
				{
					lblOstanieceny.Visible = false;
					GridCena.Visible = false;
				}
				lblOstaniecenyK.Visible = false;
				GridCenaK.Visible = false;
			}

		}



		/// <summary>
		/// Copies the edited unit into JM, so the caller receives the unit as typed rather than the
		/// item's stored one.
		/// </summary>
		private void TxtJm_Leave(object sender, EventArgs e)
		{
			JM = txtJm.Text;
		}

		private void TxtJm_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(13))
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btAnuluj = new System.Windows.Forms.Button();
			this.btDodaj = new System.Windows.Forms.Button();
			this.txtNazwa = new TextBoxPlaceholder();
			this.Label4 = new System.Windows.Forms.Label();
			this.txtKod = new TextBoxPlaceholder();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.txtIlosc = new TextBoxWartosc();
			this.btLista = new System.Windows.Forms.Button();
			this.txtWartosc = new TextBoxWartosc();
			this.txtSprzedaz = new TextBoxWartosc();
			this.txtBrutto = new TextBoxWartosc();
			this.txtRabat = new TextBoxWartosc();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtCena = new ComboBoxWartosc();
			this.lblcenaz = new System.Windows.Forms.Label();
			this.lblCZ = new System.Windows.Forms.Label();
			this.lblStan = new System.Windows.Forms.Label();
			this.lil = new System.Windows.Forms.Label();
			this.lblMarza = new System.Windows.Forms.Label();
			this.lbl_marza = new System.Windows.Forms.Label();
			this.cbVat = new System.Windows.Forms.ComboBox();
			this.txtCenaZakupu = new TextBoxWartosc();
			this.Label10 = new System.Windows.Forms.Label();
			this.lblNarzut = new System.Windows.Forms.Label();
			this.lbl_narzut = new System.Windows.Forms.Label();
			this.lblOstaniecenyK = new System.Windows.Forms.Label();
			this.GridCenaK = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblOstanieceny = new System.Windows.Forms.Label();
			this.GridCena = new System.Windows.Forms.DataGridView();
			this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label11 = new System.Windows.Forms.Label();
			this.txtJm = new TextBoxPlaceholder();
			((System.ComponentModel.ISupportInitialize)(this.GridCenaK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridCena)).BeginInit();
			this.SuspendLayout();
			// 
			// btAnuluj
			// 
			this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btAnuluj.Location = new System.Drawing.Point(318, 305);
			this.btAnuluj.Name = "btAnuluj";
			this.btAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btAnuluj.TabIndex = 24;
			this.btAnuluj.Text = "&Anuluj";
			this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
			// 
			// btDodaj
			// 
			this.btDodaj.AccessibleDescription = "";
			this.btDodaj.AccessibleName = "";
			this.btDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btDodaj.Enabled = false;
			this.btDodaj.Location = new System.Drawing.Point(237, 305);
			this.btDodaj.Name = "btDodaj";
			this.btDodaj.Size = new System.Drawing.Size(75, 23);
			this.btDodaj.TabIndex = 23;
			this.btDodaj.Tag = "";
			this.btDodaj.Text = "&Dodaj";
			this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
			// 
			// txtNazwa
			// 
			this.txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtNazwa.FontPlaceholder = null;
			this.txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtNazwa.Location = new System.Drawing.Point(60, 41);
			this.txtNazwa.Mask = "";
			this.txtNazwa.MaxLength = 2000;
			this.txtNazwa.Mulitiline = true;
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Placeholder = "Nazwa Towaru";
			this.txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtNazwa.SelectionLength = 0;
			this.txtNazwa.SelectionStart = 0;
			this.txtNazwa.Size = new System.Drawing.Size(338, 50);
			this.txtNazwa.TabIndex = 4;
			this.txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtNazwa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNazwa_KeyDown);
			this.txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazwa_KeyPress);
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(2, 41);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(52, 23);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Nazwa";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKod
			// 
			this.txtKod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtKod.Enabled = false;
			this.txtKod.FontPlaceholder = null;
			this.txtKod.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtKod.Location = new System.Drawing.Point(60, 12);
			this.txtKod.Mask = "";
			this.txtKod.MaxLength = 15;
			this.txtKod.Mulitiline = false;
			this.txtKod.Name = "txtKod";
			this.txtKod.Placeholder = "Kod Towaru";
			this.txtKod.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtKod.SelectionLength = 0;
			this.txtKod.SelectionStart = 0;
			this.txtKod.Size = new System.Drawing.Size(136, 23);
			this.txtKod.TabIndex = 1;
			this.txtKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_KeyPress);
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(2, 12);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(52, 23);
			this.Label3.TabIndex = 0;
			this.Label3.Text = "Kod";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(224, 126);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(70, 23);
			this.Label2.TabIndex = 13;
			this.Label2.Text = "Stawka VAT";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(4, 126);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(86, 23);
			this.Label5.TabIndex = 9;
			this.Label5.Text = "Ilość";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(2, 155);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(88, 23);
			this.Label6.TabIndex = 11;
			this.Label6.Text = "Cena sprzedaży";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(240, 184);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(52, 23);
			this.Label7.TabIndex = 17;
			this.Label7.Text = "Rabat";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label8
			// 
			this.Label8.Location = new System.Drawing.Point(2, 184);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(88, 23);
			this.Label8.TabIndex = 19;
			this.Label8.Text = "Wartość netto";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label9
			// 
			this.Label9.Location = new System.Drawing.Point(206, 213);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(86, 23);
			this.Label9.TabIndex = 21;
			this.Label9.Text = "Wartość Brutto";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtIlosc
			// 
			this.txtIlosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtIlosc.Enabled = false;
			this.txtIlosc.FontPlaceholder = null;
			this.txtIlosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtIlosc.Location = new System.Drawing.Point(96, 126);
			this.txtIlosc.Mask = null;
			this.txtIlosc.MaxLength = 32767;
			this.txtIlosc.Mulitiline = false;
			this.txtIlosc.Name = "txtIlosc";
			this.txtIlosc.Placeholder = "";
			this.txtIlosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtIlosc.SelectionLength = 0;
			this.txtIlosc.SelectionStart = 0;
			this.txtIlosc.Size = new System.Drawing.Size(100, 23);
			this.txtIlosc.TabIndex = 10;
			this.txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIlosc.Leave += new System.EventHandler(this.txtIlosc_Leave);
			// 
			// btLista
			// 
			this.btLista.Location = new System.Drawing.Point(328, 10);
			this.btLista.Name = "btLista";
			this.btLista.Size = new System.Drawing.Size(70, 22);
			this.btLista.TabIndex = 2;
			this.btLista.Text = "Lista";
			this.btLista.Click += new System.EventHandler(this.btLista_Click);
			// 
			// txtWartosc
			// 
			this.txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtWartosc.Enabled = false;
			this.txtWartosc.FontPlaceholder = null;
			this.txtWartosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtWartosc.Location = new System.Drawing.Point(96, 184);
			this.txtWartosc.Mask = null;
			this.txtWartosc.MaxLength = 32767;
			this.txtWartosc.Mulitiline = false;
			this.txtWartosc.Name = "txtWartosc";
			this.txtWartosc.Placeholder = "Wartość";
			this.txtWartosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtWartosc.SelectionLength = 0;
			this.txtWartosc.SelectionStart = 0;
			this.txtWartosc.Size = new System.Drawing.Size(100, 23);
			this.txtWartosc.TabIndex = 20;
			this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtSprzedaz
			// 
			this.txtSprzedaz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtSprzedaz.FontPlaceholder = null;
			this.txtSprzedaz.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtSprzedaz.Location = new System.Drawing.Point(96, 155);
			this.txtSprzedaz.Mask = null;
			this.txtSprzedaz.MaxLength = 32767;
			this.txtSprzedaz.Mulitiline = false;
			this.txtSprzedaz.Name = "txtSprzedaz";
			this.txtSprzedaz.Placeholder = "Cena sprzedaży";
			this.txtSprzedaz.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtSprzedaz.SelectionLength = 0;
			this.txtSprzedaz.SelectionStart = 0;
			this.txtSprzedaz.Size = new System.Drawing.Size(100, 23);
			this.txtSprzedaz.TabIndex = 12;
			this.txtSprzedaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSprzedaz.Leave += new System.EventHandler(this.txtSprzedaz_Leave);
			// 
			// txtBrutto
			// 
			this.txtBrutto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBrutto.Enabled = false;
			this.txtBrutto.FontPlaceholder = null;
			this.txtBrutto.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtBrutto.Location = new System.Drawing.Point(298, 213);
			this.txtBrutto.Mask = null;
			this.txtBrutto.MaxLength = 32767;
			this.txtBrutto.Mulitiline = false;
			this.txtBrutto.Name = "txtBrutto";
			this.txtBrutto.Placeholder = "Wartość brutto";
			this.txtBrutto.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtBrutto.SelectionLength = 0;
			this.txtBrutto.SelectionStart = 0;
			this.txtBrutto.Size = new System.Drawing.Size(100, 23);
			this.txtBrutto.TabIndex = 22;
			this.txtBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtRabat
			// 
			this.txtRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtRabat.FontPlaceholder = null;
			this.txtRabat.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtRabat.Location = new System.Drawing.Point(298, 184);
			this.txtRabat.Mask = null;
			this.txtRabat.MaxLength = 32767;
			this.txtRabat.Mulitiline = false;
			this.txtRabat.Name = "txtRabat";
			this.txtRabat.Placeholder = "Rabat";
			this.txtRabat.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtRabat.SelectionLength = 0;
			this.txtRabat.SelectionStart = 0;
			this.txtRabat.Size = new System.Drawing.Size(100, 23);
			this.txtRabat.TabIndex = 18;
			this.txtRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRabat.Leave += new System.EventHandler(this.txtRabat_Leave);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(10, 97);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(80, 23);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Cena";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCena
			// 
			this.txtCena.Location = new System.Drawing.Point(96, 97);
			this.txtCena.Name = "txtCena";
			this.txtCena.Size = new System.Drawing.Size(100, 23);
			this.txtCena.TabIndex = 6;
			this.txtCena.SelectedIndexChanged += new System.EventHandler(this.txtCena_SelectedIndexChanged);
			this.txtCena.Leave += new System.EventHandler(this.txtCena_Leave);
			// 
			// lblcenaz
			// 
			this.lblcenaz.Location = new System.Drawing.Point(-2, 226);
			this.lblcenaz.Name = "lblcenaz";
			this.lblcenaz.Size = new System.Drawing.Size(92, 32);
			this.lblcenaz.TabIndex = 21;
			this.lblcenaz.Text = "Ost. cena zakupu netto";
			this.lblcenaz.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblcenaz.Visible = false;
			// 
			// lblCZ
			// 
			this.lblCZ.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCZ.Location = new System.Drawing.Point(100, 227);
			this.lblCZ.Name = "lblCZ";
			this.lblCZ.Size = new System.Drawing.Size(96, 16);
			this.lblCZ.TabIndex = 22;
			this.lblCZ.Text = "0";
			this.lblCZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCZ.Visible = false;
			// 
			// lblStan
			// 
			this.lblStan.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStan.Location = new System.Drawing.Point(100, 212);
			this.lblStan.Name = "lblStan";
			this.lblStan.Size = new System.Drawing.Size(96, 16);
			this.lblStan.TabIndex = 8;
			this.lblStan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblStan.Visible = false;
			// 
			// lil
			// 
			this.lil.Location = new System.Drawing.Point(22, 212);
			this.lil.Name = "lil";
			this.lil.Size = new System.Drawing.Size(68, 16);
			this.lil.TabIndex = 7;
			this.lil.Text = "Stan";
			this.lil.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lil.Visible = false;
			// 
			// lblMarza
			// 
			this.lblMarza.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblMarza.Location = new System.Drawing.Point(99, 258);
			this.lblMarza.Name = "lblMarza";
			this.lblMarza.Size = new System.Drawing.Size(96, 16);
			this.lblMarza.TabIndex = 26;
			this.lblMarza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMarza.Visible = false;
			// 
			// lbl_marza
			// 
			this.lbl_marza.Location = new System.Drawing.Point(-2, 258);
			this.lbl_marza.Name = "lbl_marza";
			this.lbl_marza.Size = new System.Drawing.Size(92, 16);
			this.lbl_marza.TabIndex = 25;
			this.lbl_marza.Text = "Marża %";
			this.lbl_marza.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbl_marza.Visible = false;
			// 
			// cbVat
			// 
			this.cbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVat.Location = new System.Drawing.Point(298, 126);
			this.cbVat.Name = "cbVat";
			this.cbVat.Size = new System.Drawing.Size(100, 23);
			this.cbVat.TabIndex = 14;
			this.cbVat.SelectedIndexChanged += new System.EventHandler(this.cbVat_SelectedIndexChanged);
			this.cbVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVat_KeyPress);
			// 
			// txtCenaZakupu
			// 
			this.txtCenaZakupu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCenaZakupu.FontPlaceholder = null;
			this.txtCenaZakupu.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtCenaZakupu.Location = new System.Drawing.Point(298, 155);
			this.txtCenaZakupu.Mask = null;
			this.txtCenaZakupu.MaxLength = 32767;
			this.txtCenaZakupu.Mulitiline = false;
			this.txtCenaZakupu.Name = "txtCenaZakupu";
			this.txtCenaZakupu.Placeholder = "Cena zakupu brutto";
			this.txtCenaZakupu.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCenaZakupu.SelectionLength = 0;
			this.txtCenaZakupu.SelectionStart = 0;
			this.txtCenaZakupu.Size = new System.Drawing.Size(100, 23);
			this.txtCenaZakupu.TabIndex = 16;
			this.txtCenaZakupu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCenaZakupu.Leave += new System.EventHandler(this.txtCenaZakupu_Leave);
			// 
			// Label10
			// 
			this.Label10.Location = new System.Drawing.Point(206, 155);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(86, 23);
			this.Label10.TabIndex = 15;
			this.Label10.Text = "Zakup brutto";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNarzut
			// 
			this.lblNarzut.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblNarzut.Location = new System.Drawing.Point(99, 274);
			this.lblNarzut.Name = "lblNarzut";
			this.lblNarzut.Size = new System.Drawing.Size(96, 16);
			this.lblNarzut.TabIndex = 30;
			this.lblNarzut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblNarzut.Visible = false;
			// 
			// lbl_narzut
			// 
			this.lbl_narzut.Location = new System.Drawing.Point(-2, 274);
			this.lbl_narzut.Name = "lbl_narzut";
			this.lbl_narzut.Size = new System.Drawing.Size(92, 16);
			this.lbl_narzut.TabIndex = 29;
			this.lbl_narzut.Text = "Narzut %";
			this.lbl_narzut.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbl_narzut.Visible = false;
			// 
			// lblOstaniecenyK
			// 
			this.lblOstaniecenyK.Location = new System.Drawing.Point(609, 15);
			this.lblOstaniecenyK.Name = "lblOstaniecenyK";
			this.lblOstaniecenyK.Size = new System.Drawing.Size(196, 18);
			this.lblOstaniecenyK.TabIndex = 67;
			this.lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
			this.lblOstaniecenyK.Visible = false;
			// 
			// GridCenaK
			// 
			this.GridCenaK.AllowUserToAddRows = false;
			this.GridCenaK.AllowUserToDeleteRows = false;
			this.GridCenaK.AllowUserToResizeRows = false;
			this.GridCenaK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.GridCenaK.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.GridCenaK.BackgroundColor = System.Drawing.SystemColors.Control;
			this.GridCenaK.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.GridCenaK.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.GridCenaK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.GridCenaK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridCenaK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
			this.GridCenaK.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.GridCenaK.GridColor = System.Drawing.SystemColors.ControlLight;
			this.GridCenaK.Location = new System.Drawing.Point(612, 38);
			this.GridCenaK.Name = "GridCenaK";
			this.GridCenaK.ReadOnly = true;
			this.GridCenaK.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.GridCenaK.RowHeadersVisible = false;
			this.GridCenaK.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			this.GridCenaK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GridCenaK.Size = new System.Drawing.Size(198, 254);
			this.GridCenaK.TabIndex = 66;
			this.GridCenaK.Visible = false;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "data";
			this.dataGridViewTextBoxColumn1.HeaderText = "Data";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "ilosc";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewTextBoxColumn3.HeaderText = "Cena";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// lblOstanieceny
			// 
			this.lblOstanieceny.Location = new System.Drawing.Point(408, 15);
			this.lblOstanieceny.Name = "lblOstanieceny";
			this.lblOstanieceny.Size = new System.Drawing.Size(160, 18);
			this.lblOstanieceny.TabIndex = 65;
			this.lblOstanieceny.Text = "Ost. ceny sprzedaży";
			this.lblOstanieceny.Visible = false;
			// 
			// GridCena
			// 
			this.GridCena.AllowUserToAddRows = false;
			this.GridCena.AllowUserToDeleteRows = false;
			this.GridCena.AllowUserToResizeRows = false;
			this.GridCena.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.GridCena.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.GridCena.BackgroundColor = System.Drawing.SystemColors.Control;
			this.GridCena.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.GridCena.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.GridCena.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.GridCena.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridCena.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colData,
            this.colIlosc,
            this.colWartosc});
			this.GridCena.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.GridCena.GridColor = System.Drawing.SystemColors.ControlLight;
			this.GridCena.Location = new System.Drawing.Point(408, 38);
			this.GridCena.Name = "GridCena";
			this.GridCena.ReadOnly = true;
			this.GridCena.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.GridCena.RowHeadersVisible = false;
			this.GridCena.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			this.GridCena.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GridCena.Size = new System.Drawing.Size(198, 254);
			this.GridCena.TabIndex = 64;
			this.GridCena.Visible = false;
			// 
			// colData
			// 
			this.colData.DataPropertyName = "data";
			this.colData.HeaderText = "Data";
			this.colData.Name = "colData";
			this.colData.ReadOnly = true;
			// 
			// colIlosc
			// 
			this.colIlosc.DataPropertyName = "ilosc";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colIlosc.DefaultCellStyle = dataGridViewCellStyle5;
			this.colIlosc.HeaderText = "Ilosc";
			this.colIlosc.Name = "colIlosc";
			this.colIlosc.ReadOnly = true;
			// 
			// colWartosc
			// 
			this.colWartosc.DataPropertyName = "wartosc";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colWartosc.DefaultCellStyle = dataGridViewCellStyle6;
			this.colWartosc.HeaderText = "Cena";
			this.colWartosc.Name = "colWartosc";
			this.colWartosc.ReadOnly = true;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(208, 97);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(84, 23);
			this.label11.TabIndex = 69;
			this.label11.Text = "Jm";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtJm
			// 
			this.txtJm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtJm.FontPlaceholder = null;
			this.txtJm.ForeColorPlaceholder = System.Drawing.Color.Empty;
			this.txtJm.Location = new System.Drawing.Point(298, 97);
			this.txtJm.Mask = "";
			this.txtJm.MaxLength = 15;
			this.txtJm.Mulitiline = false;
			this.txtJm.Name = "txtJm";
			this.txtJm.Placeholder = "Jednostka mary";
			this.txtJm.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtJm.SelectionLength = 0;
			this.txtJm.SelectionStart = 0;
			this.txtJm.Size = new System.Drawing.Size(100, 23);
			this.txtJm.TabIndex = 13;
			this.txtJm.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtJm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtJm_KeyPress);
			this.txtJm.Leave += new System.EventHandler(this.TxtJm_Leave);
			// 
			// fDodajTowar_marza
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(405, 340);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.txtJm);
			this.Controls.Add(this.lblOstaniecenyK);
			this.Controls.Add(this.GridCenaK);
			this.Controls.Add(this.lblOstanieceny);
			this.Controls.Add(this.GridCena);
			this.Controls.Add(this.lblNarzut);
			this.Controls.Add(this.lbl_narzut);
			this.Controls.Add(this.txtCenaZakupu);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.cbVat);
			this.Controls.Add(this.lblMarza);
			this.Controls.Add(this.lbl_marza);
			this.Controls.Add(this.lil);
			this.Controls.Add(this.lblStan);
			this.Controls.Add(this.lblCZ);
			this.Controls.Add(this.lblcenaz);
			this.Controls.Add(this.txtCena);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtRabat);
			this.Controls.Add(this.txtBrutto);
			this.Controls.Add(this.txtSprzedaz);
			this.Controls.Add(this.txtWartosc);
			this.Controls.Add(this.btLista);
			this.Controls.Add(this.txtIlosc);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.txtKod);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.btAnuluj);
			this.Controls.Add(this.btDodaj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = global::ZaldeVel.Properties.Resources.a2;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fDodajTowar_marza";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dodaj Towar";
			this.Activated += new System.EventHandler(this.fDodajTowar_marza_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fDodajTowar_marza_FormClosed);
			this.Load += new System.EventHandler(this.fDodajTowar_marza_Load);
			((System.ComponentModel.ISupportInitialize)(this.GridCenaK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridCena)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
