/*
 * Dialog for entering or editing one goods line on a sales or purchase document. The caller first
 * sets the mode properties (czyBrutto, czyZakup, typDok, idK, IdTowarow and the defaults), plus
 * the line's values and mId when editing. It then shows the form and reads the properties back
 * only when Zapisane is true. In add mode the load handler opens the product list, and Przepisz
 * copies the chosen product's data, price levels and VAT rate into the fields and controls.
 * Leaving the quantity, price, sale-price or discount box calls Przelicz(int), which reconciles
 * list price, discount and sale price and then calls Przelicz() to refresh the net and gross line
 * values and the margin labels. Rounding steps format a value with mDanePodstawowe.Mask and parse
 * it back, so the stored numbers match what is displayed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZaldeVel.Towary;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz
{
	/// <summary>
	/// One line item is held in the m-prefixed fields. Each price is kept in a net and a gross form
	/// (mCena/mCenab for the list price, mSprzedaz/mSprzedazb for the sale price after discount,
	/// mWartosc/mWartoscb for the line value), and czyBrutto decides which form the user types.
	/// </summary>
	internal class fDodajTowar : Form
	{
		/// <summary>
		/// Product-picker dialog, reused across openings while not disposed. When the field is
		/// still unassigned, reading IsDisposed throws and the surrounding catch builds a new
		/// picker.
		/// </summary>
		private fListaTowarow mListaTowarow;

		private int m_Id;

		/// <summary>
		/// Contractor id, used only to filter the second recent-price grid in OstatnieCeny.
		/// </summary>
		private int midK;

		private decimal mIlosc;

		private decimal mCena;

		private decimal mCenab;

		private decimal mRabat;

		private string mJm;

		private string mNazwa;

		private string mKod;

		private string mEAN;

		/// <summary>
		/// VAT rate as a fraction used as a multiplier. With 0.23, net 10.00 gives gross 10.00 +
		/// 2.30 = 12.30.
		/// </summary>
		private decimal mV;

		private decimal mSprzedaz;

		private decimal mSprzedazb;

		private decimal mWartosc;

		private decimal mWartoscb;

		private string mVat;

		/// <summary>
		/// Set true only by the add/save button or the auto-add path in the load handler; the
		/// caller reads it to decide whether to take the line.
		/// </summary>
		private bool mZapisane;

		private string mPkwiu;

		private bool mczyBrutto;

		private bool mCzyZakup;

		private bool mKosztowy;

		private bool mPolowavat;

		private bool mPodzielnaPlatnosc;

		private string mtypDok;

		/// <summary>
		/// Gate for cbVat_SelectedIndexChanged, which applies a rate only when this is 1. It stays
		/// 0 while the constructor binds the combo, is 10 while UstawVatWComboBox selects
		/// programmatically, and is reset to 0 before closing.
		/// </summary>
		private int zm;

		internal Label lblNarzut;

		internal Label lbl_narzut;

		private decimal mDomyslnyRabat;

		/// <summary>
		/// Price-level choice as text. In Przepisz, "1" to "3" pick the second to fourth price, and
		/// the same number becomes txtCena's SelectedIndex.
		/// </summary>
		private string mDomyslnyCennik;

		private int mGtu;

		/// <summary>
		/// Cleared by Shift+Enter in the name box so that its KeyPress lets the line break through;
		/// plain Enter sets it again.
		/// </summary>
		private bool enter = true;

		/// <summary>
		/// Product ids already on the document, in position order. SprawdzCzyJestTowar reads it, so
		/// it must be assigned before a product is picked whenever that check is active.
		/// </summary>
		private int[] mIdTowarow;

		/// <summary>
		/// Key under which ObslugaFormy restores the window position on load and saves it on close.
		/// </summary>
		private readonly string nazwaFormy = "DTow";

		private IContainer components;

		internal Button btAnuluj;

		internal Button btDodaj;

		internal TextBoxPlaceholder txtNazwa;

		internal Label Label4;

		public TextBoxPlaceholder txtKod;

		internal Label Label3;

		internal Label lblVat;

		internal Label Label5;

		internal Label lblCena;

		internal Label lblRabat;

		internal Label lblWartosc;

		internal Label lblWartoscBrutto;

		internal TextBoxWartosc txtIlosc;

		public Button btLista;

		internal TextBoxPlaceholder txtWartosc;

		internal TextBoxWartosc txtSprzedaz;

		internal TextBoxPlaceholder txtBrutto;

		internal TextBoxWartosc txtRabat;

		internal Label lblCenaJednostkowa;

		internal ComboBoxWartosc txtCena;

		internal Label lblcenaz;

		internal Label lblCZ;

		internal Label lblStan;

		internal Label lil;

		internal Label lblMarza;

		internal Label lbl_marza;

		internal ComboBox cbVat;

		internal Label lblCenaSprzedazyWartosc;

		internal Label lblCenaSprzedazy;

		protected DataGridView GridCena;

		internal Label lblOstanieceny;

		protected DataGridView GridCenaK;

		internal Label lblOstaniecenyK;

		private DataGridViewTextBoxColumn colData;

		private DataGridViewTextBoxColumn colIlosc;

		private DataGridViewTextBoxColumn colWartosc;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

		internal Label label1;

		internal TextBoxPlaceholder txtJm;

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
		/// Must be set before mId, Przepisz or the load handler run, because they read it to choose
		/// between net and gross prices and labels.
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
					lblCenaJednostkowa.Text = "Cena brutto";
				}
				else
				{
					lblCenaJednostkowa.Text = "Cena netto";
				}
				mczyBrutto = value;
			}
		}

		public string typDok
		{
			get
			{
				return mtypDok;
			}
			set
			{
				// For the listed document types, or when the company is VAT-exempt, the net value
				// and VAT controls are hidden and the gross boxes are relabelled as plain value
				// and price.
				if (value == "RAC" || value == "KRA" || value == "RAW" || value == "KRAW" || value == "PRR" || mDanePodstawowe.ZwolnienieZVAT)
				{
					txtWartosc.Visible = false;
					lblWartosc.Visible = false;
					lblWartoscBrutto.Text = "Wartość";
					lblCenaJednostkowa.Text = "Cena";
					lblVat.Visible = false;
					cbVat.Visible = false;
				}
				mtypDok = value;
			}
		}

		public bool czyZakup
		{
			set
			{
				// In purchase mode the list-price combo and discount are hidden. The sale-price
				// box moves into the combo's slot and takes its tab index 6, so it holds the
				// purchase price; the base position 2,102 / 96,102 is multiplied by the form's
				// scale factor when that factor is not 1.
				if (value)
				{
					mCzyZakup = true;
					lblCena.Text = "Cena zakupu";
					lblCenaJednostkowa.Visible = false;
					lblRabat.Visible = false;
					txtRabat.Visible = false;
					txtCena.Visible = false;
					float num = mDanePodstawowe.CalculateScaleFactor(this);
					if (num != 1f)
					{
						lblCena.Location = new System.Drawing.Point((int)(2f * num), (int)(102f * num));
						txtSprzedaz.Location = new System.Drawing.Point((int)(96f * num), (int)(102f * num));
					}
					else
					{
						lblCena.Location = new System.Drawing.Point(2, 102);
						txtSprzedaz.Location = new System.Drawing.Point(96, 102);
					}
					txtSprzedaz.TabIndex = 6;
					lblCenaSprzedazyWartosc.Visible = true;
					lblCenaSprzedazy.Visible = true;
				}
				else
				{
					// Sale mode restores the combo and discount and returns the sale-price box to
					// tab index 12. It does not move the box back from the purchase-mode position.
					mCzyZakup = false;
					lblCenaJednostkowa.Visible = true;
					lblRabat.Visible = true;
					txtRabat.Visible = true;
					txtCena.Visible = true;
					lblCena.Text = "Cena sprzedaży";
					txtSprzedaz.TabIndex = 12;
					lblCenaSprzedazyWartosc.Visible = false;
					lblCenaSprzedazy.Visible = false;
				}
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

		public bool PodzielnaPlatnosc
		{
			get
			{
				return mPodzielnaPlatnosc;
			}
			set
			{
				mPodzielnaPlatnosc = value;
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
		/// The setter looks the product up and appends its four net or gross price levels to
		/// txtCena's choices, so czyBrutto must already be set. Przepisz clears and rebuilds that
		/// list.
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
				cTowary cTowary = new cTowary();
				cTowary.id = m_Id;
				cTowary.CzyJest();
				if (czyBrutto)
				{
					txtCena.Items.Add(cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
				}
				else
				{
					txtCena.Items.Add(cTowary.cena.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(cTowary.cena2.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(cTowary.cena3.ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add(cTowary.cena4.ToString(mDanePodstawowe.Mask));
				}
			}
		}

		/// <summary>
		/// Ilosc, Rabat and V pass their stored value through UsuwanieZerZKonca when read; the
		/// setters store the value unchanged.
		/// </summary>
		public decimal Ilosc
		{
			get
			{
				return mIlosc.UsuwanieZerZKonca();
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

		public decimal Rabat
		{
			get
			{
				return mRabat.UsuwanieZerZKonca();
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
				return mV.UsuwanieZerZKonca();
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
		/// Only warns and does not block the addition. It is skipped for purchases and when the
		/// settings say lines of the same product are summed automatically. The message reports the
		/// 1-based position of the first matching id.
		/// </summary>
		private void SprawdzCzyJestTowar(int id, string nazwa)
		{
			if (!mDanePodstawowe.AutoSumujTowar && !mCzyZakup)
			{
				for (int i = 0; i < mIdTowarow.Length; i++)
				{
					if (mIdTowarow[i] == id)
					{
						cFunkcje.OknoWiadomosciInformacyjne("Towar '" + nazwa + "' został już umieszczony na pozycji nr " + (i + 1) + " dokumentu.");
						break;
					}
				}
			}
		}

		/// <summary>
		/// Clears the saved flag and the VAT gate so that the caller ignores the line and late
		/// combo events do nothing.
		/// </summary>
		private void btAnuluj_Click(object sender, EventArgs e)
		{
			mZapisane = false;
			zm = 0;
			Close();
		}

		/// <summary>
		/// Enter moves focus on like Tab; this pattern repeats for the unit and VAT boxes.
		/// </summary>
		private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// Opens the product picker, refreshing it with NoweDane when it can be reused. A non-zero
		/// selected id (mId_) is copied into the line and unlocks quantity, sale price, discount
		/// and the add button; a zero id leaves the form as it was.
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
				mListaTowarow.Zakupy = mCzyZakup;
				mListaTowarow.DomyslnyCennik = DomyslnyCennik;
				mListaTowarow.Uzyj = true;
				mListaTowarow.ShowDialog(this);
			}
			catch
			{
				mListaTowarow = new fListaTowarow(DomyslnyCennik);
				mListaTowarow.Zakupy = mCzyZakup;
				mListaTowarow.DomyslnyCennik = DomyslnyCennik;
				mListaTowarow.Uzyj = true;
				mListaTowarow.ShowDialog(this);
			}
			mId = mListaTowarow.mId_;
			if (mId != 0)
			{
				Przepisz();
				txtRabat.Text = "0";
				// Przepisz has already filled the discount box; it is written again with the
				// default discount after a "0" value.
				txtRabat.Text = mDomyslnyRabat.UsuwanieZerZKonca().ToString();
				txtIlosc.Enabled = true;
				txtSprzedaz.Enabled = true;
				txtRabat.Enabled = true;
				btDodaj.Enabled = true;
			}
			txtNazwa.Focus();
		}

		/// <summary>
		/// Resets the line to an empty product with quantity 1 and the default discount. Because
		/// every price is zero here, the net/gross branches show the same numbers.
		/// </summary>
		public void Wyczysc()
		{
			cTowary cTowary = new cTowary();
			mId = 0;
			Nazwa = "";
			Kod = "";
			Cena = decimal.Zero;
			Cenab = decimal.Zero;
			Sprzedaz = decimal.Zero;
			V = decimal.Zero;
			Vat = "";
			Pkwiu = "";
			Ilosc = decimal.Zero;
			JM = "";
			EAN = "";
			Kosztowy = false;
			Polowavat = false;
			PodzielnaPlatnosc = false;
			Gtu = 0;
			txtKod.Text = Kod;
			txtNazwa.Text = Nazwa;
			txtJm.Text = JM;
			if (czyBrutto)
			{
				txtCena.Text = mCenab.ToString(mDanePodstawowe.Mask);
				txtSprzedaz.Text = mSprzedaz.ToString(mDanePodstawowe.Mask);
			}
			else
			{
				txtCena.Text = mCena.ToString(mDanePodstawowe.Mask);
				txtSprzedaz.Text = mSprzedazb.ToString(mDanePodstawowe.Mask);
			}
			txtIlosc.Text = "1";
			lblCZ.Text = mDanePodstawowe.Mask;
			txtRabat.Text = mDomyslnyRabat.UsuwanieZerZKonca().ToString();
			Przelicz();
		}

		/// <summary>
		/// Copies the product with id mId into the fields and controls. It chooses the base price,
		/// or the last purchase price in purchase mode, then possibly a default price level.
		/// Afterwards it sets quantity 1, selects the VAT rate, shows stock, recalculates, warns
		/// about duplicates and fills the recent-price grids, in that order.
		/// </summary>
		public void Przepisz()
		{
			cTowary cTowary = new cTowary();
			cTowary.id = mId;
			cTowary.CzyJest();
			Nazwa = cTowary.nazwa;
			Kod = cTowary.indeks;
			mV = cTowary.vatStawkaWartosc;
			if (!mCzyZakup)
			{
				// Formatting with Mask and parsing back rounds the catalog price to the displayed
				// precision.
				mCena = Convert.ToDecimal(cTowary.cena.ToString(mDanePodstawowe.Mask));
				mCenab = Convert.ToDecimal(cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask));
			}
			else
			{
				// Purchase mode starts from the most recent purchase line for this product
				// (zakupowy rows in dane, newest nrdok first), not from the catalog price.
				mCena = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane ", " where zakupowy= true and idtow=" + cTowary.id, " order by nrdok desc"));
				mCenab = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy= true  and idtow=" + cTowary.id, " order by nrdok desc"));
				// Products flagged kosztowy get no comparison sale price, margin or markup
				// display.
				if (cTowary.kosztowy)
				{
					lblCenaSprzedazy.Visible = false;
					lblCenaSprzedazyWartosc.Visible = false;
					lbl_marza.Visible = false;
					lblMarza.Visible = false;
					lbl_narzut.Visible = false;
					lblNarzut.Visible = false;
				}
				// In purchase mode this label holds the first catalog sale price, net or gross to
				// match entry mode. Przelicz divides by it for margin and markup.
				if (czyBrutto)
				{
					lblCenaSprzedazyWartosc.Text = cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask);
				}
				else
				{
					lblCenaSprzedazyWartosc.Text = cTowary.cena.ToString(mDanePodstawowe.Mask);
				}
			}
			// With no discount yet, the sale price starts equal to the chosen list price.
			mSprzedazb = mCenab;
			mSprzedaz = mCena;
			Vat = cTowary.vatStawka;
			Pkwiu = cTowary.pkwiu;
			Ilosc = decimal.One;
			JM = cTowary.jm;
			EAN = cTowary.ean;
			Kosztowy = cTowary.kosztowy;
			Polowavat = cTowary.PolowaVat;
			PodzielnaPlatnosc = cTowary.podzielnaPlatnosc;
			Gtu = cTowary.gtu;
			txtKod.Text = Kod;
			txtNazwa.Text = Nazwa;
			txtJm.Text = JM;
			txtCena.Items.Clear();
			txtRabat.Text = mDomyslnyRabat.UsuwanieZerZKonca().ToString();
			if (czyBrutto)
			{
				txtCena.Items.Add(cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
				txtCena.Text = mCenab.ToString(mDanePodstawowe.Mask);
			}
			else
			{
				txtCena.Items.Add(cTowary.cena.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(cTowary.cena2.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(cTowary.cena3.ToString(mDanePodstawowe.Mask));
				txtCena.Items.Add(cTowary.cena4.ToString(mDanePodstawowe.Mask));
				txtCena.Text = mCena.ToString(mDanePodstawowe.Mask);
			}
			// Default price levels apply only with PRO enabled and only on sales. "0" or an
			// unlisted number keeps the base price, and a non-numeric value throws and is
			// swallowed, also leaving the base price.
			if (mDanePodstawowe.PRO > 0)
			{
				try
				{
					if (mDomyslnyCennik != "" && !mCzyZakup)
					{
						if (czyBrutto)
						{
							switch (mDomyslnyCennik)
							{
							case "1":
								txtCena.Text = cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask);
								mCena = Convert.ToDecimal(cTowary.cena2.ToString(mDanePodstawowe.Mask));
								mCenab = Convert.ToDecimal(cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
								break;
							case "2":
								txtCena.Text = cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask);
								mCena = Convert.ToDecimal(cTowary.cena3.ToString(mDanePodstawowe.Mask));
								mCenab = Convert.ToDecimal(cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
								break;
							case "3":
								txtCena.Text = cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask);
								mCena = Convert.ToDecimal(cTowary.cena4.ToString(mDanePodstawowe.Mask));
								mCenab = Convert.ToDecimal(cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
								break;
							}
						}
						else
						{
							switch (mDomyslnyCennik)
							{
							case "1":
								txtCena.Text = cTowary.cena2.ToString(mDanePodstawowe.Mask);
								mCena = Convert.ToDecimal(cTowary.cena2.ToString(mDanePodstawowe.Mask));
								mCenab = Convert.ToDecimal(cTowary.cenaBrutto2.ToString(mDanePodstawowe.Mask));
								break;
							case "2":
								txtCena.Text = cTowary.cena3.ToString(mDanePodstawowe.Mask);
								mCena = Convert.ToDecimal(cTowary.cena3.ToString(mDanePodstawowe.Mask));
								mCenab = Convert.ToDecimal(cTowary.cenaBrutto3.ToString(mDanePodstawowe.Mask));
								break;
							case "3":
								txtCena.Text = cTowary.cena4.ToString(mDanePodstawowe.Mask);
								mCena = Convert.ToDecimal(cTowary.cena4.ToString(mDanePodstawowe.Mask));
								mCenab = Convert.ToDecimal(cTowary.cenaBrutto4.ToString(mDanePodstawowe.Mask));
								break;
							}
						}
						// Index 1 to 3 matches the cena2 to cena4 items added above. Changing the
						// index raises txtCena_SelectedIndexChanged, which re-derives the prices
						// and reapplies the discount.
						txtCena.SelectedIndex = ((Convert.ToInt32(mDomyslnyCennik) >= 0) ? Convert.ToInt32(mDomyslnyCennik) : 0);
						mSprzedazb = mCenab;
						mSprzedaz = mCena;
					}
				}
				catch
				{
				}
			}
			if (czyBrutto)
			{
				txtSprzedaz.Text = mSprzedazb.ToString(mDanePodstawowe.Mask);
			}
			else
			{
				txtSprzedaz.Text = mSprzedaz.ToString(mDanePodstawowe.Mask);
			}
			txtIlosc.Text = "1";
			// Runs with zm at 10 inside the helper, so the product's own rate in mV is kept rather
			// than re-read from the VAT dictionary.
			UstawVatWComboBox();
			if (mDanePodstawowe.PROPLUS == 1)
			{
				Stan();
			}
			Przelicz();
			SprawdzCzyJestTowar(mId, cTowary.nazwa);
			OstatnieCeny();
		}

		/// <summary>
		/// Selects the entry whose text exactly matches Vat, leaving the selection alone when there
		/// is none. It then arms the VAT handler by setting zm to 1, which happens even when no
		/// match is found.
		/// </summary>
		private void UstawVatWComboBox()
		{
			zm = 10;
			int num = cbVat.FindStringExact(Vat);
			if (num != -1)
			{
				cbVat.SelectedIndex = num;
			}
			zm = 1;
		}

		/// <summary>
		/// Fills two read-only grids with recent sale prices of this product. The first covers all
		/// contractors and the second only contractor midK; both read the document types given by
		/// cTypDokZapytanieSelect, newest document first. The price column shows gross or net to
		/// match entry mode.
		/// </summary>
		private void OstatnieCeny()
		{
			int num = 0;
			string sprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy;
			if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCeny)
			{
				DataTable dataTable = new DataTable("Customers");
				DataColumn column = new DataColumn("data");
				DataColumn column2 = new DataColumn("ilosc");
				DataColumn column3 = new DataColumn("wartosc");
				dataTable.Columns.Add(column);
				dataTable.Columns.Add(column2);
				dataTable.Columns.Add(column3);
				string query;
				// Only the MySQL query carries a row limit. The loop below caps both grids at six
				// rows in either case, since it stops once the counter passes 5.
				if (mDanePodstawowe.MySql == 1)
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy + ") and p.idtow =" + mId.ToString() + "  order by p.nrdok desc   limit 6";
				}
				else
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy + ") and p.idtow =" + mId.ToString() + "  order by p.nrdok desc ";
				}
				IZestawRekordowService zestawRekordowService = new ZestawRekordowService(query);
				DataRow dataRow = null;
				while (!zestawRekordowService.czyKoniec())
				{
					num++;
					dataRow = dataTable.NewRow();
					dataRow["data"] = zestawRekordowService.wartoscData("sprz").ToShortDateString();
					dataRow["ilosc"] = zestawRekordowService.wartoscDziesietna("ilosc");
					if (czyBrutto)
					{
						dataRow["wartosc"] = zestawRekordowService.wartoscDziesietna("cenab").ToString(mDanePodstawowe.Mask);
					}
					else
					{
						dataRow["wartosc"] = zestawRekordowService.wartoscDziesietna("cena").ToString(mDanePodstawowe.Mask);
					}
					dataTable.Rows.Add(dataRow);
					zestawRekordowService.nastepnyRekord();
					if (num > 5)
					{
						break;
					}
				}
				GridCena.Focus();
				GridCena.DataSource = dataTable;
				mDanePodstawowe.CalculateScaleFactor(this);
				// The first grid and its label appear only when at least one row was found.
				if (num > 0)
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
				mDanePodstawowe.CalculateScaleFactor(this);
				lblOstanieceny.Visible = false;
				GridCena.Visible = false;
			}
			if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta)
			{
				DataTable dataTable = new DataTable("Customers");
				DataColumn column = new DataColumn("data");
				DataColumn column2 = new DataColumn("ilosc");
				DataColumn column3 = new DataColumn("wartosc");
				dataTable.Columns.Add(column);
				dataTable.Columns.Add(column2);
				dataTable.Columns.Add(column3);
				string query;
				if (mDanePodstawowe.MySql == 1)
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy + ") and p.idtow =" + mId.ToString() + " and d.idkontr=" + midK.ToString() + "  order by p.nrdok desc   limit 6";
				}
				else
				{
					query = "select d.sprz,p.ilosc,p.cena,p.cenab from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseBezWalutowychIMarzy + ") and p.idtow =" + mId.ToString() + " and d.idkontr=" + midK.ToString() + " order by p.nrdok desc ";
				}
				IZestawRekordowService zestawRekordowService2 = new ZestawRekordowService(query);
				int num2 = 0;
				DataRow dataRow = null;
				while (!zestawRekordowService2.czyKoniec())
				{
					num2++;
					dataRow = dataTable.NewRow();
					dataRow["data"] = zestawRekordowService2.wartoscData("sprz").ToShortDateString();
					dataRow["ilosc"] = zestawRekordowService2.wartoscDziesietna("ilosc");
					if (czyBrutto)
					{
						dataRow["wartosc"] = zestawRekordowService2.wartoscDziesietna("cenab").ToString(mDanePodstawowe.Mask);
					}
					else
					{
						dataRow["wartosc"] = zestawRekordowService2.wartoscDziesietna("cena").ToString(mDanePodstawowe.Mask);
					}
					dataTable.Rows.Add(dataRow);
					zestawRekordowService2.nastepnyRekord();
					if (num2 > 5)
					{
						break;
					}
				}
				GridCenaK.Focus();
				GridCenaK.DataSource = dataTable;
				if (num2 > 0)
				{
					// If the general grid is empty, the contractor grid moves to its left position
					// so that no gap is left.
					if (num == 0)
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
			else if (!mDanePodstawowe.PokazujOstatnieCeny)
			{
				lblOstanieceny.Visible = false;
				GridCena.Visible = false;
				lblOstaniecenyK.Visible = false;
				GridCenaK.Visible = false;
			}
			else
			{
				lblOstaniecenyK.Visible = false;
				GridCenaK.Visible = false;
			}
		}

		/// <summary>
		/// Shows stock (with the unit) and, for products with rodzaj 0, the last purchase price and
		/// margin labels, but only with PROPLUS enabled. The margin labels also need PokazMarze on
		/// and a product that is not kosztowy. It ends with Przelicz so that the margins use the
		/// new purchase price.
		/// </summary>
		public void Stan()
		{
			cTowary cTowary = new cTowary();
			cTowary.id = mId;
			cTowary.CzyJest();
			if (mDanePodstawowe.PROPLUS == 1)
			{
				if (cTowary.rodzaj == 0)
				{
					lil.Visible = true;
					lblStan.Visible = true;
				}
				if (cTowary.rodzaj == 0 && mDanePodstawowe.PokazMarze && !cTowary.kosztowy)
				{
					lblCZ.Visible = true;
					lblcenaz.Visible = true;
					lbl_marza.Visible = true;
					lblMarza.Visible = true;
					lbl_narzut.Visible = true;
					lblNarzut.Visible = true;
					try
					{
						lblCZ.Text = cTowary.cenaZakupu.ToString(mDanePodstawowe.Mask);
						try
						{
							// A zero purchase price is shown as the Mask text instead of a number,
							// and so are formatting or parse failures.
							if (!(Convert.ToDecimal(lblCZ.Text) != decimal.Zero))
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
				decimal num = default(decimal);
				num = cTowary.stan;
				lblStan.Text = num.UsuwanieZerZKonca().ToString() + " " + JM;
				Przelicz();
			}
		}

		/// <summary>
		/// Recomputes line values from the sale price and quantity, deriving the other side through
		/// V and rounding via Mask. Gross entry: 12.30 × 2 = 24.60 gross, 24.60 / 1.23 = 20.00 net.
		/// Net entry: 10.00 × 2 = 20.00 net, 20.00 × 0.23 = 4.60, so 24.60 gross.
		/// </summary>
		public void Przelicz()
		{
			mWartoscb = mSprzedazb * mIlosc;
			mWartosc = mSprzedaz * mIlosc;
			decimal num;
			if (czyBrutto)
			{
				txtBrutto.Text = mWartoscb.ToString(mDanePodstawowe.Mask);
				num = mWartoscb / (decimal.One + V);
				num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
				txtWartosc.Text = num.ToString(mDanePodstawowe.Mask);
				num = mWartoscb / (decimal.One + V);
				num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
				mWartosc = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
			}
			else
			{
				txtWartosc.Text = mWartosc.ToString(mDanePodstawowe.Mask);
				num = mWartosc * V;
				num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask)) + mWartosc;
				txtBrutto.Text = num.ToString(mDanePodstawowe.Mask);
				num = mWartosc * V;
				num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask)) + mWartosc;
				mWartoscb = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
			}
			// Margin and markup are computed only with PROPLUS enabled; otherwise the labels keep
			// their previous text.
			if (mDanePodstawowe.PROPLUS != 1)
			{
				return;
			}
			try
			{
				if (!string.IsNullOrEmpty(txtSprzedaz.Text))
				{
					// Margin needs a non-zero typed price and a non-zero comparison price;
					// otherwise it shows 0. Sale: purchase 80, sale 100 gives -(80/100 − 1) × 100
					// = 20. Purchase mode compares the typed purchase price with the catalog sale
					// price: 80 against 100 also gives 20.
					if (Convert.ToDecimal(txtSprzedaz.Text) != decimal.Zero && Convert.ToDecimal(!mCzyZakup ? lblCZ.Text : lblCenaSprzedazyWartosc.Text) != decimal.Zero)
					{
						if (!mCzyZakup)
						{
							num = -(Convert.ToDecimal(lblCZ.Text) / Convert.ToDecimal(txtSprzedaz.Text) - decimal.One) * 100m;
							lblMarza.Text = num.ToString(mDanePodstawowe.Mask);
						}
						else
						{
							num = -(Convert.ToDecimal(txtSprzedaz.Text) / Convert.ToDecimal(lblCenaSprzedazyWartosc.Text) - decimal.One) * 100m;
							lblMarza.Text = num.ToString(mDanePodstawowe.Mask);
						}
					}
					else
					{
						lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
					}
					// Markup needs only a non-zero comparison price. Sale: 100 / 80 gives (1.25 −
					// 1) × 100 = 25. Purchase mode uses catalog sale price over typed purchase
					// price, so 100 and 80 also give 25.
					if (Convert.ToDecimal(!mCzyZakup ? lblCZ.Text : lblCenaSprzedazyWartosc.Text) != decimal.Zero)
					{
						if (!mCzyZakup)
						{
							num = (Convert.ToDecimal(txtSprzedaz.Text) / Convert.ToDecimal(lblCZ.Text) - decimal.One) * 100m;
							lblNarzut.Text = num.ToString(mDanePodstawowe.Mask);
						}
						else
						{
							num = (Convert.ToDecimal(lblCenaSprzedazyWartosc.Text) / Convert.ToDecimal(txtSprzedaz.Text) - decimal.One) * 100m;
							lblNarzut.Text = num.ToString(mDanePodstawowe.Mask);
						}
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

		/// <summary>
		/// co selects which box was just edited: 1 quantity, 2 sale price (derives the discount), 3
		/// discount (derives the sale price). It first re-reads the list price from txtCena, or
		/// from the sale-price box in purchase mode where the combo is hidden. The co-specific part
		/// and the final Przelicz run only when both net and gross list prices are non-zero.
		/// </summary>
		public void Przelicz(int co)
		{
			if (!string.IsNullOrEmpty(txtIlosc.Text))
			{
				decimal num = default(decimal);
				num = Convert.ToDecimal(txtIlosc.Text);
				txtIlosc.Text = num.ToString();
			}
			else
			{
				txtIlosc.Text = "0";
			}
			// In purchase mode the typed purchase price is both list and sale price, so both pairs
			// are set from it.
			if (!txtCena.Visible)
			{
				txtCena.Text = txtSprzedaz.Text;
				decimal num2 = default(decimal);
				num2 = default(decimal);
				try
				{
					num2 = Convert.ToDecimal(txtCena.Text);
				}
				catch
				{
					num2 = default(decimal);
				}
				if (!czyBrutto)
				{
					Cena = num2;
					decimal num = Cena * V;
					num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask)) + Cena;
					Cenab = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
					mSprzedaz = Cena;
					mSprzedazb = Cenab;
				}
				else
				{
					Cenab = num2;
					decimal num = Cenab / (decimal.One + V);
					num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
					Cena = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
					mSprzedazb = Cenab;
					mSprzedaz = Cena;
				}
			}
			else
			{
				// With the combo visible only the list price is re-read. The sale price, apart
				// from the side derived for the other VAT form, keeps the discounted value.
				decimal num2 = default(decimal);
				num2 = default(decimal);
				try
				{
					num2 = Convert.ToDecimal(txtCena.Text);
				}
				catch
				{
					num2 = default(decimal);
				}
				if (!czyBrutto)
				{
					Cena = num2;
					decimal num = Cena * V;
					num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask)) + Cena;
					Cenab = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
					mSprzedazb = Cenab;
				}
				else
				{
					Cenab = num2;
					decimal num = Cenab / (decimal.One + V);
					num = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
					Cena = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
					mSprzedaz = Cena;
				}
			}
			if (!(mCena == decimal.Zero) && !(mCenab == decimal.Zero))
			{
				decimal num3 = default(decimal);
				switch (co)
				{
				case 1:
					if (!string.IsNullOrEmpty(txtIlosc.Text))
					{
						mIlosc = Convert.ToDecimal(txtIlosc.Text);
					}
					else
					{
						mIlosc = default(decimal);
					}
					break;
				case 2:
					if (!string.IsNullOrEmpty(txtSprzedaz.Text))
					{
						if (!czyBrutto)
						{
							decimal num = Convert.ToDecimal(txtSprzedaz.Text);
							Sprzedaz = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
							num = mSprzedaz * (decimal.One + V);
							mSprzedazb = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
						}
						else
						{
							decimal num = Convert.ToDecimal(txtSprzedaz.Text);
							Sprzedazb = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
							num = mSprzedazb / (decimal.One + V);
							mSprzedaz = Convert.ToDecimal(num.ToString(mDanePodstawowe.Mask));
						}
					}
					else
					{
						mSprzedaz = default(decimal);
						mSprzedazb = default(decimal);
					}
					if (!czyBrutto)
					{
						if (txtRabat.Visible)
						{
							// Discount is derived back from the prices as a percentage rounded to
							// 4 places: list 100, sale 90 gives (1 − 0.9) × 100 = 10. It is forced
							// to 0 when the discount box is hidden, as in purchase mode.
							decimal num = decimal.Round((decimal.One - mSprzedaz / mCena) * 100m, 4).UsuwanieZerZKonca();
							Rabat = Convert.ToDecimal(num.ToString());
						}
						else
						{
							Rabat = decimal.Zero;
						}
					}
					else if (txtRabat.Visible)
					{
						decimal num = decimal.Round((decimal.One - mSprzedazb / mCenab) * 100m, 4).UsuwanieZerZKonca();
						Rabat = Convert.ToDecimal(num.ToString());
					}
					else
					{
						Rabat = decimal.Zero;
					}
					num3 = Rabat;
					txtRabat.Text = num3.ToString();
					break;
				case 3:
					if (!string.IsNullOrEmpty(txtRabat.Text))
					{
						try
						{
							// A visible discount box is parsed directly. If parsing throws, the
							// text is parsed again with 0 as the fallback and that value is
							// written back to the box.
							if (txtRabat.Visible)
							{
								Rabat = Convert.ToDecimal(txtRabat.Text);
							}
						}
						catch
						{
							num3 = default(decimal);
							try
							{
								num3 = Convert.ToDecimal(txtRabat.Text);
							}
							catch
							{
								num3 = default(decimal);
							}
							Rabat = num3;
							decimal num2;
							num2 = Rabat;
							txtRabat.Text = num2.ToString();
						}
					}
					else
					{
						Rabat = decimal.Zero;
					}
					// The sale price follows from the list price and discount: 100 × (1 − 10/100)
					// = 90.00, for both net and gross, each rounded via Mask.
					num3 = mCena * (decimal.One - Rabat / 100m);
					mSprzedaz = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
					num3 = mCenab * (decimal.One - Rabat / 100m);
					mSprzedazb = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
					if (!czyBrutto)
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
		/// Applies the current discount text before validating, so a discount typed without leaving
		/// the box still counts. A zero net list price blocks saving. The name is taken from the
		/// box because the user may have edited it.
		/// </summary>
		private void btDodaj_Click(object sender, EventArgs e)
		{
			Przelicz(3);
			if (Cena == decimal.Zero)
			{
				cFunkcje.OknoWiadomosciInformacyjne("Cena towaru nie może być zerowa.");
				return;
			}
			Nazwa = txtNazwa.Text;
			mZapisane = true;
			zm = 0;
			Close();
		}

		/// <summary>
		/// Restores the saved position. An mId already set by the caller means edit mode, where the
		/// caller's values are shown; otherwise the product picker opens at once, and closing it
		/// without a choice closes this dialog too.
		/// </summary>
		private void fDodajTowar_Load(object sender, EventArgs e)
		{
			ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
			obslugaFormy.OdczytaniePozycji();
			if (mId == 0)
			{
				Text = "Dodaj towar";
				btDodaj.Text = "Dodaj";
			}
			else
			{
				Text = "Edytuj towar";
				btDodaj.Text = "Zapisz";
			}
			if (mId != 0)
			{
				// When editing a purchase line, the list price is reloaded from the latest
				// purchase of the product and the comparison sale price is refreshed.
				if (mCzyZakup)
				{
					mCena = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cena", " dane ", " where zakupowy = true and idtow=" + mId, " order by nrdok desc"));
					mCenab = Convert.ToDecimal(mDanePodstawowe.mDB.Value("cenab", " dane ", " where zakupowy = true and idtow=" + mId, " order by nrdok desc"));
					cTowary cTowary = new cTowary();
					cTowary.id = mId;
					cTowary.CzyJest();
					if (cTowary.kosztowy)
					{
						lblCenaSprzedazy.Visible = false;
						lblCenaSprzedazyWartosc.Visible = false;
						lbl_marza.Visible = false;
						lblMarza.Visible = false;
						lbl_narzut.Visible = false;
						lblNarzut.Visible = false;
					}
					if (czyBrutto)
					{
						lblCenaSprzedazyWartosc.Text = cTowary.cenaBrutto.ToString(mDanePodstawowe.Mask);
					}
					else
					{
						lblCenaSprzedazyWartosc.Text = cTowary.cena.ToString(mDanePodstawowe.Mask);
					}
				}
				// The first pass computes the values from the fields. The second, after the boxes
				// are filled, is needed because the margin and markup read txtSprzedaz.Text.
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
				UstawVatWComboBox();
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
					mListaTowarow.Zakupy = mCzyZakup;
					mListaTowarow.ShowDialog(this);
				}
				catch
				{
					mListaTowarow = new fListaTowarow(DomyslnyCennik);
					mListaTowarow.DomyslnyCennik = DomyslnyCennik;
					mListaTowarow.Uzyj = true;
					mListaTowarow.Zakupy = mCzyZakup;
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
					// With automatic adding on for sales, the picked product is saved straight
					// away at the default quantity and discount, unless its price is zero.
					if (mDanePodstawowe.AutoDodajTowar && !mCzyZakup)
					{
						Przelicz(3);
						if (Cena == decimal.Zero)
						{
							cFunkcje.OknoWiadomosciInformacyjne("Cena towaru nie może być zerowa.");
						}
						else
						{
							Nazwa = txtNazwa.Text;
							mZapisane = true;
							zm = 0;
							Close();
						}
					}
				}
				else
				{
					Close();
					return;
				}
			}
			// On a networked install, users who are not admins and lack bit 1 of p_ZAKUPY never
			// see the purchase price, margin or markup.
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1 && (mDanePodstawowe.p_ZAKUPY & 1) != 1)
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
		/// Picking a price level re-derives the other VAT form of the list price and resets the
		/// sale price to it. For example, net 10.00 with V 0.23 gives gross 12.30, and gross 12.30
		/// gives 12.30 / 1.23 = 10.00 net. Przelicz(3) then reapplies the discount. The leave
		/// handler below does the same for a typed price, and unparsable text counts as 0.
		/// </summary>
		private void txtCena_SelectedIndexChanged(object sender, EventArgs e)
		{
			decimal num = default(decimal);
			num = default(decimal);
			try
			{
				num = Convert.ToDecimal(txtCena.Text);
			}
			catch
			{
				num = default(decimal);
			}
			if (!czyBrutto)
			{
				Cena = num;
				decimal num2 = Cena * V;
				num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask)) + Cena;
				Cenab = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
				mSprzedaz = Cena;
				mSprzedazb = Cenab;
			}
			else
			{
				Cenab = num;
				decimal num2 = Cenab / (decimal.One + V);
				num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
				Cena = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
				mSprzedazb = Cenab;
				mSprzedaz = Cena;
			}
			Przelicz(3);
		}

		private void txtCena_Leave(object sender, EventArgs e)
		{
			decimal num = default(decimal);
			num = default(decimal);
			try
			{
				num = Convert.ToDecimal(txtCena.Text);
			}
			catch
			{
				num = default(decimal);
			}
			if (!czyBrutto)
			{
				Cena = num;
				decimal num2 = Cena * V;
				num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask)) + Cena;
				Cenab = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
				mSprzedaz = Cena;
				mSprzedazb = Cenab;
			}
			else
			{
				Cenab = num;
				decimal num2 = Cenab / (decimal.One + V);
				num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
				Cena = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
				mSprzedazb = Cenab;
				mSprzedaz = Cena;
			}
			Przelicz(3);
		}

		/// <summary>
		/// Applies a newly chosen rate only when zm is 1, so user choices count but programmatic
		/// selections do not. Lookup or conversion errors are ignored and the previous rate is
		/// kept.
		/// </summary>
		private void cbVat_SelectedIndexChanged(object sender, EventArgs e)
		{
			cSlownik cSlownik = new cSlownik(cSlownikPola.TYP_VAT);
			try
			{
				cSlownik.CzyJestPoId(Convert.ToInt32(cbVat.SelectedValue));
				if (zm == 1)
				{
					mV = cSlownik.wartosc;
					Vat = cbVat.Text;
					Przelicz();
				}
			}
			catch
			{
			}
		}

		private void fDodajTowar_FormClosed(object sender, FormClosedEventArgs e)
		{
			ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
			obslugaFormy.ZapiszPozycji();
		}

		/// <summary>
		/// Plain Enter moves on like Tab and marks the key as handled. Shift+Enter sets enter to
		/// false, so txtNazwa_KeyPress lets the line break into the multiline name.
		/// </summary>
		private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (e.KeyCode == Keys.Return && e.Shift)
				{
					enter = false;
					return;
				}
				enter = true;
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		private void cbVat_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		private void fDodajTowar_Activated(object sender, EventArgs e)
		{
			txtNazwa.Focus();
		}

		private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && enter)
			{
				e.Handled = true;
			}
		}

		private void TxtJm_Leave(object sender, EventArgs e)
		{
			JM = txtJm.Text;
		}

		private void TxtJm_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		/// <summary>
		/// Builds the controls, then fills the VAT combo from the VAT dictionary. The combo's value
		/// member is later read as the dictionary id by cbVat_SelectedIndexChanged. If loading
		/// fails, the combo stays empty and the form still opens.
		/// </summary>
		internal fDodajTowar()
		{
			InitializeComponent();
			cSlownik cSlownik = new cSlownik(cSlownikPola.TYP_VAT);
			ArrayList arrayList = new ArrayList();
			int num = 0;
			try
			{
				cSlownik.Odswiez();
				cSlownik.pierwszyRekord();
				num = 1;
				for (arrayList = new ArrayList(); !cSlownik.czyPoczatek(); cSlownik.nastepnyRekord())
				{
					arrayList.Add(new ListValues(cSlownik.kod, Convert.ToString(cSlownik.id)));
					num++;
				}
				cbVat.DataSource = arrayList;
				cbVat.DisplayMember = "LongName";
				cbVat.ValueMember = "ShortName";
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. btDodaj, txtIlosc, txtKod and both value boxes start disabled, and the
		/// stock, cost, margin, comparison-price and recent-price controls start hidden. The code
		/// above enables or shows them once a product is loaded. Event handlers are wired here too.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			btAnuluj = new System.Windows.Forms.Button();
			btDodaj = new System.Windows.Forms.Button();
			txtNazwa = new TextBoxPlaceholder();
			Label4 = new System.Windows.Forms.Label();
			txtKod = new TextBoxPlaceholder();
			Label3 = new System.Windows.Forms.Label();
			lblVat = new System.Windows.Forms.Label();
			Label5 = new System.Windows.Forms.Label();
			lblCena = new System.Windows.Forms.Label();
			lblRabat = new System.Windows.Forms.Label();
			lblWartosc = new System.Windows.Forms.Label();
			lblWartoscBrutto = new System.Windows.Forms.Label();
			btLista = new System.Windows.Forms.Button();
			txtWartosc = new TextBoxPlaceholder();
			txtBrutto = new TextBoxPlaceholder();
			lblCenaJednostkowa = new System.Windows.Forms.Label();
			lblcenaz = new System.Windows.Forms.Label();
			lblCZ = new System.Windows.Forms.Label();
			lblStan = new System.Windows.Forms.Label();
			lil = new System.Windows.Forms.Label();
			lblMarza = new System.Windows.Forms.Label();
			lbl_marza = new System.Windows.Forms.Label();
			cbVat = new System.Windows.Forms.ComboBox();
			lblNarzut = new System.Windows.Forms.Label();
			lbl_narzut = new System.Windows.Forms.Label();
			lblCenaSprzedazyWartosc = new System.Windows.Forms.Label();
			lblCenaSprzedazy = new System.Windows.Forms.Label();
			GridCena = new System.Windows.Forms.DataGridView();
			colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			lblOstanieceny = new System.Windows.Forms.Label();
			GridCenaK = new System.Windows.Forms.DataGridView();
			dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			lblOstaniecenyK = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			txtJm = new TextBoxPlaceholder();
			txtCena = new ComboBoxWartosc();
			txtRabat = new TextBoxWartosc();
			txtSprzedaz = new TextBoxWartosc();
			txtIlosc = new TextBoxWartosc();
			((System.ComponentModel.ISupportInitialize)GridCena).BeginInit();
			((System.ComponentModel.ISupportInitialize)GridCenaK).BeginInit();
			SuspendLayout();
			btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btAnuluj.Location = new System.Drawing.Point(320, 309);
			btAnuluj.Margin = new System.Windows.Forms.Padding(4);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(75, 23);
			btAnuluj.TabIndex = 21;
			btAnuluj.Text = "&Anuluj";
			btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
			btDodaj.AccessibleDescription = "";
			btDodaj.AccessibleName = "";
			btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btDodaj.Enabled = false;
			btDodaj.Location = new System.Drawing.Point(239, 309);
			btDodaj.Margin = new System.Windows.Forms.Padding(4);
			btDodaj.Name = "btDodaj";
			btDodaj.Size = new System.Drawing.Size(75, 23);
			btDodaj.TabIndex = 20;
			btDodaj.Tag = "";
			btDodaj.Text = "&Dodaj";
			btDodaj.Click += new System.EventHandler(btDodaj_Click);
			txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtNazwa.FontPlaceholder = null;
			txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtNazwa.Location = new System.Drawing.Point(62, 43);
			txtNazwa.Margin = new System.Windows.Forms.Padding(4);
			txtNazwa.Mask = "";
			txtNazwa.MaxLength = 2000;
			txtNazwa.Mulitiline = true;
			txtNazwa.Name = "txtNazwa";
			txtNazwa.Placeholder = "Nazwa Towaru";
			txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtNazwa.SelectionLength = 0;
			txtNazwa.SelectionStart = 0;
			txtNazwa.Size = new System.Drawing.Size(338, 50);
			txtNazwa.TabIndex = 4;
			txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			txtNazwa.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNazwa_KeyDown);
			txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNazwa_KeyPress);
			Label4.Location = new System.Drawing.Point(4, 43);
			Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(52, 23);
			Label4.TabIndex = 3;
			Label4.Text = "Nazwa";
			Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtKod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtKod.Enabled = false;
			txtKod.FontPlaceholder = null;
			txtKod.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtKod.Location = new System.Drawing.Point(60, 12);
			txtKod.Margin = new System.Windows.Forms.Padding(4);
			txtKod.Mask = "";
			txtKod.MaxLength = 15;
			txtKod.Mulitiline = false;
			txtKod.Name = "txtKod";
			txtKod.Placeholder = "Kod Towaru";
			txtKod.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtKod.SelectionLength = 0;
			txtKod.SelectionStart = 0;
			txtKod.Size = new System.Drawing.Size(136, 23);
			txtKod.TabIndex = 1;
			txtKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtKod_KeyPress);
			Label3.Location = new System.Drawing.Point(2, 12);
			Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(52, 23);
			Label3.TabIndex = 0;
			Label3.Text = "Kod";
			Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblVat.Location = new System.Drawing.Point(224, 132);
			lblVat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblVat.Name = "lblVat";
			lblVat.Size = new System.Drawing.Size(70, 23);
			lblVat.TabIndex = 13;
			lblVat.Text = "Stawka VAT";
			lblVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Label5.Location = new System.Drawing.Point(4, 132);
			Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(86, 23);
			Label5.TabIndex = 10;
			Label5.Text = "Ilość";
			Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblCena.Location = new System.Drawing.Point(2, 163);
			lblCena.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCena.Name = "lblCena";
			lblCena.Size = new System.Drawing.Size(88, 23);
			lblCena.TabIndex = 11;
			lblCena.Text = "Cena sprzedaży";
			lblCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblRabat.Location = new System.Drawing.Point(208, 163);
			lblRabat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblRabat.Name = "lblRabat";
			lblRabat.Size = new System.Drawing.Size(82, 23);
			lblRabat.TabIndex = 15;
			lblRabat.Text = "Rabat";
			lblRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblWartosc.Location = new System.Drawing.Point(-3, 194);
			lblWartosc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblWartosc.Name = "lblWartosc";
			lblWartosc.Size = new System.Drawing.Size(93, 23);
			lblWartosc.TabIndex = 16;
			lblWartosc.Text = "Wartość netto";
			lblWartosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblWartoscBrutto.Location = new System.Drawing.Point(198, 194);
			lblWartoscBrutto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblWartoscBrutto.Name = "lblWartoscBrutto";
			lblWartoscBrutto.Size = new System.Drawing.Size(94, 23);
			lblWartoscBrutto.TabIndex = 18;
			lblWartoscBrutto.Text = "Wartość brutto";
			lblWartoscBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btLista.Location = new System.Drawing.Point(328, 10);
			btLista.Margin = new System.Windows.Forms.Padding(4);
			btLista.Name = "btLista";
			btLista.Size = new System.Drawing.Size(70, 22);
			btLista.TabIndex = 2;
			btLista.Text = "Lista";
			btLista.Click += new System.EventHandler(btLista_Click);
			txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtWartosc.Enabled = false;
			txtWartosc.FontPlaceholder = null;
			txtWartosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtWartosc.Location = new System.Drawing.Point(96, 194);
			txtWartosc.Margin = new System.Windows.Forms.Padding(4);
			txtWartosc.Mask = null;
			txtWartosc.MaxLength = 32767;
			txtWartosc.Mulitiline = false;
			txtWartosc.Name = "txtWartosc";
			txtWartosc.Placeholder = "Wartość";
			txtWartosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtWartosc.SelectionLength = 0;
			txtWartosc.SelectionStart = 0;
			txtWartosc.Size = new System.Drawing.Size(100, 23);
			txtWartosc.TabIndex = 17;
			txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtBrutto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtBrutto.Enabled = false;
			txtBrutto.FontPlaceholder = null;
			txtBrutto.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtBrutto.Location = new System.Drawing.Point(298, 194);
			txtBrutto.Margin = new System.Windows.Forms.Padding(4);
			txtBrutto.Mask = null;
			txtBrutto.MaxLength = 32767;
			txtBrutto.Mulitiline = false;
			txtBrutto.Name = "txtBrutto";
			txtBrutto.Placeholder = "Wartość brutto";
			txtBrutto.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtBrutto.SelectionLength = 0;
			txtBrutto.SelectionStart = 0;
			txtBrutto.Size = new System.Drawing.Size(100, 23);
			txtBrutto.TabIndex = 19;
			txtBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			lblCenaJednostkowa.Location = new System.Drawing.Point(5, 101);
			lblCenaJednostkowa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCenaJednostkowa.Name = "lblCenaJednostkowa";
			lblCenaJednostkowa.Size = new System.Drawing.Size(86, 23);
			lblCenaJednostkowa.TabIndex = 5;
			lblCenaJednostkowa.Text = "Cena wyjściowa";
			lblCenaJednostkowa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblcenaz.Location = new System.Drawing.Point(-3, 234);
			lblcenaz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblcenaz.Name = "lblcenaz";
			lblcenaz.Size = new System.Drawing.Size(92, 32);
			lblcenaz.TabIndex = 21;
			lblcenaz.Text = "Ost. cena zakupu netto";
			lblcenaz.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblcenaz.Visible = false;
			lblCZ.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lblCZ.Location = new System.Drawing.Point(97, 234);
			lblCZ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCZ.Name = "lblCZ";
			lblCZ.Size = new System.Drawing.Size(99, 16);
			lblCZ.TabIndex = 22;
			lblCZ.Text = "0";
			lblCZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblCZ.Visible = false;
			lblStan.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lblStan.Location = new System.Drawing.Point(97, 218);
			lblStan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblStan.Name = "lblStan";
			lblStan.Size = new System.Drawing.Size(99, 16);
			lblStan.TabIndex = 15;
			lblStan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblStan.Visible = false;
			lil.Location = new System.Drawing.Point(21, 220);
			lil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lil.Name = "lil";
			lil.Size = new System.Drawing.Size(68, 16);
			lil.TabIndex = 15;
			lil.Text = "Stan";
			lil.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lil.Visible = false;
			lblMarza.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lblMarza.Location = new System.Drawing.Point(96, 266);
			lblMarza.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblMarza.Name = "lblMarza";
			lblMarza.Size = new System.Drawing.Size(99, 16);
			lblMarza.TabIndex = 26;
			lblMarza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblMarza.Visible = false;
			lbl_marza.Location = new System.Drawing.Point(-4, 267);
			lbl_marza.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lbl_marza.Name = "lbl_marza";
			lbl_marza.Size = new System.Drawing.Size(92, 16);
			lbl_marza.TabIndex = 25;
			lbl_marza.Text = "Marża %";
			lbl_marza.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lbl_marza.Visible = false;
			cbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbVat.Location = new System.Drawing.Point(298, 132);
			cbVat.Margin = new System.Windows.Forms.Padding(4);
			cbVat.Name = "cbVat";
			cbVat.Size = new System.Drawing.Size(100, 23);
			cbVat.TabIndex = 14;
			cbVat.SelectedIndexChanged += new System.EventHandler(cbVat_SelectedIndexChanged);
			cbVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbVat_KeyPress);
			lblNarzut.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lblNarzut.Location = new System.Drawing.Point(96, 282);
			lblNarzut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblNarzut.Name = "lblNarzut";
			lblNarzut.Size = new System.Drawing.Size(99, 16);
			lblNarzut.TabIndex = 28;
			lblNarzut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblNarzut.Visible = false;
			lbl_narzut.Location = new System.Drawing.Point(-4, 283);
			lbl_narzut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lbl_narzut.Name = "lbl_narzut";
			lbl_narzut.Size = new System.Drawing.Size(92, 16);
			lbl_narzut.TabIndex = 27;
			lbl_narzut.Text = "Narzut %";
			lbl_narzut.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lbl_narzut.Visible = false;
			lblCenaSprzedazyWartosc.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			lblCenaSprzedazyWartosc.Location = new System.Drawing.Point(301, 236);
			lblCenaSprzedazyWartosc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCenaSprzedazyWartosc.Name = "lblCenaSprzedazyWartosc";
			lblCenaSprzedazyWartosc.Size = new System.Drawing.Size(96, 16);
			lblCenaSprzedazyWartosc.TabIndex = 30;
			lblCenaSprzedazyWartosc.Text = "0";
			lblCenaSprzedazyWartosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblCenaSprzedazyWartosc.Visible = false;
			lblCenaSprzedazy.Location = new System.Drawing.Point(198, 236);
			lblCenaSprzedazy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCenaSprzedazy.Name = "lblCenaSprzedazy";
			lblCenaSprzedazy.Size = new System.Drawing.Size(92, 16);
			lblCenaSprzedazy.TabIndex = 29;
			lblCenaSprzedazy.Text = "Cena sprzedaży A";
			lblCenaSprzedazy.TextAlign = System.Drawing.ContentAlignment.TopRight;
			lblCenaSprzedazy.Visible = false;
			GridCena.AllowUserToAddRows = false;
			GridCena.AllowUserToDeleteRows = false;
			GridCena.AllowUserToResizeRows = false;
			GridCena.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			GridCena.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			GridCena.BackgroundColor = System.Drawing.SystemColors.Control;
			GridCena.BorderStyle = System.Windows.Forms.BorderStyle.None;
			GridCena.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			GridCena.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			GridCena.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			GridCena.Columns.AddRange(colData, colIlosc, colWartosc);
			GridCena.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			GridCena.GridColor = System.Drawing.SystemColors.ControlLight;
			GridCena.Location = new System.Drawing.Point(408, 38);
			GridCena.Margin = new System.Windows.Forms.Padding(4);
			GridCena.Name = "GridCena";
			GridCena.ReadOnly = true;
			GridCena.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			GridCena.RowHeadersVisible = false;
			GridCena.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			GridCena.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			GridCena.Size = new System.Drawing.Size(198, 259);
			GridCena.TabIndex = 60;
			GridCena.Visible = false;
			colData.DataPropertyName = "data";
			colData.HeaderText = "Data";
			colData.Name = "colData";
			colData.ReadOnly = true;
			colIlosc.DataPropertyName = "ilosc";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			colIlosc.DefaultCellStyle = dataGridViewCellStyle2;
			colIlosc.HeaderText = "Ilość";
			colIlosc.Name = "colIlosc";
			colIlosc.ReadOnly = true;
			colWartosc.DataPropertyName = "wartosc";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			colWartosc.DefaultCellStyle = dataGridViewCellStyle3;
			colWartosc.HeaderText = "Cena";
			colWartosc.Name = "colWartosc";
			colWartosc.ReadOnly = true;
			lblOstanieceny.Location = new System.Drawing.Point(408, 15);
			lblOstanieceny.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblOstanieceny.Name = "lblOstanieceny";
			lblOstanieceny.Size = new System.Drawing.Size(183, 18);
			lblOstanieceny.TabIndex = 61;
			lblOstanieceny.Text = "Ost. ceny sprzedaży";
			lblOstanieceny.Visible = false;
			GridCenaK.AllowUserToAddRows = false;
			GridCenaK.AllowUserToDeleteRows = false;
			GridCenaK.AllowUserToResizeRows = false;
			GridCenaK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			GridCenaK.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			GridCenaK.BackgroundColor = System.Drawing.SystemColors.Control;
			GridCenaK.BorderStyle = System.Windows.Forms.BorderStyle.None;
			GridCenaK.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			GridCenaK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			GridCenaK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			GridCenaK.Columns.AddRange(dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3);
			GridCenaK.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			GridCenaK.GridColor = System.Drawing.SystemColors.ControlLight;
			GridCenaK.Location = new System.Drawing.Point(612, 38);
			GridCenaK.Margin = new System.Windows.Forms.Padding(4);
			GridCenaK.Name = "GridCenaK";
			GridCenaK.ReadOnly = true;
			GridCenaK.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			GridCenaK.RowHeadersVisible = false;
			GridCenaK.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			GridCenaK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			GridCenaK.Size = new System.Drawing.Size(198, 259);
			GridCenaK.TabIndex = 62;
			GridCenaK.Visible = false;
			dataGridViewTextBoxColumn1.DataPropertyName = "data";
			dataGridViewTextBoxColumn1.HeaderText = "Data";
			dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			dataGridViewTextBoxColumn1.ReadOnly = true;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
			dataGridViewTextBoxColumn2.DataPropertyName = "ilosc";
			dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
			dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			dataGridViewTextBoxColumn2.ReadOnly = true;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
			dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
			dataGridViewTextBoxColumn3.HeaderText = "Cena";
			dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			dataGridViewTextBoxColumn3.ReadOnly = true;
			lblOstaniecenyK.Location = new System.Drawing.Point(609, 15);
			lblOstaniecenyK.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblOstaniecenyK.Name = "lblOstaniecenyK";
			lblOstaniecenyK.Size = new System.Drawing.Size(213, 18);
			lblOstaniecenyK.TabIndex = 63;
			lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
			lblOstaniecenyK.Visible = false;
			label1.Location = new System.Drawing.Point(208, 101);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(84, 23);
			label1.TabIndex = 64;
			label1.Text = "Jm";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtJm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtJm.FontPlaceholder = null;
			txtJm.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtJm.Location = new System.Drawing.Point(298, 101);
			txtJm.Mask = "";
			txtJm.MaxLength = 15;
			txtJm.Mulitiline = false;
			txtJm.Name = "txtJm";
			txtJm.Placeholder = "Jednostka mary";
			txtJm.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtJm.SelectionLength = 0;
			txtJm.SelectionStart = 0;
			txtJm.Size = new System.Drawing.Size(100, 23);
			txtJm.TabIndex = 13;
			txtJm.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			txtJm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtJm_KeyPress);
			txtJm.Leave += new System.EventHandler(TxtJm_Leave);
			txtCena.Location = new System.Drawing.Point(96, 101);
			txtCena.Margin = new System.Windows.Forms.Padding(4);
			txtCena.Name = "txtCena";
			txtCena.Size = new System.Drawing.Size(100, 23);
			txtCena.TabIndex = 6;
			txtCena.SelectedIndexChanged += new System.EventHandler(txtCena_SelectedIndexChanged);
			txtCena.Leave += new System.EventHandler(txtCena_Leave);
			txtRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtRabat.FontPlaceholder = null;
			txtRabat.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtRabat.Location = new System.Drawing.Point(298, 163);
			txtRabat.Margin = new System.Windows.Forms.Padding(4);
			txtRabat.Mask = null;
			txtRabat.MaxLength = 32767;
			txtRabat.Mulitiline = false;
			txtRabat.Name = "txtRabat";
			txtRabat.Placeholder = "Rabat";
			txtRabat.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtRabat.SelectionLength = 0;
			txtRabat.SelectionStart = 0;
			txtRabat.Size = new System.Drawing.Size(100, 23);
			txtRabat.TabIndex = 16;
			txtRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtRabat.Leave += new System.EventHandler(txtRabat_Leave);
			txtSprzedaz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtSprzedaz.FontPlaceholder = null;
			txtSprzedaz.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtSprzedaz.Location = new System.Drawing.Point(96, 163);
			txtSprzedaz.Margin = new System.Windows.Forms.Padding(4);
			txtSprzedaz.Mask = null;
			txtSprzedaz.MaxLength = 32767;
			txtSprzedaz.Mulitiline = false;
			txtSprzedaz.Name = "txtSprzedaz";
			txtSprzedaz.Placeholder = "Cena sprzedaży";
			txtSprzedaz.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtSprzedaz.SelectionLength = 0;
			txtSprzedaz.SelectionStart = 0;
			txtSprzedaz.Size = new System.Drawing.Size(100, 23);
			txtSprzedaz.TabIndex = 12;
			txtSprzedaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtSprzedaz.Leave += new System.EventHandler(txtSprzedaz_Leave);
			txtIlosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			txtIlosc.Enabled = false;
			txtIlosc.FontPlaceholder = null;
			txtIlosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
			txtIlosc.Location = new System.Drawing.Point(96, 132);
			txtIlosc.Margin = new System.Windows.Forms.Padding(4);
			txtIlosc.Mask = null;
			txtIlosc.MaxLength = 32767;
			txtIlosc.Mulitiline = false;
			txtIlosc.Name = "txtIlosc";
			txtIlosc.Placeholder = "";
			txtIlosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtIlosc.SelectionLength = 0;
			txtIlosc.SelectionStart = 0;
			txtIlosc.Size = new System.Drawing.Size(100, 23);
			txtIlosc.TabIndex = 10;
			txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtIlosc.Leave += new System.EventHandler(txtIlosc_Leave);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoSize = true;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.ClientSize = new System.Drawing.Size(408, 345);
			base.Controls.Add(label1);
			base.Controls.Add(txtJm);
			base.Controls.Add(lblOstaniecenyK);
			base.Controls.Add(GridCenaK);
			base.Controls.Add(lblOstanieceny);
			base.Controls.Add(GridCena);
			base.Controls.Add(lblCenaSprzedazyWartosc);
			base.Controls.Add(lblCenaSprzedazy);
			base.Controls.Add(lblNarzut);
			base.Controls.Add(lbl_narzut);
			base.Controls.Add(cbVat);
			base.Controls.Add(lblMarza);
			base.Controls.Add(lbl_marza);
			base.Controls.Add(lil);
			base.Controls.Add(lblStan);
			base.Controls.Add(lblCZ);
			base.Controls.Add(lblcenaz);
			base.Controls.Add(txtCena);
			base.Controls.Add(lblCenaJednostkowa);
			base.Controls.Add(txtRabat);
			base.Controls.Add(txtBrutto);
			base.Controls.Add(txtSprzedaz);
			base.Controls.Add(txtWartosc);
			base.Controls.Add(btLista);
			base.Controls.Add(txtIlosc);
			base.Controls.Add(lblWartoscBrutto);
			base.Controls.Add(lblWartosc);
			base.Controls.Add(lblRabat);
			base.Controls.Add(lblCena);
			base.Controls.Add(Label5);
			base.Controls.Add(lblVat);
			base.Controls.Add(txtNazwa);
			base.Controls.Add(Label4);
			base.Controls.Add(txtKod);
			base.Controls.Add(Label3);
			base.Controls.Add(btAnuluj);
			base.Controls.Add(btDodaj);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = ZaldeVel.Properties.Resources.a2;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "fDodajTowar";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Dodaj Towar";
			base.Activated += new System.EventHandler(fDodajTowar_Activated);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(fDodajTowar_FormClosed);
			base.Load += new System.EventHandler(fDodajTowar_Load);
			((System.ComponentModel.ISupportInitialize)GridCena).EndInit();
			((System.ComponentModel.ISupportInitialize)GridCenaK).EndInit();
			ResumeLayout(false);
		}
	}
}
