/*
 * Single-item entry dialog for a sales document priced in a foreign currency: the user picks a
 * product, and the form converts its stored prices by the exchange rate in mKurs, then lets the
 * user set quantity, list price, sale price, discount and VAT rate. The caller sets properties
 * such as czyBrutto, Kurs, typDok, IdTowarow, idK, DomyslnyCennik and DomyslnyRabat, shows the
 * form, and afterwards reads Zapisane plus the price, value and product properties. Przepisz
 * copies a product into the fields. Przelicz(int) reconciles list price, sale price and discount
 * after one field changes. Przelicz() then derives net and gross totals, margin, markup and the
 * PLN price. In gross mode (czyBrutto) the user edits gross prices and net values are derived from
 * them; otherwise the reverse.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Towary;

namespace ZaldeVel.Sprzedaz;

internal class fDodajTowar_waluta : Form
{
	/// <summary>
	/// Product picker dialog, reused between openings; it stays null until the first list button
	/// click or the first load that adds an item.
	/// </summary>
	private ZaldeVel.Towary.fListaTowarow mListaTowarow;

	private int m_Id;

	private decimal mIlosc;

	private decimal mCena;

	private decimal mCenab;

	private decimal mRabat;

	private string mJm;

	private string mEAN;

	private string mNazwa;

	private string mKod;

	/// <summary>
	/// VAT rate as a fraction, used as the multiplier 1 + V in every net/gross conversion (0.23
	/// gives 1.23).
	/// </summary>
	private decimal mV;

	private decimal mSprzedaz;

	private decimal mSprzedazb;

	private decimal mWartosc;

	private decimal mWartoscb;

	private string mVat;

	/// <summary>
	/// Exchange rate. Product prices are divided by it to get currency prices, and the typed sale
	/// price is multiplied by it for the PLN field; a value of 1 is treated as no currency in the
	/// window title.
	/// </summary>
	private decimal mKurs;

	/// <summary>
	/// True only after a confirmed add/save, including the automatic add in the load handler; the
	/// caller checks it through Zapisane.
	/// </summary>
	private bool mZapisane;

	private string mPkwiu;

	private bool mczyBrutto;

	private bool mKosztowy;

	private bool mPolowavat;

	private int mGtu;

	private bool mPodzielnaPlatnosc;

	/// <summary>
	/// Gate for cbVat_SelectedIndexChanged: only the value 1 lets a combo selection overwrite mV
	/// and Vat. It is 0 until the first UstawVatWComboBox, so selections made while the combo is
	/// bound in the constructor are ignored.
	/// </summary>
	private int zm;

	internal Label lblNarzut;

	internal Label lbl_narzut;

	private decimal mDomyslnyRabat;

	private string mDomyslnyCennik;

	/// <summary>
	/// Cleared by Shift+Enter in the name box so the following KeyPress keeps the newline instead
	/// of swallowing it.
	/// </summary>
	private bool enter = true;

	/// <summary>
	/// Product ids already on the document, in position order; SprawdzCzyJestTowar reads it, so it
	/// must be set before a product is loaded.
	/// </summary>
	private int[] mIdTowarow;

	/// <summary>
	/// Contractor id used to filter the second price-history query.
	/// </summary>
	private int midK;

	private bool mZakupy;

	private string mtypDok;

	private string _Waluta;

	/// <summary>
	/// Key under which ObslugaFormy saves and restores this window's position.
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

	internal Label Label7;

	internal Label lblWartosc;

	internal Label lblWartoscBrutto;

	internal TextBoxWartosc txtIlosc;

	public Button btLista;

	internal TextBoxWartosc txtWartosc;

	internal TextBoxWartosc txtSprzedaz;

	internal TextBoxWartosc txtBrutto;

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

	internal TextBoxWartosc txtSprzedazPLN;

	internal Label label1;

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
	/// Set this before mId or Przepisz, because both choose between the net and gross price columns
	/// by it.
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
			// Receipt-type documents and VAT-exempt setups hide the net value and the VAT
			// selector, so only a single price and value are shown. The controls are changed only
			// when the flag is true; setting another type later does not show them again.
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

	/// <summary>
	/// Loading a product fills the price dropdown with its four price levels. With a real exchange
	/// rate (not 0 or 1) the list is rebuilt with each level divided by the rate, for example 40.00
	/// at rate 4 gives 10.00.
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
			// Rate 0 is skipped to avoid dividing by zero, and rate 1 would leave the prices
			// unchanged.
			if (mKurs != 0m && mKurs != 1m)
			{
				txtCena.Items.Clear();
				if (czyBrutto)
				{
					txtCena.Items.Add((cTowary.cenaBrutto / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cenaBrutto2 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cenaBrutto3 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cenaBrutto4 / mKurs).ToString(mDanePodstawowe.Mask));
				}
				else
				{
					txtCena.Items.Add((cTowary.cena / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cena2 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cena3 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cena4 / mKurs).ToString(mDanePodstawowe.Mask));
				}
			}
		}
	}

	public decimal Kurs
	{
		get
		{
			return mKurs;
		}
		set
		{
			mKurs = value;
			// Changing the rate after a product is loaded rebuilds the dropdown at the new rate;
			// the price text and totals already computed are not touched.
			if (m_Id > 0)
			{
				cTowary cTowary = new cTowary();
				cTowary.id = m_Id;
				cTowary.CzyJest();
				txtCena.Items.Clear();
				if (czyBrutto)
				{
					txtCena.Items.Add((cTowary.cenaBrutto / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cenaBrutto2 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cenaBrutto3 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cenaBrutto4 / mKurs).ToString(mDanePodstawowe.Mask));
				}
				else
				{
					txtCena.Items.Add((cTowary.cena / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cena2 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cena3 / mKurs).ToString(mDanePodstawowe.Mask));
					txtCena.Items.Add((cTowary.cena4 / mKurs).ToString(mDanePodstawowe.Mask));
				}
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
			// Rounds the rate to four places through a formatted string, so 0.23 comes back as
			// 0.2300.
			return Convert.ToDecimal(mV.ToString("0.0000"));
		}
		set
		{
			mV = value;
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

	/// <summary>
	/// False after cancel or a closed picker, true after Dodaj/Zapisz.
	/// </summary>
	public bool Zapisane => mZapisane;

	public bool czyZakup
	{
		set
		{
			if (value)
			{
				lblCena.Text = "Cena zakupu";
			}
			else
			{
				lblCena.Text = "Cena sprzedaży";
			}
		}
	}

	public string Waluta
	{
		get
		{
			return _Waluta;
		}
		set
		{
			_Waluta = value;
		}
	}

	/// <summary>
	/// Fills the VAT combo from the VAT dictionary: each entry shows its code and carries its id as
	/// the value, which cbVat_SelectedIndexChanged uses to look up the rate. Any failure leaves the
	/// combo empty.
	/// </summary>
	internal fDodajTowar_waluta()
	{
		InitializeComponent();
		cSlownik cSlownik = new cSlownik(cSlownikPola.TYP_VAT);
		System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
		int num = 0;
		try
		{
			cSlownik.Odswiez();
			cSlownik.pierwszyRekord();
			num = 1;
			arrayList = new System.Collections.ArrayList();
			// Walks the dictionary records until czyPoczatek reports true.
			while (!cSlownik.czyPoczatek())
			{
				arrayList.Add(new ListValues(cSlownik.kod, cSlownik.id.ToString()));
				num++;
				cSlownik.nastepnyRekord();
			}
			cbVat.DataSource = arrayList;
			cbVat.DisplayMember = "LongName";
			cbVat.ValueMember = "ShortName";
		}
		catch
		{
		}
	}

	/// <summary>
	/// Only informs the user when the product is already on the document at a 1-based position; the
	/// duplicate is still allowed. Skipped when the setting to auto-sum identical products is on.
	/// </summary>
	private void SprawdzCzyJestTowar(int id, string nazwa)
	{
		if (!mDanePodstawowe.AutoSumujTowar)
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

	private void btAnuluj_Click(object sender, System.EventArgs e)
	{
		mZapisane = false;
		zm = 0;
		Close();
	}

	private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			SendKeys.Send("{TAB}");
		}
	}

	/// <summary>
	/// On the first click the picker field is still null, so reading IsDisposed throws and the
	/// catch branch builds and shows a new picker. Later clicks reuse the open instance after
	/// NoweDane, or rebuild it if it was disposed.
	/// </summary>
	private void btLista_Click(object sender, System.EventArgs e)
	{
		try
		{
			if (mListaTowarow.IsDisposed)
			{
				mListaTowarow = null;
				mListaTowarow = new ZaldeVel.Towary.fListaTowarow(DomyslnyCennik);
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
			mListaTowarow = new ZaldeVel.Towary.fListaTowarow(DomyslnyCennik);
			mListaTowarow.DomyslnyCennik = DomyslnyCennik;
			mListaTowarow.Uzyj = true;
			mListaTowarow.ShowDialog(this);
		}
		mId = mListaTowarow.mId_;
		if (mId != 0)
		{
			Przepisz();
			txtRabat.Text = "0";
			// The discount is set back to the default after Przepisz, which already wrote the same
			// value.
			txtRabat.Text = myMath.UsuwanieZerZKonca(mDomyslnyRabat).ToString();
			txtIlosc.Enabled = true;
			txtSprzedaz.Enabled = true;
			txtRabat.Enabled = true;
			btDodaj.Enabled = true;
			// Intra-community supply documents force a zero VAT rate whatever rate the product
			// carries.
			if (mtypDok == "WDT")
			{
				V = default(decimal);
				Vat = "0%";
				UstawVatWComboBox();
			}
		}
		txtNazwa.Focus();
	}

	/// <summary>
	/// Resets the item fields and texts to empty and zero, with quantity 1 and the default
	/// discount, then recomputes totals. Assigning mId = 0 runs the mId setter, which loads product
	/// 0 into the price dropdown.
	/// </summary>
	public void Wyczysc()
	{
		_ = new cTowary();
		mId = 0;
		Nazwa = "";
		Kod = "";
		Cena = 0m;
		Cenab = 0m;
		Sprzedaz = 0m;
		V = 0m;
		Vat = "";
		Pkwiu = "";
		Ilosc = 0m;
		JM = "";
		EAN = "";
		Kosztowy = false;
		Polowavat = false;
		Gtu = 0;
		PodzielnaPlatnosc = false;
		txtKod.Text = Kod;
		txtJm.Text = JM;
		txtNazwa.Text = Nazwa;
		if (czyBrutto)
		{
			txtCena.Text = mCenab.ToString(mDanePodstawowe.Mask);
			txtSprzedaz.Text = mSprzedazb.ToString(mDanePodstawowe.Mask);
		}
		else
		{
			txtCena.Text = mCena.ToString(mDanePodstawowe.Mask);
			txtSprzedaz.Text = mSprzedaz.ToString(mDanePodstawowe.Mask);
		}
		txtIlosc.Text = "1";
		lblCZ.Text = mDanePodstawowe.Mask;
		txtRabat.Text = myMath.UsuwanieZerZKonca(mDomyslnyRabat).ToString();
		Przelicz();
	}

	/// <summary>
	/// Copies the product selected by mId into the properties and controls, converting its base net
	/// and gross prices by mKurs and rounding them through the display mask. The sale price starts
	/// equal to the list price, and the discount box gets the default discount. mKurs must be
	/// nonzero here, because it is divided without a check.
	/// </summary>
	public void Przepisz()
	{
		cTowary cTowary = new cTowary();
		cTowary.id = mId;
		cTowary.CzyJest();
		Nazwa = cTowary.nazwa;
		Kod = cTowary.indeks;
		mV = cTowary.vatStawkaWartosc;
		// Rounding through Mask keeps the stored values equal to what the user sees, for example
		// 12.345 with a two-place mask becomes 12.35.
		mCenab = Convert.ToDecimal((cTowary.cenaBrutto / mKurs).ToString(mDanePodstawowe.Mask));
		mCena = Convert.ToDecimal((cTowary.cena / mKurs).ToString(mDanePodstawowe.Mask));
		mSprzedazb = mCenab;
		mSprzedaz = mCena;
		Vat = cTowary.vatStawka;
		Pkwiu = cTowary.pkwiu;
		Ilosc = 1m;
		JM = cTowary.jm;
		EAN = cTowary.ean;
		Kosztowy = cTowary.kosztowy;
		Polowavat = cTowary.PolowaVat;
		Gtu = cTowary.gtu;
		PodzielnaPlatnosc = cTowary.podzielnaPlatnosc;
		txtKod.Text = Kod;
		txtJm.Text = JM;
		txtNazwa.Text = Nazwa;
		txtCena.Items.Clear();
		txtRabat.Text = myMath.UsuwanieZerZKonca(mDomyslnyRabat).ToString();
		if (czyBrutto)
		{
			txtCena.Items.Add((cTowary.cenaBrutto / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Items.Add((cTowary.cenaBrutto2 / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Items.Add((cTowary.cenaBrutto3 / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Items.Add((cTowary.cenaBrutto4 / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Text = mCenab.ToString(mDanePodstawowe.Mask);
		}
		else
		{
			txtCena.Items.Add((cTowary.cena / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Items.Add((cTowary.cena2 / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Items.Add((cTowary.cena3 / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Items.Add((cTowary.cena4 / mKurs).ToString(mDanePodstawowe.Mask));
			txtCena.Text = mCena.ToString(mDanePodstawowe.Mask);
		}
		// With a default price list of "1", "2" or "3" the list price switches to price level 2, 3
		// or 4 and the dropdown selects that index. A non-numeric setting or an out-of-range index
		// throws, and the catch keeps the base price.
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
					// Negative settings fall back to index 0.
					txtCena.SelectedIndex = ((Convert.ToInt32(mDomyslnyCennik) >= 0) ? Convert.ToInt32(mDomyslnyCennik) : 0);
					mSprzedazb = mCenab;
					mSprzedaz = mCena;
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
		// The duplicate check, totals and price history run last so they see the final product,
		// price and VAT rate.
		SprawdzCzyJestTowar(mId, cTowary.nazwa);
		Przelicz();
		OstatnieCeny();
	}

	/// <summary>
	/// Selects the combo entry whose text matches Vat exactly, leaving the selection unchanged if
	/// none matches. zm is held at 10 during the change so the selection handler does not overwrite
	/// mV, and is then left at 1 to allow user changes.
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
	/// Shows stock in the product's unit, and optionally the last purchase cost, for product kind 0
	/// only. A zero or unreadable cost shows the mask text instead. Ends with Przelicz so margin
	/// and markup use the new cost.
	/// </summary>
	public void Stan()
	{
		cTowary cTowary = new cTowary();
		cTowary.id = mId;
		cTowary.CzyJest();
		if (mDanePodstawowe.PROPLUS != 1)
		{
			return;
		}
		if (cTowary.rodzaj == 0)
		{
			lil.Visible = true;
			lblStan.Visible = true;
		}
		if (cTowary.rodzaj == 0 && mDanePodstawowe.PokazMarze)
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
					if (Convert.ToDecimal(lblCZ.Text) == 0m)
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
		decimal stan = default(decimal);
		stan = cTowary.stan;
		lblStan.Text = myMath.UsuwanieZerZKonca(stan).ToString() + " " + JM;
		Przelicz();
	}

	/// <summary>
	/// Recomputes the line totals from the current sale prices and quantity, then margin, markup
	/// and the PLN price. Example in net mode: sale 10.00, quantity 3, V 0.23 gives net 30.00, VAT
	/// 6.90 and gross 36.90. In gross mode 36.90 / 1.23 gives net 30.00.
	/// </summary>
	public void Przelicz()
	{
		mWartoscb = mSprzedazb * Ilosc;
		mWartosc = mSprzedaz * Ilosc;
		if (czyBrutto)
		{
			txtBrutto.Text = mWartoscb.ToString(mDanePodstawowe.Mask);
			// In gross mode the gross total is the reference and the net total is derived and
			// rounded from it.
			txtWartosc.Text = Convert.ToDecimal((mWartoscb / (1m + V)).ToString(mDanePodstawowe.Mask)).ToString(mDanePodstawowe.Mask);
			mWartosc = Convert.ToDecimal((mWartoscb / (1m + V)).ToString(mDanePodstawowe.Mask));
		}
		else
		{
			txtWartosc.Text = mWartosc.ToString(mDanePodstawowe.Mask);
			// The VAT amount is rounded on its own before it is added, so the gross total equals
			// the shown net plus the shown VAT.
			txtBrutto.Text = Convert.ToDecimal(Convert.ToDecimal((mWartosc * V).ToString(mDanePodstawowe.Mask)) + mWartosc).ToString(mDanePodstawowe.Mask);
			mWartoscb = Convert.ToDecimal((Convert.ToDecimal((mWartosc * V).ToString(mDanePodstawowe.Mask)) + mWartosc).ToString(mDanePodstawowe.Mask));
		}
		if (mDanePodstawowe.PROPLUS == 1)
		{
			try
			{
				if (!string.IsNullOrEmpty(txtSprzedaz.Text))
				{
					if (Convert.ToDecimal(txtSprzedaz.Text) != 0m && Convert.ToDecimal(lblCZ.Text) != 0m)
					{
						// Margin on the sale price, with the cost converted to currency first:
						// cost 40.00 at rate 4 is 10.00, so a sale price of 12.50 gives (1 - 10 /
						// 12.5) * 100 = 20.
						lblMarza.Text = (-(Convert.ToDecimal(lblCZ.Text) / mKurs / Convert.ToDecimal(txtSprzedaz.Text) - 1m) * 100m).ToString(mDanePodstawowe.Mask);
					}
					else
					{
						lblMarza.Text = 0.ToString(mDanePodstawowe.Mask);
					}
					if (Convert.ToDecimal(lblCZ.Text) != 0m)
					{
						// Markup on the cost: with the same numbers, (12.5 / 10 - 1) * 100 = 25.
						// Any parse failure shows 0 for both.
						lblNarzut.Text = ((Convert.ToDecimal(txtSprzedaz.Text) / (Convert.ToDecimal(lblCZ.Text) / mKurs) - 1m) * 100m).ToString(mDanePodstawowe.Mask);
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
		if (!string.IsNullOrEmpty(txtSprzedaz.Text))
		{
			// PLN price is the typed sale price times the rate, for example 12.50 at rate 4 gives
			// 50.00.
			txtSprzedazPLN.Text = (Convert.ToDecimal(txtSprzedaz.Text) * mKurs).ToString(mDanePodstawowe.Mask);
		}
	}

	/// <summary>
	/// co says which field the user changed: 1 quantity, 2 sale price, 3 discount; any other value
	/// only refreshes the list prices and totals. The quantity text is normalised and the list
	/// price is re-read first, so every case works from the current dropdown text.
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
		decimal num3;
		// The list price in the edited mode is taken as typed, and the other mode is derived with
		// separate rounding of the VAT part: net 10.00 at 0.23 gives gross 12.30, and gross 12.30
		// gives net 10.00.
		if (!czyBrutto)
		{
			Cena = num2;
			num3 = Cena * V;
			num3 = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask)) + Cena;
			Cenab = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
			mSprzedazb = Cenab;
		}
		else
		{
			Cenab = num2;
			num3 = Cenab;
			num3 /= 1m + V;
			num3 = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
			Cena = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
			mSprzedaz = Cena;
		}
		switch (co)
		{
		case 1:
			if (!string.IsNullOrEmpty(txtIlosc.Text))
			{
				Ilosc = Convert.ToDecimal(txtIlosc.Text);
			}
			else
			{
				Ilosc = 0m;
			}
			break;
		case 2:
			if (!string.IsNullOrEmpty(txtSprzedaz.Text))
			{
				if (!czyBrutto)
				{
					num3 = Convert.ToDecimal(txtSprzedaz.Text);
					Sprzedaz = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
					num3 = mSprzedazb * (1m + V);
					mSprzedazb = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
				}
				else
				{
					num3 = Convert.ToDecimal(txtSprzedaz.Text);
					Sprzedazb = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
					num3 = mSprzedaz / (1m + V);
					mSprzedaz = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
				}
			}
			else
			{
				mSprzedaz = default(decimal);
				mSprzedazb = default(decimal);
			}
			if (!czyBrutto)
			{
				// Discount is derived back from the typed sale price: (1 - sale/list) * 100,
				// rounded to 4 places with trailing zeros stripped. Example: list 12.50, sale
				// 10.00 gives 20. A zero list price gives a discount of 0.
				num3 = ((mCena != 0m) ? myMath.UsuwanieZerZKonca(decimal.Round((1m - mSprzedaz / mCena) * 100m, 4)) : 0m);
				Rabat = Convert.ToDecimal(num3.ToString());
			}
			else
			{
				// Same discount rule as the net branch, applied to gross prices.
				num3 = ((mCenab != 0m) ? myMath.UsuwanieZerZKonca(decimal.Round((1m - mSprzedazb / mCenab) * 100m, 4)) : 0m);
				Rabat = Convert.ToDecimal(num3.ToString());
			}
			num3 = Rabat;
			txtRabat.Text = num3.ToString();
			break;
		case 3:
			if (!string.IsNullOrEmpty(txtRabat.Text))
			{
				try
				{
					Rabat = Convert.ToDecimal(txtRabat.Text);
				}
				catch
				{
					// When the discount text cannot be parsed, the second attempt fails the same
					// way, so the discount becomes 0 and the box shows 0.
					decimal num4 = default(decimal);
					try
					{
						num4 = Convert.ToDecimal(txtRabat.Text);
					}
					catch
					{
						num4 = default(decimal);
					}
					Rabat = num4;
					num3 = Rabat;
					txtRabat.Text = num3.ToString();
				}
			}
			else
			{
				Rabat = 0m;
			}
			// Both sale prices follow from the list price and discount: list 12.50 with discount
			// 20 gives 10.00.
			num3 = mCena;
			num3 *= 1m - Rabat / 100m;
			mSprzedaz = Convert.ToDecimal(num3.ToString(mDanePodstawowe.Mask));
			num3 = mCenab;
			num3 *= 1m - Rabat / 100m;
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

	/// <summary>
	/// Leaving the discount, sale price or quantity box recalculates from that field through the
	/// matching Przelicz case.
	/// </summary>
	private void txtRabat_Leave(object sender, System.EventArgs e)
	{
		Przelicz(3);
	}

	private void txtSprzedaz_Leave(object sender, System.EventArgs e)
	{
		Przelicz(2);
	}

	private void txtIlosc_Leave(object sender, System.EventArgs e)
	{
		Przelicz(1);
	}

	/// <summary>
	/// Recomputes once more from the discount box, so the saved sale prices follow the discount
	/// even if the sale price box was changed without leaving it. Then marks the item saved and
	/// closes.
	/// </summary>
	private void btDodaj_Click(object sender, System.EventArgs e)
	{
		Przelicz(3);
		Nazwa = txtNazwa.Text;
		mZapisane = true;
		zm = 0;
		Close();
	}

	/// <summary>
	/// Restores the saved window position and sets the title and button text for add or edit mode,
	/// naming the currency and rate when the rate differs from 1.
	/// </summary>
	private void fDodajTowar_waluta_Load(object sender, System.EventArgs e)
	{
		ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
		obslugaFormy.OdczytaniePozycji();
		if (mId == 0)
		{
			if (mKurs == 1m)
			{
				Text = "Dodaj towar";
			}
			else
			{
				Text = "Dodaj towar wg kursu " + _Waluta + ": " + mKurs;
				lblCenaJednostkowa.Text = "Cena w " + _Waluta;
			}
			btDodaj.Text = "Dodaj";
		}
		else
		{
			if (mKurs == 1m)
			{
				Text = "Edytuj towar";
			}
			else
			{
				Text = "Edytuj towar wg kursu " + _Waluta + ": " + mKurs;
				lblCenaJednostkowa.Text = "Cena w " + _Waluta;
			}
			btDodaj.Text = "Zapisz";
		}
		// Edit mode: the caller has already set the item properties, and they are copied into the
		// controls without reloading the product.
		if (mId != 0)
		{
			Przelicz();
			txtNazwa.Text = Nazwa;
			txtKod.Text = Kod;
			txtRabat.Text = Rabat.ToString();
			txtJm.Text = JM;
			if (Kosztowy)
			{
				lbl_marza.Visible = false;
				lblMarza.Visible = false;
				lbl_narzut.Visible = false;
				lblNarzut.Visible = false;
			}
			if (czyBrutto)
			{
				txtCena.Text = mCenab.ToString();
			}
			else
			{
				txtCena.Text = mCena.ToString();
			}
			txtIlosc.Text = Ilosc.ToString();
			// The VAT combo is positioned on the stored rate text without letting the handler
			// replace the V value supplied by the caller.
			zm = 0;
			UstawVatWComboBox();
			zm = 1;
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
				// Add mode opens the picker immediately, with the same null/disposed handling as
				// the list button.
				if (mListaTowarow.IsDisposed)
				{
					mListaTowarow = null;
					mListaTowarow = new ZaldeVel.Towary.fListaTowarow(DomyslnyCennik);
				}
				mListaTowarow.DomyslnyCennik = DomyslnyCennik;
				mListaTowarow.Uzyj = true;
				mListaTowarow.ShowDialog(this);
			}
			catch
			{
				mListaTowarow = new ZaldeVel.Towary.fListaTowarow(DomyslnyCennik);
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
				if (mtypDok == "WDT")
				{
					V = default(decimal);
					Vat = "0%";
					UstawVatWComboBox();
				}
				// With auto-add on, a product with a nonzero price is accepted and the form closes
				// at once as saved; a zero price only shows a message and leaves the form open.
				if (mDanePodstawowe.AutoDodajTowar)
				{
					Przelicz(3);
					if (Cena == 0m)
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
				// Closing the picker without a product cancels the whole dialog.
				Close();
				return;
			}
		}
		// In network mode, users who are not admins and lack bit 0 of the purchases permission do
		// not see cost, margin or markup.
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
	/// Choosing a price level makes it the list price in both modes and resets both sale prices to
	/// it; Przelicz(3) then reapplies the current discount.
	/// </summary>
	private void txtCena_SelectedIndexChanged(object sender, System.EventArgs e)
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
		decimal num2;
		if (!czyBrutto)
		{
			Cena = num;
			num2 = Cena * V;
			num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask)) + Cena;
			Cenab = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
			mSprzedaz = Cena;
			mSprzedazb = Cenab;
		}
		else
		{
			Cenab = num;
			num2 = Cenab;
			num2 /= 1m + V;
			num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
			Cena = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
			mSprzedaz = Cena;
			mSprzedazb = Cenab;
		}
		Przelicz(3);
	}

	/// <summary>
	/// Same as choosing from the list, for a price typed into the box.
	/// </summary>
	private void txtCena_Leave(object sender, System.EventArgs e)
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
		decimal num2;
		if (!czyBrutto)
		{
			Cena = num;
			num2 = Cena * V;
			num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask)) + Cena;
			Cenab = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
			mSprzedaz = Cena;
			mSprzedazb = Cenab;
		}
		else
		{
			Cenab = num;
			num2 = Cenab;
			num2 /= 1m + V;
			num2 = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
			Cena = Convert.ToDecimal(num2.ToString(mDanePodstawowe.Mask));
			mSprzedaz = Cena;
			mSprzedazb = Cenab;
		}
		Przelicz(3);
	}

	/// <summary>
	/// The dictionary lookup runs on every selection, but mV and Vat change and totals refresh only
	/// when zm is 1. Errors, such as a missing value, are ignored.
	/// </summary>
	private void cbVat_SelectedIndexChanged(object sender, System.EventArgs e)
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

	/// <summary>
	/// Saves the window position under nazwaFormy for the next load.
	/// </summary>
	private void fDodajTowar_waluta_FormClosed(object sender, FormClosedEventArgs e)
	{
		ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
		obslugaFormy.ZapiszPozycji();
	}

	/// <summary>
	/// Plain Enter moves to the next field; Shift+Enter clears enter and returns so the multiline
	/// name box can take a line break.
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

	private void fDodajTowar_waluta_Activated(object sender, System.EventArgs e)
	{
		txtNazwa.Focus();
	}

	/// <summary>
	/// Swallows the Enter character unless Shift+Enter was pressed just before.
	/// </summary>
	private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r' && enter)
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Fills two grids with up to six recent currency sale prices of this product, newest document
	/// first: one for all contractors and one for midK. Each grid is shown only if its setting is
	/// on and it has rows. Prices come from the net or gross currency column to match the mode.
	/// </summary>
	private void OstatnieCeny()
	{
		int num = 0;
		string sprzedazoweRozliczanychPrzezFinanseTylkoWalutowe = cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseTylkoWalutowe;
		if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCeny)
		{
			System.Data.DataTable dataTable = new System.Data.DataTable("Customers");
			System.Data.DataColumn column = new System.Data.DataColumn("data");
			System.Data.DataColumn column2 = new System.Data.DataColumn("ilosc");
			System.Data.DataColumn dataColumn = new System.Data.DataColumn("wartosc");
			dataTable.Columns.Add(column);
			dataTable.Columns.Add(column2);
			dataTable.Columns.Add(dataColumn);
			string cmdText = "";
			// MySQL limits the rows in the query itself; for other engines the loop below stops
			// after the sixth row.
			cmdText = ((mDanePodstawowe.MySql != 1) ? ("select d.sprz,p.ilosc,p.cena_waluta,p.cenab_waluta from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseTylkoWalutowe + ") and p.idtow =" + mId + "  order by p.nrdok desc ") : ("select d.sprz,p.ilosc,p.cena_waluta,p.cenab_waluta from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseTylkoWalutowe + ") and p.idtow =" + mId + "  order by p.nrdok desc   limit 6"));
			IZestawRekordowService zestawRekordowService = new ZestawRekordowService(cmdText);
			System.Data.DataRow dataRow = null;
			while (!zestawRekordowService.czyKoniec())
			{
				num++;
				dataRow = dataTable.NewRow();
				dataRow["data"] = zestawRekordowService.wartoscData("sprz").ToShortDateString();
				dataRow["ilosc"] = zestawRekordowService.wartoscDziesietna("ilosc");
				if (czyBrutto)
				{
					dataRow["wartosc"] = zestawRekordowService.wartoscDziesietna("cenab_waluta").ToString(mDanePodstawowe.Mask);
				}
				else
				{
					dataRow["wartosc"] = zestawRekordowService.wartoscDziesietna("cena_waluta").ToString(mDanePodstawowe.Mask);
				}
				dataTable.Rows.Add(dataRow);
				zestawRekordowService.nastepnyRekord();
				// The check runs after the row is added, so the sixth row is the last one.
				if (num > 5)
				{
					break;
				}
			}
			GridCena.Focus();
			GridCena.DataSource = dataTable;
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
			lblOstanieceny.Visible = false;
			GridCena.Visible = false;
		}
		if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.PokazujOstatnieCenyDlaKontrahenta)
		{
			System.Data.DataTable dataTable2 = new System.Data.DataTable("Customers");
			System.Data.DataColumn column3 = new System.Data.DataColumn("data");
			System.Data.DataColumn column4 = new System.Data.DataColumn("ilosc");
			System.Data.DataColumn dataColumn2 = new System.Data.DataColumn("wartosc");
			dataTable2.Columns.Add(column3);
			dataTable2.Columns.Add(column4);
			dataTable2.Columns.Add(dataColumn2);
			string cmdText2 = "";
			cmdText2 = ((mDanePodstawowe.MySql != 1) ? ("select d.sprz,p.ilosc,p.cena_waluta,p.cenab_waluta from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseTylkoWalutowe + ") and p.idtow =" + mId + " and d.idkontr=" + midK + " order by p.nrdok desc ") : ("select d.sprz,p.ilosc,p.cena_waluta,p.cenab_waluta from dane as p left join dok  as  d on d.id= p.nrdok where d.typ in (" + sprzedazoweRozliczanychPrzezFinanseTylkoWalutowe + ") and p.idtow =" + mId + " and d.idkontr=" + midK + "  order by p.nrdok desc   limit 6"));
			IZestawRekordowService zestawRekordowService2 = new ZestawRekordowService(cmdText2);
			int num2 = 0;
			System.Data.DataRow dataRow2 = null;
			while (!zestawRekordowService2.czyKoniec())
			{
				num2++;
				dataRow2 = dataTable2.NewRow();
				dataRow2["data"] = zestawRekordowService2.wartoscData("sprz").ToShortDateString();
				dataRow2["ilosc"] = zestawRekordowService2.wartoscDziesietna("ilosc");
				if (czyBrutto)
				{
					dataRow2["wartosc"] = zestawRekordowService2.wartoscDziesietna("cenab_waluta").ToString(mDanePodstawowe.Mask);
				}
				else
				{
					dataRow2["wartosc"] = zestawRekordowService2.wartoscDziesietna("cena_waluta").ToString(mDanePodstawowe.Mask);
				}
				dataTable2.Rows.Add(dataRow2);
				zestawRekordowService2.nastepnyRekord();
				if (num2 > 5)
				{
					break;
				}
			}
			GridCenaK.Focus();
			GridCenaK.DataSource = dataTable2;
			if (num2 > 0)
			{
				// When the general grid is empty, the contractor grid moves into its place.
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
		else
		{
			// Hides the general grid only if its setting is off, so a general grid shown above
			// stays visible.
			if (!mDanePodstawowe.PokazujOstatnieCeny)
			{
				lblOstanieceny.Visible = false;
				GridCena.Visible = false;
			}
			lblOstaniecenyK.Visible = false;
			GridCenaK.Visible = false;
		}
	}

	private void TxtJm_Leave(object sender, System.EventArgs e)
	{
		JM = txtJm.Text;
	}

	/// <summary>
	/// Enter anywhere on the form moves focus to the next control.
	/// </summary>
	private void FDodajTowar_waluta_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			SendKeys.Send("{TAB}");
			e.Handled = true;
		}
	}

	private void TxtJm_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			SendKeys.Send("{TAB}");
			e.Handled = true;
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
	/// Designer layout. Add/Save, quantity and code start disabled, and the sale price, discount
	/// and quantity fields are enabled only after a product is loaded. The price-history grids sit
	/// at x 408 and 612, beyond the 408-pixel base client width, and start hidden.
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
		Label7 = new System.Windows.Forms.Label();
		lblWartosc = new System.Windows.Forms.Label();
		lblWartoscBrutto = new System.Windows.Forms.Label();
		btLista = new System.Windows.Forms.Button();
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
		lblOstaniecenyK = new System.Windows.Forms.Label();
		GridCenaK = new System.Windows.Forms.DataGridView();
		dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		lblOstanieceny = new System.Windows.Forms.Label();
		GridCena = new System.Windows.Forms.DataGridView();
		colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
		colIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
		colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
		label11 = new System.Windows.Forms.Label();
		txtJm = new TextBoxPlaceholder();
		label1 = new System.Windows.Forms.Label();
		txtSprzedazPLN = new TextBoxWartosc();
		txtCena = new ComboBoxWartosc();
		txtRabat = new TextBoxWartosc();
		txtBrutto = new TextBoxWartosc();
		txtSprzedaz = new TextBoxWartosc();
		txtWartosc = new TextBoxWartosc();
		txtIlosc = new TextBoxWartosc();
		((System.ComponentModel.ISupportInitialize)GridCenaK).BeginInit();
		((System.ComponentModel.ISupportInitialize)GridCena).BeginInit();
		SuspendLayout();
		btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		btAnuluj.Location = new System.Drawing.Point(321, 306);
		btAnuluj.Name = "btAnuluj";
		btAnuluj.Size = new System.Drawing.Size(75, 23);
		btAnuluj.TabIndex = 21;
		btAnuluj.Text = "&Anuluj";
		btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
		btDodaj.AccessibleDescription = "";
		btDodaj.AccessibleName = "";
		btDodaj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		btDodaj.Enabled = false;
		btDodaj.Location = new System.Drawing.Point(240, 306);
		btDodaj.Name = "btDodaj";
		btDodaj.Size = new System.Drawing.Size(75, 23);
		btDodaj.TabIndex = 20;
		btDodaj.Tag = "";
		btDodaj.Text = "&Dodaj";
		btDodaj.Click += new System.EventHandler(btDodaj_Click);
		txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtNazwa.FontPlaceholder = null;
		txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtNazwa.Location = new System.Drawing.Point(60, 41);
		txtNazwa.Mask = "";
		txtNazwa.MaxLength = 2000;
		txtNazwa.Mulitiline = true;
		txtNazwa.Name = "txtNazwa";
		txtNazwa.Placeholder = "Nazwa Towaru";
		txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
		txtNazwa.SelectionLength = 0;
		txtNazwa.SelectionStart = 0;
		txtNazwa.Size = new System.Drawing.Size(342, 50);
		txtNazwa.TabIndex = 4;
		txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		txtNazwa.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNazwa_KeyDown);
		txtNazwa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNazwa_KeyPress);
		Label4.Location = new System.Drawing.Point(2, 41);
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
		Label3.Name = "Label3";
		Label3.Size = new System.Drawing.Size(52, 23);
		Label3.TabIndex = 0;
		Label3.Text = "Kod";
		Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblVat.Location = new System.Drawing.Point(224, 126);
		lblVat.Name = "lblVat";
		lblVat.Size = new System.Drawing.Size(70, 23);
		lblVat.TabIndex = 12;
		lblVat.Text = "Stawka VAT";
		lblVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		Label5.Location = new System.Drawing.Point(4, 126);
		Label5.Name = "Label5";
		Label5.Size = new System.Drawing.Size(86, 23);
		Label5.TabIndex = 8;
		Label5.Text = "Ilość";
		Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblCena.Location = new System.Drawing.Point(2, 155);
		lblCena.Name = "lblCena";
		lblCena.Size = new System.Drawing.Size(88, 23);
		lblCena.TabIndex = 10;
		lblCena.Text = "Cena sprzedaży";
		lblCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		Label7.Location = new System.Drawing.Point(240, 155);
		Label7.Name = "Label7";
		Label7.Size = new System.Drawing.Size(52, 23);
		Label7.TabIndex = 14;
		Label7.Text = "Rabat";
		Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblWartosc.Location = new System.Drawing.Point(-3, 213);
		lblWartosc.Name = "lblWartosc";
		lblWartosc.Size = new System.Drawing.Size(93, 23);
		lblWartosc.TabIndex = 16;
		lblWartosc.Text = "Wartość netto";
		lblWartosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblWartoscBrutto.Location = new System.Drawing.Point(208, 213);
		lblWartoscBrutto.Name = "lblWartoscBrutto";
		lblWartoscBrutto.Size = new System.Drawing.Size(86, 18);
		lblWartoscBrutto.TabIndex = 18;
		lblWartoscBrutto.Text = "Wartość brutto";
		lblWartoscBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		btLista.Location = new System.Drawing.Point(332, 10);
		btLista.Name = "btLista";
		btLista.Size = new System.Drawing.Size(70, 22);
		btLista.TabIndex = 2;
		btLista.Text = "Lista";
		btLista.Click += new System.EventHandler(btLista_Click);
		lblCenaJednostkowa.Location = new System.Drawing.Point(10, 97);
		lblCenaJednostkowa.Name = "lblCenaJednostkowa";
		lblCenaJednostkowa.Size = new System.Drawing.Size(80, 23);
		lblCenaJednostkowa.TabIndex = 5;
		lblCenaJednostkowa.Text = "Cena";
		lblCenaJednostkowa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblcenaz.Location = new System.Drawing.Point(-2, 257);
		lblcenaz.Name = "lblcenaz";
		lblcenaz.Size = new System.Drawing.Size(92, 32);
		lblcenaz.TabIndex = 21;
		lblcenaz.Text = "Ost. cena zakupu netto";
		lblcenaz.TextAlign = System.Drawing.ContentAlignment.TopRight;
		lblcenaz.Visible = false;
		lblCZ.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblCZ.Location = new System.Drawing.Point(99, 257);
		lblCZ.Name = "lblCZ";
		lblCZ.Size = new System.Drawing.Size(96, 16);
		lblCZ.TabIndex = 22;
		lblCZ.Text = "0";
		lblCZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblCZ.Visible = false;
		lblStan.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblStan.Location = new System.Drawing.Point(100, 241);
		lblStan.Name = "lblStan";
		lblStan.Size = new System.Drawing.Size(96, 16);
		lblStan.TabIndex = 7;
		lblStan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblStan.Visible = false;
		lil.Location = new System.Drawing.Point(22, 243);
		lil.Name = "lil";
		lil.Size = new System.Drawing.Size(68, 16);
		lil.TabIndex = 7;
		lil.Text = "Stan";
		lil.TextAlign = System.Drawing.ContentAlignment.TopRight;
		lil.Visible = false;
		lblMarza.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblMarza.Location = new System.Drawing.Point(99, 289);
		lblMarza.Name = "lblMarza";
		lblMarza.Size = new System.Drawing.Size(96, 16);
		lblMarza.TabIndex = 26;
		lblMarza.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblMarza.Visible = false;
		lbl_marza.Location = new System.Drawing.Point(-2, 289);
		lbl_marza.Name = "lbl_marza";
		lbl_marza.Size = new System.Drawing.Size(92, 16);
		lbl_marza.TabIndex = 25;
		lbl_marza.Text = "Marża %";
		lbl_marza.TextAlign = System.Drawing.ContentAlignment.TopRight;
		lbl_marza.Visible = false;
		cbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cbVat.Location = new System.Drawing.Point(298, 126);
		cbVat.Name = "cbVat";
		cbVat.Size = new System.Drawing.Size(100, 23);
		cbVat.TabIndex = 14;
		cbVat.SelectedIndexChanged += new System.EventHandler(cbVat_SelectedIndexChanged);
		cbVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbVat_KeyPress);
		lblNarzut.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		lblNarzut.Location = new System.Drawing.Point(99, 305);
		lblNarzut.Name = "lblNarzut";
		lblNarzut.Size = new System.Drawing.Size(96, 16);
		lblNarzut.TabIndex = 30;
		lblNarzut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lblNarzut.Visible = false;
		lbl_narzut.Location = new System.Drawing.Point(-2, 305);
		lbl_narzut.Name = "lbl_narzut";
		lbl_narzut.Size = new System.Drawing.Size(92, 16);
		lbl_narzut.TabIndex = 29;
		lbl_narzut.Text = "Narzut %";
		lbl_narzut.TextAlign = System.Drawing.ContentAlignment.TopRight;
		lbl_narzut.Visible = false;
		lblOstaniecenyK.Location = new System.Drawing.Point(609, 15);
		lblOstaniecenyK.Name = "lblOstaniecenyK";
		lblOstaniecenyK.Size = new System.Drawing.Size(196, 18);
		lblOstaniecenyK.TabIndex = 67;
		lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
		lblOstaniecenyK.Visible = false;
		GridCenaK.AllowUserToAddRows = false;
		GridCenaK.AllowUserToDeleteRows = false;
		GridCenaK.AllowUserToResizeRows = false;
		GridCenaK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		GridCenaK.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		GridCenaK.BackgroundColor = System.Drawing.SystemColors.Control;
		GridCenaK.BorderStyle = System.Windows.Forms.BorderStyle.None;
		GridCenaK.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridCenaK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
		GridCenaK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		GridCenaK.Columns.AddRange(dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3);
		GridCenaK.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		GridCenaK.GridColor = System.Drawing.SystemColors.ControlLight;
		GridCenaK.Location = new System.Drawing.Point(612, 38);
		GridCenaK.Name = "GridCenaK";
		GridCenaK.ReadOnly = true;
		GridCenaK.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		GridCenaK.RowHeadersVisible = false;
		GridCenaK.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
		GridCenaK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		GridCenaK.Size = new System.Drawing.Size(198, 265);
		GridCenaK.TabIndex = 66;
		GridCenaK.Visible = false;
		dataGridViewTextBoxColumn1.DataPropertyName = "data";
		dataGridViewTextBoxColumn1.HeaderText = "Data";
		dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
		dataGridViewTextBoxColumn1.ReadOnly = true;
		dataGridViewTextBoxColumn2.DataPropertyName = "ilosc";
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
		dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
		dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
		dataGridViewTextBoxColumn2.ReadOnly = true;
		dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
		dataGridViewTextBoxColumn3.HeaderText = "Cena";
		dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
		dataGridViewTextBoxColumn3.ReadOnly = true;
		lblOstanieceny.Location = new System.Drawing.Point(408, 15);
		lblOstanieceny.Name = "lblOstanieceny";
		lblOstanieceny.Size = new System.Drawing.Size(160, 18);
		lblOstanieceny.TabIndex = 65;
		lblOstanieceny.Text = "Ost. ceny sprzedaży";
		lblOstanieceny.Visible = false;
		GridCena.AllowUserToAddRows = false;
		GridCena.AllowUserToDeleteRows = false;
		GridCena.AllowUserToResizeRows = false;
		GridCena.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		GridCena.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		GridCena.BackgroundColor = System.Drawing.SystemColors.Control;
		GridCena.BorderStyle = System.Windows.Forms.BorderStyle.None;
		GridCena.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		GridCena.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
		GridCena.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		GridCena.Columns.AddRange(colData, colIlosc, colWartosc);
		GridCena.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		GridCena.GridColor = System.Drawing.SystemColors.ControlLight;
		GridCena.Location = new System.Drawing.Point(408, 38);
		GridCena.Name = "GridCena";
		GridCena.ReadOnly = true;
		GridCena.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
		GridCena.RowHeadersVisible = false;
		GridCena.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
		GridCena.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		GridCena.Size = new System.Drawing.Size(198, 265);
		GridCena.TabIndex = 64;
		GridCena.Visible = false;
		colData.DataPropertyName = "data";
		colData.HeaderText = "Data";
		colData.Name = "colData";
		colData.ReadOnly = true;
		colIlosc.DataPropertyName = "ilosc";
		dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		colIlosc.DefaultCellStyle = dataGridViewCellStyle5;
		colIlosc.HeaderText = "Ilosc";
		colIlosc.Name = "colIlosc";
		colIlosc.ReadOnly = true;
		colWartosc.DataPropertyName = "wartosc";
		dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		colWartosc.DefaultCellStyle = dataGridViewCellStyle6;
		colWartosc.HeaderText = "Cena";
		colWartosc.Name = "colWartosc";
		colWartosc.ReadOnly = true;
		label11.Location = new System.Drawing.Point(208, 97);
		label11.Name = "label11";
		label11.Size = new System.Drawing.Size(84, 23);
		label11.TabIndex = 71;
		label11.Text = "Jm";
		label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		txtJm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtJm.FontPlaceholder = null;
		txtJm.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtJm.Location = new System.Drawing.Point(298, 97);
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
		label1.Location = new System.Drawing.Point(-3, 184);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(93, 23);
		label1.TabIndex = 72;
		label1.Text = "Cena w PLN";
		label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		txtSprzedazPLN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtSprzedazPLN.Enabled = false;
		txtSprzedazPLN.FontPlaceholder = null;
		txtSprzedazPLN.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtSprzedazPLN.Location = new System.Drawing.Point(96, 184);
		txtSprzedazPLN.Mask = null;
		txtSprzedazPLN.MaxLength = 32767;
		txtSprzedazPLN.Mulitiline = false;
		txtSprzedazPLN.Name = "txtSprzedazPLN";
		txtSprzedazPLN.Placeholder = "Cena w PLN";
		txtSprzedazPLN.ScrollBars = System.Windows.Forms.ScrollBars.None;
		txtSprzedazPLN.SelectionLength = 0;
		txtSprzedazPLN.SelectionStart = 0;
		txtSprzedazPLN.Size = new System.Drawing.Size(100, 23);
		txtSprzedazPLN.TabIndex = 73;
		txtSprzedazPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		txtCena.Location = new System.Drawing.Point(96, 97);
		txtCena.Name = "txtCena";
		txtCena.Size = new System.Drawing.Size(100, 23);
		txtCena.TabIndex = 6;
		txtCena.SelectedIndexChanged += new System.EventHandler(txtCena_SelectedIndexChanged);
		txtCena.Leave += new System.EventHandler(txtCena_Leave);
		txtRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtRabat.FontPlaceholder = null;
		txtRabat.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtRabat.Location = new System.Drawing.Point(298, 155);
		txtRabat.Mask = null;
		txtRabat.MaxLength = 32767;
		txtRabat.Mulitiline = false;
		txtRabat.Name = "txtRabat";
		txtRabat.Placeholder = "Rabat";
		txtRabat.ScrollBars = System.Windows.Forms.ScrollBars.None;
		txtRabat.SelectionLength = 0;
		txtRabat.SelectionStart = 0;
		txtRabat.Size = new System.Drawing.Size(100, 23);
		txtRabat.TabIndex = 15;
		txtRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		txtRabat.Leave += new System.EventHandler(txtRabat_Leave);
		txtBrutto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtBrutto.Enabled = false;
		txtBrutto.FontPlaceholder = null;
		txtBrutto.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtBrutto.Location = new System.Drawing.Point(298, 213);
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
		txtSprzedaz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtSprzedaz.FontPlaceholder = null;
		txtSprzedaz.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtSprzedaz.Location = new System.Drawing.Point(96, 155);
		txtSprzedaz.Mask = null;
		txtSprzedaz.MaxLength = 32767;
		txtSprzedaz.Mulitiline = false;
		txtSprzedaz.Name = "txtSprzedaz";
		txtSprzedaz.Placeholder = "Cena sprzedaży";
		txtSprzedaz.ScrollBars = System.Windows.Forms.ScrollBars.None;
		txtSprzedaz.SelectionLength = 0;
		txtSprzedaz.SelectionStart = 0;
		txtSprzedaz.Size = new System.Drawing.Size(100, 23);
		txtSprzedaz.TabIndex = 11;
		txtSprzedaz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		txtSprzedaz.Leave += new System.EventHandler(txtSprzedaz_Leave);
		txtWartosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtWartosc.Enabled = false;
		txtWartosc.FontPlaceholder = null;
		txtWartosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtWartosc.Location = new System.Drawing.Point(96, 213);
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
		txtIlosc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		txtIlosc.Enabled = false;
		txtIlosc.FontPlaceholder = null;
		txtIlosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
		txtIlosc.Location = new System.Drawing.Point(96, 126);
		txtIlosc.Mask = null;
		txtIlosc.MaxLength = 32767;
		txtIlosc.Mulitiline = false;
		txtIlosc.Name = "txtIlosc";
		txtIlosc.Placeholder = "";
		txtIlosc.ScrollBars = System.Windows.Forms.ScrollBars.None;
		txtIlosc.SelectionLength = 0;
		txtIlosc.SelectionStart = 0;
		txtIlosc.Size = new System.Drawing.Size(100, 23);
		txtIlosc.TabIndex = 9;
		txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		txtIlosc.Leave += new System.EventHandler(txtIlosc_Leave);
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		base.AutoSize = true;
		base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		base.ClientSize = new System.Drawing.Size(408, 341);
		base.Controls.Add(txtSprzedazPLN);
		base.Controls.Add(label1);
		base.Controls.Add(label11);
		base.Controls.Add(txtJm);
		base.Controls.Add(lblOstaniecenyK);
		base.Controls.Add(GridCenaK);
		base.Controls.Add(lblOstanieceny);
		base.Controls.Add(GridCena);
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
		base.Controls.Add(Label7);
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
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "fDodajTowar_waluta";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "as";
		base.Activated += new System.EventHandler(fDodajTowar_waluta_Activated);
		base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(fDodajTowar_waluta_FormClosed);
		base.Load += new System.EventHandler(fDodajTowar_waluta_Load);
		base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FDodajTowar_waluta_KeyPress);
		((System.ComponentModel.ISupportInitialize)GridCenaK).EndInit();
		((System.ComponentModel.ISupportInitialize)GridCena).EndInit();
		ResumeLayout(false);
	}
}
