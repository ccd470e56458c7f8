/*
 * Windows Forms dialog that edits one transfer to a tax office, held in a cPrzelew created with
 * type 2. A nonzero ID reads the record through cPrzelew.CzyJest, and fPrzelewUrzad_Load fills the
 * controls, splitting the stored period code into year, period type and numbers. With ID zero the
 * fields get defaults such as today's date and the current month number minus one. Saving copies
 * the controls back into the same cPrzelew and either updates the record with Zapisz, or inserts
 * it with Dodaj and opens a print preview, then closes the form. KeyPress handlers filter typed
 * characters and move focus on Enter, and ObslugaFormy restores the window position on load and
 * stores it on close.
 */
using ZaldeVel.Class;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZaldeVel.Przelewy;

internal class fPrzelewUrzad : Form
{
	/// <summary>
	/// Key under which ObslugaFormy reads the window position in fPrzelewUrzad_Load and stores it
	/// in fPrzelewUrzad_FormClosed.
	/// </summary>
	private readonly string nazwaFormy = "PrzU";

	/// <summary>
	/// Id of the edited record; zero means a new transfer, which makes the save handler call Dodaj
	/// instead of Zapisz.
	/// </summary>
	private int m_Id;

	private bool mZapisane;

	/// <summary>
	/// One cPrzelew shared by the ID setter, the load handler and the save handler; its typ is set
	/// to 2 again before each save.
	/// </summary>
	private cPrzelew mPrzelew;

	/// <summary>
	/// Id returned by Dodaj for a newly inserted transfer and exposed through Id_insert; stays zero
	/// when an existing record was updated.
	/// </summary>
	private int mId_insert;

	private System.ComponentModel.IContainer components;

	internal Button btAnuluj;

	internal Button btDrukuj;

	internal Label Label10;

	internal TextBoxPlaceholder txtData;

	internal Label Label1;

	internal TextBoxPlaceholder txtOdbiorca;

	internal Label Label9;

	internal TextBoxPlaceholder txtNrOdbiorca;

	internal Label Label2;

	internal ComboBox cbRodzaj;

	internal TextBoxPlaceholder txtKwota;

	internal Label Label3;

	internal Label Label4;

	internal Label Label5;

	internal TextBoxPlaceholder txtNrZleceniodawca;

	internal Label Label6;

	internal TextBoxPlaceholder txtZleceniodawca;

	internal Label Label7;

	internal Button btOdbiorca;

	internal Button btFirma;

	internal TextBoxPlaceholder txtNIP;

	internal ComboBox cbNip;

	internal Label Label8;

	internal GroupBox GroupBox1;

	internal Label Label11;

	internal TextBox txtRok;

	internal Label Label12;

	internal ComboBox cbOkres;

	internal TextBox txtOkres;

	internal Label Label13;

	internal TextBox txtOkres2;

	internal ComboBox cbSymbol;

	internal Label Label14;

	internal Label Label15;

	internal TextBoxPlaceholder txtZobowiazanie;

	public object Id_insert => mId_insert;

	/// <summary>
	/// Set to true by the save button and false by cancel, so the code that opened the dialog can
	/// tell how it was closed.
	/// </summary>
	public bool Zapisane
	{
		get
		{
			return mZapisane;
		}
		set
		{
			mZapisane = value;
		}
	}

	public string Data => txtData.Text;

	/// <summary>
	/// Convert.ToDecimal uses the current culture and throws FormatException for text that is not a
	/// number; the save handler reads the amount with decimal.TryParse instead.
	/// </summary>
	public decimal Kwota => Convert.ToDecimal(txtKwota.Text);

	public string Odbiorca => txtOdbiorca.Text;

	public string Rachunek => txtNrOdbiorca.Text;

	public string Rodzaj => cbRodzaj.Text;

	/// <summary>
	/// Returns the text before the first space of the shown entry, e.g. "VAT7 - podatek…" gives
	/// "VAT7"; with no space IndexOf gives -1, Substring throws and the catch returns an empty
	/// string.
	/// </summary>
	public string Symbol
	{
		get
		{
			try
			{
				return cbSymbol.Text.Substring(0, cbSymbol.Text.IndexOf(" "));
			}
			catch
			{
				return "";
			}
		}
	}

	/// <summary>
	/// Builds the period code: two-digit year, the period-type letter, then a two-digit number,
	/// except for type R. Example: year "24", "M - Miesiąc", number "3" gives "24M03". For "D -
	/// Dekada" and "J - Dzień" a second number follows, so 3 and 1 give "24D0301". If a number
	/// does not parse, the part built so far is returned, e.g. "24M".
	/// </summary>
	public string Okres
	{
		get
		{
			// Declared outside the try so the catch can return the part built so far; if the first
			// step throws, null is returned.
			string result = null;
			try
			{
				result = txtRok.Text + cbOkres.Text.Substring(0, 1);
				// Index 2 is "R - Rok", which carries no number.
				if (cbOkres.SelectedIndex != 2)
				{
					result += Convert.ToInt32(txtOkres.Text).ToString("00");
				}
				// Only index 4, "D - Dekada", and index 5, "J - Dzień", use the second field txtOkres2.
				if (cbOkres.SelectedIndex == 4 || cbOkres.SelectedIndex == 5)
				{
					result += Convert.ToInt32(txtOkres2.Text).ToString("00");
				}
				return result;
			}
			catch
			{
				return result;
			}
		}
	}

	public string Ident => txtZobowiazanie.Text;

	/// <summary>
	/// A nonzero value reads that record through CzyJest and copies its fields into the controls;
	/// zero resets them, with amount "0" and each combo at its first entry. If set before the form
	/// is shown, fPrzelewUrzad_Load reads the record again and also maps the identifier letter and
	/// the period code onto combo indexes.
	/// </summary>
	public int ID
	{
		get
		{
			return m_Id;
		}
		set
		{
			m_Id = value;
			if (value != 0)
			{
				mPrzelew.CzyJest(value);
				txtOdbiorca.Text = mPrzelew.nazwa;
				txtData.Text = mPrzelew.data.ToShortDateString();
				txtNrOdbiorca.Text = mPrzelew.rachunek;
				// The stored value is the combo index, 0 "Przelew" or 1 "Wpłata", the same value
				// the save handler writes.
				cbRodzaj.SelectedIndex = mPrzelew.przelew;
				txtKwota.Text = Convert.ToString(mPrzelew.kwota);
				txtZleceniodawca.Text = mPrzelew.zleceniodawca;
				txtNrZleceniodawca.Text = mPrzelew.rachunekZleceniodawcy;
				txtNIP.Text = mPrzelew.nip;
				cbSymbol.Text = mPrzelew.symbol;
				txtZobowiazanie.Text = mPrzelew.tytulem;
				cbNip.Text = mPrzelew.identyfikator;
				cbOkres.Text = mPrzelew.okres;
			}
			else
			{
				txtOdbiorca.Text = "";
				txtData.Text = "";
				txtNrOdbiorca.Text = "";
				cbRodzaj.SelectedIndex = 0;
				txtKwota.Text = "0";
				txtZleceniodawca.Text = "";
				txtNrZleceniodawca.Text = "";
				txtNIP.Text = "";
				cbSymbol.SelectedIndex = 0;
				txtZobowiazanie.Text = "";
				cbNip.SelectedIndex = 0;
				cbOkres.SelectedIndex = 0;
			}
		}
	}

	/// <summary>
	/// Creates the record holder before InitializeComponent and sets the same defaults that
	/// fPrzelewUrzad_Load sets again when the form is shown.
	/// </summary>
	internal fPrzelewUrzad()
	{
		mPrzelew = new cPrzelew(2);
		InitializeComponent();
		cbRodzaj.SelectedIndex = 0;
		cbOkres.SelectedIndex = 0;
		cbNip.SelectedIndex = 0;
		txtData.Text = DateTime.Now.ToShortDateString();
		txtData.Focus();
		// Two-digit year from the four-digit one, e.g. 2024 gives "24".
		txtRok.Text = Convert.ToString(DateTime.Now.Year).Substring(2);
		txtOkres.Text = "0";
		// Month number minus one: March gives "2", January gives "0"; the modulo leaves every
		// value from 0 to 11 unchanged.
		txtOkres.Text = Convert.ToString((DateTime.Now.Month - 1) % 12);
	}

	/// <summary>
	/// Copies every control into mPrzelew and updates the record for a nonzero ID or inserts it
	/// otherwise; only a new record is previewed for printing. The button stays disabled during the
	/// database call, and the form closes in both cases, even when the preview fails.
	/// </summary>
	private void btDrukuj_Click(object sender, EventArgs e)
	{
		DateTime data;
		decimal kwota;
		// A date that does not parse falls back to today's date instead of blocking the save.
		if (!DateTime.TryParse(txtData.Text, out data))
		{
			data = DateTime.Now.Date;
		}
		// A failed parse leaves kwota at zero.
		decimal.TryParse(txtKwota.Text, out kwota);
		btDrukuj.Enabled = false;
		Zapisane = true;
		mPrzelew.typ = 2;
		mPrzelew.id = ID;
		mPrzelew.nazwa = txtOdbiorca.Text;
		mPrzelew.data = data;
		mPrzelew.rachunek = txtNrOdbiorca.Text;
		mPrzelew.przelew = cbRodzaj.SelectedIndex;
		mPrzelew.kwota = kwota;
		mPrzelew.zleceniodawca = txtZleceniodawca.Text;
		mPrzelew.rachunekZleceniodawcy = txtNrZleceniodawca.Text;
		mPrzelew.nip = txtNIP.Text;
		mPrzelew.symbol = Symbol;
		mPrzelew.tytulem = txtZobowiazanie.Text;
		// Keeps the code before the first space of the identifier type, e.g. "P - Pesel" gives
		// "P", which fPrzelewUrzad_Load maps back to index 2.
		mPrzelew.identyfikator = cbNip.Text.Substring(0, cbNip.Text.IndexOf(" "));
		mPrzelew.okres = Okres;
		if (ID != 0)
		{
			mPrzelew.Zapisz(ID);
		}
		else
		{
			mPrzelew.Dodaj();
			mId_insert = mPrzelew.id_insert;
			// The record is already inserted at this point; a preview error is only reported in a
			// message box.
			try
			{
				Podglad(mId_insert);
			}
			catch (Exception ex)
			{
				cFunkcje.OknoWiadomosciBlad("Nie można wydrukować. Kłopoty z drukarką. " + ex.Message);
			}
		}
		btDrukuj.Enabled = true;
		Close();
	}

	/// <summary>
	/// Builds the WPF printout for the record id, renders it in preview mode through Drukuj, and
	/// shows it in a WpfChildForm as an MDI child of mDanePodstawowe._MDI.
	/// </summary>
	private static void Podglad(int id)
	{
		wPrzelewUrzadWPF wnd = new wPrzelewUrzadWPF(id, "przelew");
		wnd.Drukuj(cWydrukTyp.TYP_PODGLAD);
		new WpfChildForm(wnd, "Wydruk", "przelew", null)
		{
			MdiParent = mDanePodstawowe._MDI
		}.Show();
	}

	private void btAnuluj_Click(object sender, EventArgs e)
	{
		Zapisane = false;
		Close();
	}

	/// <summary>
	/// Restores the window position, binds the tax-form symbol list and resets defaults. For an
	/// existing record it then fills the controls, mapping the stored one-letter codes back to
	/// combo indexes.
	/// </summary>
	private void fPrzelewUrzad_Load(object sender, EventArgs e)
	{
		ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
		obslugaFormy.OdczytaniePozycji();
		try
		{
			// Display text paired with short code, shown by LongName and valued by ShortName so
			// ZmienSymbolWComboBox can select by the stored code. It contains PIT36, PIT36L, PIT38
			// and PIT28, which the designer items lack; a binding failure is ignored.
			List<ListValues> dataSource = new List<ListValues>
			{
				new ListValues("AKC - podatek akcyzowy", "AKC"),
				new ListValues("AKC2A - podatek akcyzowy dla wyrobów spirytusowych", "AKC2A"),
				new ListValues("CIT - podatek dochodowy dla osób prawnych", "CIT"),
				new ListValues("CIT2 - należność wynika z deklaracji o wysokości osiągniętego dochodu bądź ponies ionej straty przez podatnika", "CIT2"),
				new ListValues("GL - podatek od gier losowych", "GL"),
				new ListValues("KP - zryczałtowany podatku dochodowego w formie karty podatkowej", "KP"),
				new ListValues("PIT - podatku dochodowego dla osób fizycznych", "PIT"),
				new ListValues("PIT4 - podatku dochodowego dla osób fizycznych", "PIT4"),
				new ListValues("PIT5 - podatku dochodowego dla osób prowadzących działalność gospodarczą", "PIT5"),
				new ListValues("PIT5L - podatku dochodowego liniowego dla osób prowadzących działalność gospodarczą", "PIT5L"),
				new ListValues("PIT37 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym", "PIT37"),
				new ListValues("PIT36 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym dla działalności gospodarczej", "PIT36"),
				new ListValues("PIT36L - należność wynika z zeznania o wysokości osiągniętego dochodu liniowego w roku podatkowym dla działalności gospodarczej", "PIT36L"),
				new ListValues("PIT38 - należność z przychodów kapitałowych osiągniętych w roku podatkowym", "PIT38"),
				new ListValues("PIT28 - należność z przychodów opodatkowane w formie zryczałtowanego podatku osiągniętych w roku podatkowym", "PIT28"),
				new ListValues("PPE - ryczałt od przychodów ewidencjonowanych lub wpłata ryczałtu za dany miesiąc", "PPE"),
				new ListValues("VAT - podatek od towarów i usług", "VAT"),
				new ListValues("VAT7 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym", "VAT7")
			};
			cbSymbol.DataSource = dataSource;
			cbSymbol.DisplayMember = "LongName";
			cbSymbol.ValueMember = "ShortName";
			cbSymbol.SelectedIndex = 0;
		}
		catch
		{
		}
		// Defaults for a new transfer, repeated from the constructor; for an existing record the
		// block below overwrites them.
		cbRodzaj.SelectedIndex = 0;
		cbOkres.SelectedIndex = 0;
		cbNip.SelectedIndex = 0;
		txtData.Text = DateTime.Now.ToShortDateString();
		txtData.Focus();
		txtRok.Text = Convert.ToString(DateTime.Now.Year).Substring(2);
		txtOkres.Text = "0";
		txtOkres.Text = Convert.ToString((DateTime.Now.Month - 1) % 12);
		txtKwota.Text = "0";
		if (m_Id != 0)
		{
			mPrzelew.id = m_Id;
			mPrzelew.CzyJest(m_Id);
			txtOdbiorca.Text = mPrzelew.nazwa;
			txtData.Text = mPrzelew.data.ToShortDateString();
			txtKwota.Text = Convert.ToString(mPrzelew.kwota);
			txtNrOdbiorca.Text = mPrzelew.rachunek;
			cbRodzaj.SelectedIndex = mPrzelew.przelew;
			txtZleceniodawca.Text = mPrzelew.zleceniodawca;
			txtNrZleceniodawca.Text = mPrzelew.rachunekZleceniodawcy;
			ZmienSymbolWComboBox();
			txtNIP.Text = mPrzelew.nip;
			// Maps the identifier letter to a cbNip index in the order of the designer items; "N"
			// and any unknown code select index 0, "N - NIP".
			switch (mPrzelew.identyfikator)
			{
			case "R":
				cbNip.SelectedIndex = 1;
				break;
			case "P":
				cbNip.SelectedIndex = 2;
				break;
			case "1":
				cbNip.SelectedIndex = 3;
				break;
			case "2":
				cbNip.SelectedIndex = 4;
				break;
			case "3":
				cbNip.SelectedIndex = 5;
				break;
			default:
				cbNip.SelectedIndex = 0;
				break;
			}
			txtZobowiazanie.Text = mPrzelew.tytulem;
			// Period code layout: two-digit year, type letter, then two-digit numbers. Example:
			// "24D0301" gives year "24", index 4 ("D - Dekada"), number 3 and second number 1.
			txtRok.Text = mPrzelew.okres.Substring(0, 2);
			// "M" and any unknown letter select index 0. Changing the index runs
			// cbOkres_SelectedIndexChanged, which trims the current number before the lines below
			// replace it.
			switch (mPrzelew.okres.Substring(2, 1))
			{
			case "P":
				cbOkres.SelectedIndex = 1;
				break;
			case "R":
				cbOkres.SelectedIndex = 2;
				break;
			case "K":
				cbOkres.SelectedIndex = 3;
				break;
			case "D":
				cbOkres.SelectedIndex = 4;
				break;
			case "J":
				cbOkres.SelectedIndex = 5;
				break;
			default:
				cbOkres.SelectedIndex = 0;
				break;
			}
			// For "24M03" the second Substring throws, so txtOkres gets 3 and txtOkres2 keeps its
			// value; for "24R" the first one throws and both keep theirs. Convert.ToInt32 drops
			// the leading zero.
			try
			{
				txtOkres.Text = Convert.ToInt32(mPrzelew.okres.Substring(3, 2)).ToString();
				txtOkres2.Text = Convert.ToInt32(mPrzelew.okres.Substring(5, 2)).ToString();
			}
			catch
			{
			}
		}
	}

	private void ZmienSymbolWComboBox()
	{
		// The stored symbol is the short code, which the list holds as its value.
		cbSymbol.SelectedValue = mPrzelew.symbol;
	}

	/// <summary>
	/// Accepts digits, '-', '.', Backspace and the control codes of Ctrl+V, Ctrl+A and Ctrl+X;
	/// Enter moves to the recipient field and any other key is swallowed.
	/// </summary>
	private void txtData_KeyPress(object sender, KeyPressEventArgs e)
	{
		if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtOdbiorca.Focus();
			}
			else
			{
				e.Handled = true;
			}
		}
	}

	/// <summary>
	/// Round-trips the text through Convert.ToDateTime, so the field holds the current culture's
	/// full date-time form; text that does not parse becomes today's date.
	/// </summary>
	private void txtData_Leave(object sender, EventArgs e)
	{
		try
		{
			DateTime dateTime = Convert.ToDateTime(txtData.Text);
			txtData.Text = Convert.ToString(dateTime);
		}
		catch
		{
			txtData.Text = Convert.ToString(DateTime.Now.Date);
		}
	}

	/// <summary>
	/// Also accepts the separator from mDanePodstawowe.Przecinek, but only once: with a comma
	/// separator, typing a comma into "12,5" does nothing. Enter moves to the payer field.
	/// </summary>
	private void txtKwota_KeyPress(object sender, KeyPressEventArgs e)
	{
		if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == '\u0016' || e.KeyChar == '\u0001' || e.KeyChar == '\u0018')
		{
			if ((txtKwota.Text.IndexOf(mDanePodstawowe.Przecinek) > -1) && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
			{
				e.Handled = true;
			}
		}
		else if (e.KeyChar == '\r')
		{
			e.Handled = true;
			txtZleceniodawca.Focus();
		}
		else
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Enter moves focus to the next field in form order instead of being typed into the box.
	/// </summary>
	private void txtOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			txtNrOdbiorca.Focus();
		}
	}

	private void txtNrOdbiorca_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			cbRodzaj.Focus();
		}
	}

	private void txtZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			txtNrZleceniodawca.Focus();
		}
	}

	private void txtNrZleceniodawca_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			txtNIP.Focus();
		}
	}

	/// <summary>
	/// Attached to txtNIP; Enter jumps to the year field.
	/// </summary>
	private void txtTytulem_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			txtRok.Focus();
		}
	}

	/// <summary>
	/// Only index 0, "Przelew", enables the payer account field; "Wpłata" disables it.
	/// </summary>
	private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (cbRodzaj.SelectedIndex == 0)
		{
			txtNrZleceniodawca.Enabled = true;
		}
		else
		{
			txtNrZleceniodawca.Enabled = false;
		}
	}

	/// <summary>
	/// Fills the payer with the company name and address joined by spaces, its default account and
	/// its NIP.
	/// </summary>
	private void btFirma_Click(object sender, EventArgs e)
	{
		cFirma cFirma = new cFirma();
		txtZleceniodawca.Text = cFirma.nazwa + " " + cFirma.ulica + " " + cFirma.kodPocztowy + " " + cFirma.miejscowosc;
		txtNrZleceniodawca.Text = cFirma.domyslnyNrKonta;
		txtNIP.Text = cFirma.nip;
		txtRok.Focus();
	}

	/// <summary>
	/// Opens the contractor list modally with Uzyj set. A nonzero mId_ after it closes is the
	/// chosen contractor, whose name, address and account fill the recipient fields; zero leaves
	/// them untouched.
	/// </summary>
	private void btOdbiorca_Click(object sender, EventArgs e)
	{
		fListKontrahentow fListKontrahentow = new fListKontrahentow();
		fListKontrahentow.Uzyj = true;
		fListKontrahentow.ShowDialog(this);
		if (fListKontrahentow.mId_ != 0)
		{
			cKontrahent cKontrahent = new cKontrahent();
			cKontrahent.id = fListKontrahentow.mId_;
			cKontrahent.CzyJest();
			txtOdbiorca.Text = cKontrahent.nazwa + " " + cKontrahent.ulica + " " + cKontrahent.KodPocztowy + " " + cKontrahent.miejscowosc;
			txtNrOdbiorca.Text = cKontrahent.nrKonta;
			cKontrahent = null;
		}
		fListKontrahentow = null;
	}

	/// <summary>
	/// Same filter as the date field but without '-'; Enter moves to the period type.
	/// </summary>
	private void txtRok_KeyPress(object sender, KeyPressEventArgs e)
	{
		if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				cbOkres.Focus();
			}
			else
			{
				e.Handled = true;
			}
		}
	}

	private void txtOkres_KeyPress(object sender, KeyPressEventArgs e)
	{
		if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtOkres2.Focus();
			}
			else
			{
				e.Handled = true;
			}
		}
	}

	private void txtOkres2_KeyPress(object sender, KeyPressEventArgs e)
	{
		if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '\u0016' && e.KeyChar != '\u0001' && e.KeyChar != '\u0018')
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				cbSymbol.Focus();
			}
			else
			{
				e.Handled = true;
			}
		}
	}

	private void txtZobowiazanie_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			e.Handled = true;
			btDrukuj.Focus();
		}
	}

	/// <summary>
	/// Shows the number fields each period type needs and trims the number by modulo: month keeps
	/// 0–12, half-year 0–2, quarter 0–4, decade and day 0–100, so "14" becomes "1" on switching to
	/// month. Type R hides both fields. Non-numeric text throws after visibility is set, and the
	/// catch leaves the text as it is.
	/// </summary>
	private void cbOkres_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			switch (cbOkres.SelectedIndex)
			{
			case 0:
				txtOkres2.Visible = false;
				txtOkres.Visible = true;
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 13);
				break;
			case 1:
				txtOkres2.Visible = false;
				txtOkres.Visible = true;
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 3);
				break;
			case 2:
				txtOkres2.Visible = false;
				txtOkres.Visible = false;
				break;
			case 3:
				txtOkres2.Visible = false;
				txtOkres.Visible = true;
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 5);
				break;
			case 4:
			case 5:
				txtOkres.Visible = true;
				txtOkres2.Visible = true;
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 101);
				txtOkres2.Text = Convert.ToString(Convert.ToInt32(txtOkres2.Text) % 101);
				break;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Applies the same caps when focus leaves the field and skips type R; text that does not parse
	/// becomes "1". txtOkres2 is trimmed only on a type change.
	/// </summary>
	private void txtOkres_Leave(object sender, EventArgs e)
	{
		try
		{
			switch (cbOkres.SelectedIndex)
			{
			case 0:
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 13);
				break;
			case 1:
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 3);
				break;
			case 3:
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 5);
				break;
			case 4:
			case 5:
				txtOkres.Text = Convert.ToString(Convert.ToInt32(txtOkres.Text) % 101);
				break;
			}
		}
		catch
		{
			txtOkres.Text = "1";
		}
	}

	/// <summary>
	/// Stores the window position under nazwaFormy for the next opening.
	/// </summary>
	private void fPrzelewUrzad_FormClosed(object sender, FormClosedEventArgs e)
	{
		ObslugaFormy obslugaFormy = new ObslugaFormy(this, nazwaFormy);
		obslugaFormy.ZapiszPozycji();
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
	/// Designer layout. The item order in cbOkres and cbNip is what the index numbers in Okres,
	/// cbOkres_SelectedIndexChanged and fPrzelewUrzad_Load refer to, so reordering those items
	/// changes the codes that are saved and read back.
	/// </summary>
	private void InitializeComponent()
	{
		btAnuluj = new Button();
		btDrukuj = new Button();
		Label10 = new Label();
		txtData = new TextBoxPlaceholder();
		Label1 = new Label();
		txtOdbiorca = new TextBoxPlaceholder();
		Label9 = new Label();
		txtNrOdbiorca = new TextBoxPlaceholder();
		Label2 = new Label();
		cbRodzaj = new ComboBox();
		txtKwota = new TextBoxPlaceholder();
		Label3 = new Label();
		Label4 = new Label();
		Label5 = new Label();
		txtNrZleceniodawca = new TextBoxPlaceholder();
		Label6 = new Label();
		txtZleceniodawca = new TextBoxPlaceholder();
		Label7 = new Label();
		txtNIP = new TextBoxPlaceholder();
		btOdbiorca = new Button();
		btFirma = new Button();
		cbNip = new ComboBox();
		Label8 = new Label();
		GroupBox1 = new GroupBox();
		txtOkres2 = new TextBox();
		txtOkres = new TextBox();
		Label13 = new Label();
		cbOkres = new ComboBox();
		Label12 = new Label();
		txtRok = new TextBox();
		Label11 = new Label();
		cbSymbol = new ComboBox();
		Label14 = new Label();
		Label15 = new Label();
		txtZobowiazanie = new TextBoxPlaceholder();
		GroupBox1.SuspendLayout();
		SuspendLayout();
		btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btAnuluj.Location = new Point(380, 449);
		btAnuluj.Name = "btAnuluj";
		btAnuluj.Size = new Size(75, 23);
		btAnuluj.TabIndex = 31;
		btAnuluj.Text = "&Anuluj";
		btAnuluj.Click += btAnuluj_Click;
		btDrukuj.AccessibleDescription = "";
		btDrukuj.AccessibleName = "";
		btDrukuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		btDrukuj.Location = new Point(299, 449);
		btDrukuj.Name = "btDrukuj";
		btDrukuj.Size = new Size(75, 23);
		btDrukuj.TabIndex = 30;
		btDrukuj.Tag = "";
		btDrukuj.Text = "&Zapisz";
		btDrukuj.Click += btDrukuj_Click;
		Label10.Location = new Point(36, 10);
		Label10.Name = "Label10";
		Label10.Size = new Size(82, 23);
		Label10.TabIndex = 0;
		Label10.Text = "&Data przelewu";
		Label10.TextAlign = ContentAlignment.MiddleRight;
		txtData.BorderStyle = BorderStyle.Fixed3D;
		txtData.FontPlaceholder = null;
		txtData.ForeColorPlaceholder = Color.Empty;
		txtData.Location = new Point(126, 10);
		txtData.Mask = null;
		txtData.MaxLength = 10;
		txtData.Mulitiline = false;
		txtData.Name = "txtData";
		txtData.Placeholder = "";
		txtData.ScrollBars = ScrollBars.None;
		txtData.SelectionLength = 0;
		txtData.SelectionStart = 0;
		txtData.Size = new Size(106, 23);
		txtData.TabIndex = 1;
		txtData.TextAlign = HorizontalAlignment.Left;
		txtData.KeyPress += txtData_KeyPress;
		txtData.Leave += txtData_Leave;
		Label1.Location = new Point(-8, 39);
		Label1.Name = "Label1";
		Label1.Size = new Size(128, 23);
		Label1.TabIndex = 3;
		Label1.Text = "&Organ podatkowy";
		Label1.TextAlign = ContentAlignment.MiddleRight;
		txtOdbiorca.BorderStyle = BorderStyle.Fixed3D;
		txtOdbiorca.FontPlaceholder = null;
		txtOdbiorca.ForeColorPlaceholder = Color.Empty;
		txtOdbiorca.Location = new Point(126, 39);
		txtOdbiorca.Mask = null;
		txtOdbiorca.MaxLength = 255;
		txtOdbiorca.Mulitiline = false;
		txtOdbiorca.Name = "txtOdbiorca";
		txtOdbiorca.Placeholder = "Nazwa i adres organu podatkowego";
		txtOdbiorca.ScrollBars = ScrollBars.None;
		txtOdbiorca.SelectionLength = 0;
		txtOdbiorca.SelectionStart = 0;
		txtOdbiorca.Size = new Size(204, 23);
		txtOdbiorca.TabIndex = 4;
		txtOdbiorca.Tag = "";
		txtOdbiorca.TextAlign = HorizontalAlignment.Left;
		txtOdbiorca.KeyPress += txtOdbiorca_KeyPress;
		Label9.Location = new Point(-8, 68);
		Label9.Name = "Label9";
		Label9.Size = new Size(128, 23);
		Label9.TabIndex = 5;
		Label9.Text = "&nr konta bankowego";
		Label9.TextAlign = ContentAlignment.MiddleRight;
		txtNrOdbiorca.BorderStyle = BorderStyle.Fixed3D;
		txtNrOdbiorca.FontPlaceholder = null;
		txtNrOdbiorca.ForeColorPlaceholder = Color.Empty;
		txtNrOdbiorca.Location = new Point(126, 68);
		txtNrOdbiorca.Mask = null;
		txtNrOdbiorca.MaxLength = 50;
		txtNrOdbiorca.Mulitiline = false;
		txtNrOdbiorca.Name = "txtNrOdbiorca";
		txtNrOdbiorca.Placeholder = "Numer konta bankowego organu podatkowego";
		txtNrOdbiorca.ScrollBars = ScrollBars.None;
		txtNrOdbiorca.SelectionLength = 0;
		txtNrOdbiorca.SelectionStart = 0;
		txtNrOdbiorca.Size = new Size(204, 23);
		txtNrOdbiorca.TabIndex = 6;
		txtNrOdbiorca.TextAlign = HorizontalAlignment.Left;
		txtNrOdbiorca.KeyPress += txtNrOdbiorca_KeyPress;
		Label2.Location = new Point(38, 97);
		Label2.Name = "Label2";
		Label2.Size = new Size(82, 23);
		Label2.TabIndex = 7;
		Label2.Text = "&Rodzaj";
		Label2.TextAlign = ContentAlignment.MiddleRight;
		cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
		cbRodzaj.Items.AddRange(new object[] { "Przelew", "Wpłata" });
		cbRodzaj.Location = new Point(126, 97);
		cbRodzaj.Name = "cbRodzaj";
		cbRodzaj.Size = new Size(121, 23);
		cbRodzaj.TabIndex = 8;
		cbRodzaj.SelectedIndexChanged += cbRodzaj_SelectedIndexChanged;
		txtKwota.BorderStyle = BorderStyle.Fixed3D;
		txtKwota.FontPlaceholder = null;
		txtKwota.ForeColorPlaceholder = Color.Empty;
		txtKwota.Location = new Point(125, 126);
		txtKwota.Mask = "0.00";
		txtKwota.MaxLength = 12;
		txtKwota.Mulitiline = false;
		txtKwota.Name = "txtKwota";
		txtKwota.Placeholder = "";
		txtKwota.ScrollBars = ScrollBars.None;
		txtKwota.SelectionLength = 0;
		txtKwota.SelectionStart = 0;
		txtKwota.Size = new Size(122, 23);
		txtKwota.TabIndex = 10;
		txtKwota.TextAlign = HorizontalAlignment.Right;
		txtKwota.KeyPress += txtKwota_KeyPress;
		Label3.Location = new Point(17, 128);
		Label3.Name = "Label3";
		Label3.Size = new Size(102, 21);
		Label3.TabIndex = 9;
		Label3.Text = "&Kwota";
		Label3.TextAlign = ContentAlignment.MiddleRight;
		Label4.Location = new Point(253, 128);
		Label4.Name = "Label4";
		Label4.Size = new Size(28, 18);
		Label4.TabIndex = 11;
		Label4.Text = "zł";
		Label4.TextAlign = ContentAlignment.MiddleLeft;
		Label5.Location = new Point(3, 184);
		Label5.Name = "Label5";
		Label5.Size = new Size(116, 23);
		Label5.TabIndex = 15;
		Label5.Text = "&nr konta bankowego";
		Label5.TextAlign = ContentAlignment.MiddleRight;
		txtNrZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
		txtNrZleceniodawca.FontPlaceholder = null;
		txtNrZleceniodawca.ForeColorPlaceholder = Color.Empty;
		txtNrZleceniodawca.Location = new Point(125, 184);
		txtNrZleceniodawca.Mask = null;
		txtNrZleceniodawca.MaxLength = 50;
		txtNrZleceniodawca.Mulitiline = false;
		txtNrZleceniodawca.Name = "txtNrZleceniodawca";
		txtNrZleceniodawca.Placeholder = "Numer konta bankowego Zleceniodawcy";
		txtNrZleceniodawca.ScrollBars = ScrollBars.None;
		txtNrZleceniodawca.SelectionLength = 0;
		txtNrZleceniodawca.SelectionStart = 0;
		txtNrZleceniodawca.Size = new Size(204, 23);
		txtNrZleceniodawca.TabIndex = 16;
		txtNrZleceniodawca.TextAlign = HorizontalAlignment.Left;
		txtNrZleceniodawca.KeyPress += txtNrZleceniodawca_KeyPress;
		Label6.Location = new Point(17, 155);
		Label6.Name = "Label6";
		Label6.Size = new Size(102, 23);
		Label6.TabIndex = 13;
		Label6.Text = "&Zleceniodawca";
		Label6.TextAlign = ContentAlignment.MiddleRight;
		txtZleceniodawca.BorderStyle = BorderStyle.Fixed3D;
		txtZleceniodawca.FontPlaceholder = null;
		txtZleceniodawca.ForeColorPlaceholder = Color.Empty;
		txtZleceniodawca.Location = new Point(125, 155);
		txtZleceniodawca.Mask = null;
		txtZleceniodawca.MaxLength = 255;
		txtZleceniodawca.Mulitiline = false;
		txtZleceniodawca.Name = "txtZleceniodawca";
		txtZleceniodawca.Placeholder = "Nazwa Zleceniodawcy";
		txtZleceniodawca.ScrollBars = ScrollBars.None;
		txtZleceniodawca.SelectionLength = 0;
		txtZleceniodawca.SelectionStart = 0;
		txtZleceniodawca.Size = new Size(204, 23);
		txtZleceniodawca.TabIndex = 14;
		txtZleceniodawca.Tag = "";
		txtZleceniodawca.TextAlign = HorizontalAlignment.Left;
		txtZleceniodawca.KeyPress += txtZleceniodawca_KeyPress;
		Label7.Location = new Point(75, 213);
		Label7.Name = "Label7";
		Label7.Size = new Size(44, 23);
		Label7.TabIndex = 17;
		Label7.Text = "&NIP";
		Label7.TextAlign = ContentAlignment.MiddleRight;
		txtNIP.BorderStyle = BorderStyle.Fixed3D;
		txtNIP.FontPlaceholder = null;
		txtNIP.ForeColorPlaceholder = Color.Empty;
		txtNIP.Location = new Point(125, 213);
		txtNIP.Mask = null;
		txtNIP.MaxLength = 54;
		txtNIP.Mulitiline = false;
		txtNIP.Name = "txtNIP";
		txtNIP.Placeholder = "NIP lub identyfikator uzupełniający";
		txtNIP.ScrollBars = ScrollBars.None;
		txtNIP.SelectionLength = 0;
		txtNIP.SelectionStart = 0;
		txtNIP.Size = new Size(204, 23);
		txtNIP.TabIndex = 18;
		txtNIP.TextAlign = HorizontalAlignment.Left;
		txtNIP.KeyPress += txtTytulem_KeyPress;
		btOdbiorca.Location = new Point(340, 38);
		btOdbiorca.Name = "btOdbiorca";
		btOdbiorca.Size = new Size(116, 23);
		btOdbiorca.TabIndex = 2;
		btOdbiorca.Text = "Wstaw odbiorce";
		btOdbiorca.Click += btOdbiorca_Click;
		btFirma.Location = new Point(339, 154);
		btFirma.Name = "btFirma";
		btFirma.Size = new Size(116, 23);
		btFirma.TabIndex = 12;
		btFirma.Text = "Wstaw dane Firmy";
		btFirma.Click += btFirma_Click;
		cbNip.DropDownStyle = ComboBoxStyle.DropDownList;
		cbNip.Items.AddRange(new object[] { "N - NIP", "R - Regon", "P - Pesel", "1 - Dowód osobisty", "2 - Paszport", "3 - Inny dokument" });
		cbNip.Location = new Point(125, 242);
		cbNip.Name = "cbNip";
		cbNip.Size = new Size(121, 23);
		cbNip.TabIndex = 23;
		Label8.Location = new Point(17, 242);
		Label8.Name = "Label8";
		Label8.Size = new Size(102, 23);
		Label8.TabIndex = 22;
		Label8.Text = "&Typ identyfikatora";
		Label8.TextAlign = ContentAlignment.MiddleRight;
		GroupBox1.Controls.Add(txtOkres2);
		GroupBox1.Controls.Add(txtOkres);
		GroupBox1.Controls.Add(Label13);
		GroupBox1.Controls.Add(cbOkres);
		GroupBox1.Controls.Add(Label12);
		GroupBox1.Controls.Add(txtRok);
		GroupBox1.Controls.Add(Label11);
		GroupBox1.Location = new Point(25, 268);
		GroupBox1.Name = "GroupBox1";
		GroupBox1.Size = new Size(304, 111);
		GroupBox1.TabIndex = 24;
		GroupBox1.TabStop = false;
		GroupBox1.Text = "Okres";
		txtOkres2.Location = new Point(141, 76);
		txtOkres2.MaxLength = 2;
		txtOkres2.Name = "txtOkres2";
		txtOkres2.Size = new Size(26, 23);
		txtOkres2.TabIndex = 28;
		txtOkres2.Visible = false;
		txtOkres2.KeyPress += txtOkres2_KeyPress;
		txtOkres.Location = new Point(100, 76);
		txtOkres.MaxLength = 3;
		txtOkres.Name = "txtOkres";
		txtOkres.Size = new Size(26, 23);
		txtOkres.TabIndex = 26;
		txtOkres.KeyPress += txtOkres_KeyPress;
		txtOkres.Leave += txtOkres_Leave;
		Label13.Location = new Point(30, 76);
		Label13.Name = "Label13";
		Label13.Size = new Size(64, 23);
		Label13.TabIndex = 25;
		Label13.Text = "&nr okresu";
		Label13.TextAlign = ContentAlignment.MiddleRight;
		cbOkres.DropDownStyle = ComboBoxStyle.DropDownList;
		cbOkres.Items.AddRange(new object[] { "M - Miesiąc", "P - Półtocze", "R - Rok", "K - Kwartał", "D - Dekada", "J - Dzień" });
		cbOkres.Location = new Point(100, 47);
		cbOkres.Name = "cbOkres";
		cbOkres.Size = new Size(121, 23);
		cbOkres.TabIndex = 24;
		cbOkres.SelectedIndexChanged += cbOkres_SelectedIndexChanged;
		Label12.Location = new Point(22, 47);
		Label12.Name = "Label12";
		Label12.Size = new Size(72, 23);
		Label12.TabIndex = 20;
		Label12.Text = "&Typ okresu";
		Label12.TextAlign = ContentAlignment.MiddleRight;
		txtRok.Location = new Point(100, 18);
		txtRok.MaxLength = 2;
		txtRok.Name = "txtRok";
		txtRok.Size = new Size(26, 23);
		txtRok.TabIndex = 19;
		txtRok.KeyPress += txtRok_KeyPress;
		Label11.Location = new Point(50, 18);
		Label11.Name = "Label11";
		Label11.Size = new Size(44, 23);
		Label11.TabIndex = 18;
		Label11.Text = "&Rok";
		Label11.TextAlign = ContentAlignment.MiddleRight;
		cbSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
		cbSymbol.Items.AddRange(new object[]
		{
			"AKC - podatek akcyzowy",
			"AKC2A - podatek akcyzowy dla wyrobów spirytusowych",
			"CIT - podatek dochodowy dla osób prawnych",
			"CIT2 - należność wynika z deklaracji o wysokości osiągniętego dochodu bądź poniesionej straty przez podatnika",
			"GL - podatek od gier losowych",
			"KP - zryczałtowany podatku dochodowego w formie karty podatkowej",
			"PIT - podatku dochodowego dla osób fizycznych",
			"PIT4 - podatku dochodowego dla osób fizycznych",
			"PIT5 - podatku dochodowego dla osób prowadzących działalność gospodarczą",
			"PIT5L - podatku dochodowego liniowego dla osób prowadzących działalność gospodarczą",
			"PIT37 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym",
			"PPE - ryczałt od przychodów ewidencjonowanych lub wpłata ryczałtu za dany miesiąc",
			"VAT - podatek od towarów i usług",
			"VAT7 - należność wynika z zeznania o wysokości osiągniętego dochodu w roku podatkowym"
		});
		cbSymbol.Location = new Point(125, 385);
		cbSymbol.Name = "cbSymbol";
		cbSymbol.Size = new Size(204, 23);
		cbSymbol.TabIndex = 26;
		Label14.Location = new Point(3, 385);
		Label14.Name = "Label14";
		Label14.Size = new Size(116, 23);
		Label14.TabIndex = 25;
		Label14.Text = "&Symbol formularza";
		Label14.TextAlign = ContentAlignment.MiddleRight;
		Label15.Location = new Point(3, 414);
		Label15.Name = "Label15";
		Label15.Size = new Size(116, 23);
		Label15.TabIndex = 27;
		Label15.Text = "&Identyfikator";
		Label15.TextAlign = ContentAlignment.MiddleRight;
		txtZobowiazanie.BorderStyle = BorderStyle.Fixed3D;
		txtZobowiazanie.FontPlaceholder = null;
		txtZobowiazanie.ForeColorPlaceholder = Color.Empty;
		txtZobowiazanie.Location = new Point(125, 414);
		txtZobowiazanie.Mask = null;
		txtZobowiazanie.MaxLength = 50;
		txtZobowiazanie.Mulitiline = false;
		txtZobowiazanie.Name = "txtZobowiazanie";
		txtZobowiazanie.Placeholder = "Identyfikator zobowiązania";
		txtZobowiazanie.ScrollBars = ScrollBars.None;
		txtZobowiazanie.SelectionLength = 0;
		txtZobowiazanie.SelectionStart = 0;
		txtZobowiazanie.Size = new Size(204, 23);
		txtZobowiazanie.TabIndex = 28;
		txtZobowiazanie.TextAlign = HorizontalAlignment.Left;
		txtZobowiazanie.KeyPress += txtZobowiazanie_KeyPress;
		AutoScaleDimensions = new SizeF(96f, 96f);
		AutoScaleMode = AutoScaleMode.Dpi;
		AutoSize = true;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		ClientSize = new Size(467, 484);
		Controls.Add(Label15);
		Controls.Add(txtZobowiazanie);
		Controls.Add(cbSymbol);
		Controls.Add(Label14);
		Controls.Add(GroupBox1);
		Controls.Add(cbNip);
		Controls.Add(Label8);
		Controls.Add(txtOdbiorca);
		Controls.Add(btFirma);
		Controls.Add(btOdbiorca);
		Controls.Add(Label7);
		Controls.Add(txtNIP);
		Controls.Add(Label5);
		Controls.Add(txtNrZleceniodawca);
		Controls.Add(Label6);
		Controls.Add(txtZleceniodawca);
		Controls.Add(Label4);
		Controls.Add(Label3);
		Controls.Add(txtKwota);
		Controls.Add(cbRodzaj);
		Controls.Add(Label2);
		Controls.Add(Label9);
		Controls.Add(txtNrOdbiorca);
		Controls.Add(Label1);
		Controls.Add(Label10);
		Controls.Add(txtData);
		Controls.Add(btAnuluj);
		Controls.Add(btDrukuj);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Icon = Resources.a2;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "fPrzelewUrzad";
		StartPosition = FormStartPosition.CenterParent;
		Text = "Nowy przelew";
		FormClosed += fPrzelewUrzad_FormClosed;
		Load += fPrzelewUrzad_Load;
		GroupBox1.ResumeLayout(false);
		GroupBox1.PerformLayout();
		ResumeLayout(false);
	}
}
