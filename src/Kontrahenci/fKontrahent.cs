/*
 * Edits one contractor record in a dialog, moving values between a cKontrahent object and the
 * form's controls in both directions. The constructor fills the sales-rep, country and
 * payment-term combos from dictionaries, each headed by a placeholder item whose value is "0". The
 * caller then sets ID: a non-zero value loads the record into the controls, and 0 leaves the form
 * blank for a new contractor. On load, features are enabled by licence flags and person/company
 * fields are toggled; saving validates through the text that przepiszOpis puts in lblOpis, then
 * updates or inserts the record and closes, leaving Zapisane for the caller. Most key handlers
 * turn Enter into moving focus to the next field or tab.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Diagnostics;
using ZaldeVel;
using ZaldeVel.Class;
using ZaldeVel.Properties;
using ZaldeVel.Regon;
using System.Text.RegularExpressions;
namespace ZaldeVel.Kontrahenci
{
	partial class fKontrahent : System.Windows.Forms.Form
	{
	#region  Zmienne lokalne 
		/// <summary>
		/// Business object shared by the ID setter (load) and btZapisz_Click (save); created once
		/// in the constructor and reused for both.
		/// </summary>
		cKontrahent Kontrahent;
		/// <summary>
		/// Id of the edited record; 0 means a new contractor not yet in the database.
		/// </summary>
		int  m_Id;
		/// <summary>
		/// Set true only when a save passes validation; the caller reads it through Zapisane after
		/// the dialog closes.
		/// </summary>
		bool mZapisane;
		int mId_insert; //jak zapisane jest kod kupującego
		/// <summary>
		/// Shared between txtOpis_KeyDown and txtOpis_KeyPress: false after Shift+Enter, so that
		/// keystroke is not turned into navigation.
		/// </summary>
		bool enter = true;
		/// <summary>
		/// Note text edited through the note window; written back to the record on save and used to
		/// choose the note button's icon.
		/// </summary>
		private string mNotatka = "";
		/// <summary>
		/// Key under which ObslugaFormy restores the window position on load and stores it on
		/// close.
		/// </summary>
		private readonly string nazwaFormy = "kon";
	#endregion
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
		
		/// <summary>
		/// Setting a non-zero id re-reads the record and overwrites every control. The combo lists
		/// must already be filled, which is why the constructor assigns 0 before filling them.
		/// </summary>
		public int ID
		{
			get
			{
				return m_Id;
			}
			set
			{
				// The id is stored even when it is 0, but only a non-zero value triggers loading.
				m_Id = Convert.ToInt32(value);
				
				if (value != 0)
				{
					Kontrahent.id = value;
					// Fills the fields of Kontrahent from the database for the id just assigned.
					Kontrahent.CzyJest();
					txtNazwa.Text = Kontrahent.nazwa;
					txtIndeks.Text = Kontrahent.indeks;
					txtUlica.Text = Kontrahent.ulica;
					txtNrDomu.Text = Kontrahent.nrDomu;
					txtNrLokalu.Text = Kontrahent.nrLokalu;
					txtKodPoczt.Text = Kontrahent.KodPocztowy;
					txtMiejscowosc.Text = Kontrahent.miejscowosc;
					txtNip.Text = Kontrahent.nip;
					txtPesel.Text = Kontrahent.pesel;
					txtNrDowodu.Text = Kontrahent.nrDowodu;
					txtNip2.Text = Kontrahent.nipPrefixUE;
					txtRegon.Text = Kontrahent.regon;
					txtGLN.Text = Kontrahent.GLN;
					txtOsoba.Text = Kontrahent.osoba;
					txtTel.Text = Kontrahent.tel;
					txtEmail.Text = Kontrahent.email;
					txtBank.Text = Kontrahent.bank;
					txtNrKonta.Text = Kontrahent.nrKonta;
					txtKontakt.Text = Kontrahent.kontakt;

					txtOdbiorca.Text = Kontrahent.odbiorca;
					txtOdbiorca2.Text = Kontrahent.odbiorca2;
					txtKodPocztowyOd.Text = Kontrahent.kodPocztowyOdbiorca;
					txtUlicaOd.Text = Kontrahent.ulicaOdbiorca;
					txtNrDomuOd.Text = Kontrahent.nrDomuOdbiorca;
					txtNrLokaluOd.Text = Kontrahent.nrLokaluOdbiorca;
					txtMiejscowoscOd.Text = Kontrahent.miejscowoscOdbiorca;
					txtRegonOd.Text = Kontrahent.regonOdbiorcy;
					txtNipOd.Text = Kontrahent.nipOdbiorcy;
					txtGLNOd.Text = Kontrahent.GLNOdbiorca;
					
                    // A zero discount shows as an empty box rather than "0". Saving maps an empty
                    // box back to 0, so both forms round-trip.
                    if (Kontrahent.rabat != 0)
					{
						txtRabat.Text = Kontrahent.rabat.ToString();
					}
					else
					{
						txtRabat.Text = "";
					}
					txtKrs.Text = Kontrahent.krs;
					txtOpis.Text = Kontrahent.opis;
					cbTyp_dostawca.Checked = Kontrahent.typ_dostawca;
					cbTyp_odbiorca.Checked = Kontrahent.typ_odbiorca;
					cbJPK_TP.Checked = Kontrahent.jpk_tp;
					mNotatka = Kontrahent.notatka;
					// The account check button stays hidden (set in the designer) until an
					// existing record is loaded.
					btBialaLista.Visible = true;
					
					if (!Kontrahent.osobaFizyczna)
					{
						rbFirma.Checked = true;
						rbOsobaFizyczna.Checked = false;
					}
					else
					{
						rbFirma.Checked = false;
						rbOsobaFizyczna.Checked =true;
					}
					// Steps through the items until the value equals the stored country id. If
					// none matches, the last item tried stays selected.
					int i = 0;
					for (i = 0; i <= cbKraj.Items.Count - 1; i++)
					{
						cbKraj.SelectedIndex = i;
						if (cbKraj.SelectedValue.ToString() == Kontrahent.kraj_id.ToString())
						{
							break;
						}
					}

					// Same search for the recipient's country, which has its own list built in the
					// same order.
					for (i = 0; i <= cbKrajOd.Items.Count - 1; i++)
					{
						cbKrajOd.SelectedIndex = i;
						if (cbKrajOd.SelectedValue.ToString() == Kontrahent.krajOdbiorcaId.ToString())
						{
							break;
						}
					}
					
					// Banks and price list are only handled in the PRO tier; in other tiers the
					// bank list is never filled (see the constructor).
					if (mDanePodstawowe.PRO > 0)
					{
						cRozszerzenia.ZaznaczWybraneBanki(ccBanki, Kontrahent.domyslnyIdBanku, true);
						try
						{
							// The price list is stored as the index text; an unparsable or
							// out-of-range value falls back to the first entry, and any failure
							// there is ignored.
							cbCennik.SelectedIndex = Convert.ToInt32(Kontrahent.cennik);
						}
						catch
						{
							try
							{
								cbCennik.SelectedIndex = 0;
							}
							catch
							{
							}
						}
					}
					chbJST.Checked = Kontrahent.jst;
					// The icon shows whether a note exists; the same rule is repeated in the note
					// button handlers.
					if (mNotatka != "")
					{
						btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
					}
					else
					{
						btNotatka.Image = cFunkcje.Icona("icon_notatka");
					}
					// Finds the position of the saved sales rep in txtHandlowiec by walking the
					// reps in the same order the constructor used to fill the list.
					cHandlowiec Handlowiec = new cHandlowiec();
					Handlowiec.id = Kontrahent.handlowiec;
					Handlowiec.CzyJest();
					string nazwa = null;
					nazwa = Handlowiec.nazwa;
					try
					{
						Handlowiec.Odswiez();
						Handlowiec.pierwszyRekord();
						// The list has "brak" at index 0, so record k (from 0) sits at index k+1.
						// i starts at 2 for the first record, and SelectedIndex = i-1 gives 1 for
						// record 0, 2 for record 1, and so on.
						i = 1;
						i += 1;
						while (!Handlowiec.czyPoczatek())
						{
							if (Handlowiec.nazwa == nazwa)
							{
								
								break;
							}
							
							i += 1;
							Handlowiec.nastepnyRekord();
						}
					}
					catch
					{
						// If walking the reps fails, i-1 = 0 selects "brak".
						i = 1;
					}
					try
					{
						// When no name matched, i-1 points past the last item, the assignment
						// throws, and the catch selects "brak".
						txtHandlowiec.SelectedIndex = i - 1;
					}
					catch
					{
						txtHandlowiec.SelectedIndex = 0;
					}
					// Payment terms are matched by name, not id. Index 0 is "domyślny", so the
					// first dictionary record maps to index 1. If nothing matches, the current
					// selection is left as it is.
					cSlownik Slownik = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);
					try
					{
						Slownik.Odswiez();
						Slownik.pierwszyRekord();
						i = 1;
						while (!Slownik.czyPoczatek())
						{
							if (string.Equals(Slownik.nazwa, Kontrahent.domyslnyTermin))
							{
								cbTermin.SelectedIndex = i;
								break;
								
							}
							
							i += 1;
							Slownik.nastepnyRekord();
						}
					}
					catch
					{
						
					}
				}
			}
		}
		
		/// <summary>
		/// Builds the controls, then fills the lookup combos. Each fill runs in its own try, so a
		/// failing dictionary leaves only that combo empty.
		/// </summary>
		internal fKontrahent() : base()
		{
			InitializeComponent();
			Kontrahent = new cKontrahent();
			// Goes through the setter; 0 loads nothing, which matters because the combos are still
			// empty here.
			ID = 0;
			cHandlowiec Handlowiec = new cHandlowiec();
			ArrayList DaneWzorca;
			int i = 0;
			try
			{
				Handlowiec.Odswiez();
				Handlowiec.pierwszyRekord();
				i = 1;
				DaneWzorca = new ArrayList();
                // Placeholder with value "0" means no sales rep. Saving stores it as handlowiec 0.
                DaneWzorca.Add(new ListValues("brak", "0"));
				i += 1;
				while (!Handlowiec.czyPoczatek())
				{
                    DaneWzorca.Add(new ListValues(Handlowiec.nazwa, Handlowiec.id.ToString()));
					i += 1;
					Handlowiec.nastepnyRekord();
				}
				txtHandlowiec.DataSource = DaneWzorca;
				txtHandlowiec.DisplayMember = "LongName";
				txtHandlowiec.ValueMember = "ShortName";
			}
			catch
			{
				
			}
			//Kraje UE
			cSlownik Slownik = new cSlownik(cSlownikPola.TYP_KRAJ);
			ArrayList dane;
			ArrayList dane2;
			try
			{
				Slownik.Odswiez();
				Slownik.pierwszyRekord();
				i = 1;
				dane = new ArrayList();
                // Both country combos get separate but identical lists. btPrzepisz_Click copies
                // the country by index, which only works because the two lists are built in the
                // same order.
                dane.Add(new ListValues("państwo", "0"));
				dane2 = new ArrayList();
                dane2.Add(new ListValues("państwo", "0"));
				while (!Slownik.czyPoczatek())
				{
                    dane.Add(new ListValues(Slownik.nazwa, Slownik.id.ToString()));
                    dane2.Add(new ListValues(Slownik.nazwa, Slownik.id.ToString()));
					i += 1;
					Slownik.nastepnyRekord();
				}
				cbKraj.DataSource = dane;
				cbKraj.DisplayMember = "LongName";
				cbKraj.ValueMember = "ShortName";

				cbKrajOd.DataSource = dane2;
				cbKrajOd.DisplayMember = "LongName";
				cbKrajOd.ValueMember = "ShortName";
				
			}
			catch
			{
				
			}
			
			//cbTermin
			Slownik = new cSlownik(cSlownikPola.TYP_FORMAPLATNOSCI);
			try
			{
				Slownik.Odswiez();
				Slownik.pierwszyRekord();
				i = 1;
				dane = new ArrayList();
                // Index 0, "domyślny", is what the ID setter's term search treats as the default
                // position.
                dane.Add(new ListValues("domyślny", "0"));
				while (!Slownik.czyPoczatek())
				{
					dane.Add( new ListValues(Slownik.nazwa, Slownik.id.ToString()));
					i += 1;
					Slownik.nastepnyRekord();
				}
				cbTermin.DataSource = dane;
				cbTermin.DisplayMember = "LongName";
				cbTermin.ValueMember = "ShortName";
			}
			catch
			{
				
			}
			
			if (mDanePodstawowe.PRO > 0)
			{
				BankiDoFormy();
			}
		}

		/// <summary>
		/// Loads the company's bank list into the checked combo. The ShortName of each item must
		/// parse as an int, the id that BankiZFormy later writes back. Any failure leaves the list
		/// empty.
		/// </summary>
		private void BankiDoFormy()
		{
			try
			{
				//listowanie listy banków
				cFirma firma = new cFirma();
				ArrayList banki = firma.ListaBankow();
				ccBanki.Items.Clear();
				foreach (ListValues item in banki)
				{
					CCBoxItem opcja = new CCBoxItem(item.LongName, Convert.ToInt32(item.ShortName));
					ccBanki.Items.Add(opcja);
				}
			}
			catch
			{
				
			}
		}
		
		/// <summary>
		/// Marks the dialog as not saved before closing, so the caller can tell cancel from save.
		/// </summary>
		private void btAnuluj_Click(Object sender, EventArgs e)
		{
			{
				Zapisane = false;
				Close();
			}
		}
		
		/// <summary>
		/// Restores the saved window position, enables paid-tier controls, sets rep visibility,
		/// runs the first validation pass and applies the person/company layout.
		/// </summary>
		private void fKontrahent_Load(Object sender, EventArgs e)
		{
			ObslugaFormy ZapiszRozmiarForm = new ObslugaFormy(this, nazwaFormy);
			ZapiszRozmiarForm.OdczytaniePozycji();
			
			if (mDanePodstawowe.PRO > 0)
			{
				// The history tab is removed in both branches, so it never shows.
				tabKontrahent.TabPages.Remove(tabHistoria);
				lblOpis2.Enabled = true;
				txtOpis.Enabled = true;
				
				cbTermin.Enabled = true;
				txtRabat.Enabled = true;
				btGus.Enabled = true;
				btGUSOd.Enabled = true;
				btSprawdzPodatnika.Enabled = true;
				btBialaLista.Enabled = true;
				btNotatka.Enabled = true;
				ccBanki.Enabled = true;
				cbCennik.Enabled = true;
			}
			else
			{
                tabKontrahent.TabPages.Remove(tabHistoria);
				
				cbTermin.Enabled = false;
				txtRabat.Enabled = false;
				lblOpis2.Enabled = false;
				txtOpis.Enabled = false;
				btGus.Enabled = false;
				btGUSOd.Enabled = false;
				btSprawdzPodatnika.Enabled = false;
				btBialaLista.Enabled = false;
				btNotatka.Enabled = false;
				ccBanki.Enabled = false;
				cbCennik.Enabled = false;
			}
			// The sales-rep selector is only visible in the PROPLUS tier.
			if (mDanePodstawowe.PROPLUS == 1)
			{
				txtHandlowiec.Visible = true;
				lblHandlowiec.Visible = true;
			}
			else
			{
				txtHandlowiec.Visible = false;
				lblHandlowiec.Visible = false;
			}
			// Fills lblOpis from the current fields; btZapisz_Click treats non-empty text as a
			// validation failure.
			przepiszOpis();
			this.tabKontrahent.Focus();
			this.TabPage1.Focus();
			this.txtNazwa.Focus();
			//UTILS - opiekun klienta
			if (mDanePodstawowe.LAN == 1)
			{
				// In LAN mode, users who are neither admin nor holders of bit 1 of p_HANDLOWCY do
				// not see the sales-rep field, even in PROPLUS.
				if (!(mDanePodstawowe.p_ADMIN == 1)&& (mDanePodstawowe.p_HANDLOWCY & 1) != 1)
				{
					lblHandlowiec.Visible = false;
					txtHandlowiec.Visible = false;
				}
			}
			
			WidocznoscPolDlaOsobyWizycznej();
		}
		
		/// <summary>
		/// Rebuilds the validation message from the code and name. Both empty gives "Musisz podać
		/// kod kontrahenta! Musisz podać nazwę kontrahenta! ", and both filled gives "". It must be
		/// called after any programmatic change to these fields, because the save reads only
		/// lblOpis.
		/// </summary>
		private void przepiszOpis()
		{
			string s = null;
			s = "";
			if (string.IsNullOrEmpty(txtIndeks.Text))
			{
				s = "Musisz podać kod kontrahenta! ";
			}
			if (string.IsNullOrEmpty(txtNazwa.Text))
			{
				s = s + "Musisz podać nazwę kontrahenta! ";
			}
			lblOpis.Text = s;
		}
		
		/// <summary>
		/// Copies every control into Kontrahent, then updates an existing record or inserts a new
		/// one. The button is disabled while this runs and re-enabled on every path that returns
		/// here.
		/// </summary>
		private void btZapisz_Click(Object sender, EventArgs e)
		{
			try
			{
				// Sends Escape to the focused control before values are read; any failure is
				// ignored.
				SendKeys.SendWait("{Escape}");
				
			}
			catch
			{
			}
			btZapisz.Enabled = false;
			// Validity is judged only by the message that przepiszOpis last produced.
			if (string.IsNullOrEmpty(lblOpis.Text))
			{
				mZapisane = true;
				Kontrahent.nazwa = txtNazwa.Text;
				Kontrahent.id = ID;
				Kontrahent.indeks = txtIndeks.Text;
				Kontrahent.ulica = txtUlica.Text;
				Kontrahent.nrDomu = txtNrDomu.Text;
				Kontrahent.nrLokalu = txtNrLokalu.Text;
				Kontrahent.KodPocztowy = txtKodPoczt.Text;
				Kontrahent.miejscowosc = txtMiejscowosc.Text;
				// The placeholder "państwo" has value 0, so choosing it stores an empty country
				// name and id 0.
				Kontrahent.kraj =  Convert.ToInt32(cbKraj.SelectedValue) > 0 ? cbKraj.Text : "";
				Kontrahent.kraj_id = Convert.ToInt32(cbKraj.SelectedValue);
				Kontrahent.nip = txtNip.Text;
				Kontrahent.GLN = txtGLN.Text;
				Kontrahent.pesel = txtPesel.Text;
				Kontrahent.nrDowodu = txtNrDowodu.Text;
				Kontrahent.nipPrefixUE = txtNip2.Text;
				Kontrahent.regon = txtRegon.Text;
				Kontrahent.osoba = txtOsoba.Text;
				Kontrahent.tel = txtTel.Text;
				Kontrahent.email = txtEmail.Text;
				Kontrahent.bank = txtBank.Text;
				Kontrahent.nrKonta = txtNrKonta.Text;
				Kontrahent.kontakt = txtKontakt.Text;
				// Returns 0 when "brak" is selected, the value of that placeholder.
				Kontrahent.handlowiec = Convert.ToInt32(txtHandlowiec.SelectedValue);
				
				Kontrahent.odbiorca = txtOdbiorca.Text;
				Kontrahent.odbiorca2 = txtOdbiorca2.Text;
				Kontrahent.kodPocztowyOdbiorca = txtKodPocztowyOd.Text;
				Kontrahent.ulicaOdbiorca = txtUlicaOd.Text;
				Kontrahent.nrDomuOdbiorca = txtNrDomuOd.Text;
				Kontrahent.nrLokaluOdbiorca = txtNrLokaluOd.Text;
				Kontrahent.miejscowoscOdbiorca = txtMiejscowoscOd.Text;
				Kontrahent.krajOdbiorca = Convert.ToInt32(cbKrajOd.SelectedValue) > 0 ?  cbKrajOd.Text : "";
				Kontrahent.krajOdbiorcaId = Convert.ToInt32(cbKrajOd.SelectedValue);
				Kontrahent.nipOdbiorcy = txtNipOd.Text;
				Kontrahent.GLNOdbiorca = txtGLNOd.Text;
				Kontrahent.regonOdbiorcy = txtRegonOd.Text;

				Kontrahent.opis = txtOpis.Text;
				Kontrahent.krs = txtKrs.Text;
				Kontrahent.notatka = mNotatka;

				Kontrahent.typ_dostawca = cbTyp_dostawca.Checked;
				Kontrahent.typ_odbiorca = cbTyp_odbiorca.Checked;
				Kontrahent.jpk_tp = cbJPK_TP.Checked;

				Kontrahent.domyslnyIdBanku = BankiZFormy();

				// Stores the selected index as text, "-1" when nothing is selected. The ID setter
				// reads it back as an index.
				Kontrahent.cennik = cbCennik.SelectedIndex.ToString();
				Kontrahent.jst = chbJST.Checked;
				// decimal.TryParse uses the current culture, so the separator accepted in
				// txtRabat_KeyPress must be the culture's decimal separator.
				if (!string.IsNullOrEmpty(txtRabat.Text))
				{
					decimal rabat;
					if (!decimal.TryParse(txtRabat.Text, out rabat))
					{
						// A failed parse resets the saved flag and keeps the dialog open, with
						// nothing written.
						mZapisane = false;
						cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format rabatu.");
						btZapisz.Enabled = true;
						return;
					}
					Kontrahent.rabat = rabat;
				}
				else
				{
					Kontrahent.rabat = 0;
				}
				// The term is saved by its displayed name, which is what the ID setter matches on
				// when loading.
				Kontrahent.domyslnyTermin = cbTermin.Text;
                
				if (rbFirma.Checked)
				{
					Kontrahent.osobaFizyczna = false;
				}
				else
				{
					Kontrahent.osobaFizyczna = true;
				}
				// Existing records are updated without the code-uniqueness check that new ones go
				// through.
				if (ID != 0)
				{
					
					Kontrahent.Zapisz(ID);
					Close();
				}
				else
				{
					// A new contractor is inserted only if no row in klienci has the same indeks.
					IZestawRekordowService Kod_Kupujacego = new ZestawRekordowService("select indeks from klienci where indeks = '" + cFunkcje.KonwersjaDoSql(txtIndeks.Text) + "'");
					//jeżeli nie ma to OK - można dodawać
					if (Kod_Kupujacego.czyKoniec())
					{
						Kontrahent.Dodaj();
						mId_insert = Kontrahent.id_insert;
						// Assigning through the setter reloads the newly inserted record into the
						// form before it closes.
						ID = mId_insert;
						Close();
					}
					else
					{
						// The duplicate code leaves the dialog open with focus on the code, and
						// mZapisane remains true from above.
						cFunkcje.OknoWiadomosciOstrzezenie("Kontrahent o kodzie: '" + txtIndeks.Text + "' istnieje w bazie. Podaj inny.");
						txtIndeks.Focus();
					}
				}
				
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie(lblOpis.Text);
			}
			btZapisz.Enabled = true;
		}
		/// <summary>
		/// Joins the ids of the checked banks with commas, for example ids 3 and 7 give "3,7". No
		/// checked bank gives "".
		/// </summary>
		private string BankiZFormy()
		{
			string banki = "";
			foreach (CCBoxItem item in ccBanki.CheckedItems)
			{
				banki += (banki !="" ? "," : "") + item.Value.ToString();
			}
			return banki;
		}
		private void txtKod_Leave(Object sender, EventArgs e)
		{
			przepiszOpis();
		}
		
		/// <summary>
		/// An empty code is filled from the name, cut to 30 characters to match the code box's
		/// MaxLength. Validation is then refreshed.
		/// </summary>
		private void txtNazwa_Leave(Object sender, EventArgs e)
		{
			if (string.Equals(txtIndeks.Text, string.Empty))
			{
				txtIndeks.Text = cRozszerzenia.PrzytnijTekst(txtNazwa.Text, 30);
			}
			przepiszOpis();
		}
		
		/// <summary>
		/// Enter moves to REGON; every other character is accepted.
		/// </summary>
		private void txtNip_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
                txtRegon.Focus();
            }

        }
		
		/// <summary>
		/// Accepts digits, '.', backspace and control characters 1, 22 and 24 (Ctrl+A, Ctrl+V,
		/// Ctrl+X). Enter becomes Tab and anything else is discarded.
		/// </summary>
		private void txtRegon_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
				{
					if (e.KeyChar == '\r')
					{
						e.Handled = true;
						SendKeys.Send("{TAB}");
					}
					else
					{
						e.Handled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Same character filter as REGON, but Enter moves straight to the ID-card number.
		/// </summary>
		private void txtPesel_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
				{
					if (e.KeyChar == '\r')
					{
						e.Handled = true;
						txtNrDowodu.Focus();
					} 
					else
					{
						e.Handled = true;
					}
				}
			}
		}
		
		private void txtKodPoczt_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtMiejscowosc.Focus();
			}
		}
		
		/// <summary>
		/// In PRO, Enter goes to the document description, which is enabled only there; otherwise
		/// it jumps to the recipient tab, which is tab index 1.
		/// </summary>
		private void txtEmail_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				if (mDanePodstawowe.PRO > 0)
				{
					this.txtOpis.Focus();
				}
				else
				{
					this.tabKontrahent.Focus();
					tabKontrahent.SelectedIndex = 1;
					this.TabPage2.Focus();
					this.txtOdbiorca.Focus();
				}
			}
		}
		
		private void txtTel_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtEmail.Focus();
			}
		}
		
		private void txtOsoba_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtKontakt.Focus();
			}
		}
		
		private void txtMiejscowosc_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.cbKraj.Focus();
			}
		}
		
		private void txtUlica_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtNrDomu.Focus();
			}
		}
		
		private void txtNrKonta_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.cbJPK_TP.Focus();
			}
		}
		
		private void txtBank_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtNrKonta.Focus();
			}
		}
		
		private void txtKod_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtNazwa.Focus();
			}
		}
		
		private void txtNazwa_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtUlica.Focus();
			}
		}
		
		/// <summary>
		/// Opens the default mail handler through the shell. Unlike the Wyślij link, errors here
		/// are not caught.
		/// </summary>
		private void txtEmail_DoubleClick(Object sender, EventArgs e)
		{
			if (! string.IsNullOrEmpty(txtEmail.Text))
			{
				Process.Start(new ProcessStartInfo(){FileName = "mailto:" + txtEmail.Text, UseShellExecute = true});
			}
		}
		
		private void txtNip2_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtNip.Focus();
			}
		}
		
		/// <summary>
		/// Same mailto launch with an empty subject parameter; failures are swallowed.
		/// </summary>
		private void sendE_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (! string.IsNullOrEmpty(txtEmail.Text))
			{
				try
				{
					Process.Start(new ProcessStartInfo(){FileName = "mailto:" + txtEmail.Text + "?Subject=", UseShellExecute = true});
				}
				catch
				{
				}
			}
		}
		
		private void txtKontakt_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtTel.Focus();
			}
		}
		
		private void txtOdbiorca_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		private void txtOdbiorca2_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		private void txtUlicaod_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		private void txtKodPocztowyOd_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		private void txtMiejscowoscOd_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		/// <summary>
		/// Each time the dialog is activated, focus returns to the name field.
		/// </summary>
		private void fKontrahent_Activated(Object sender, EventArgs e)
		{
			this.tabKontrahent.Focus();
			this.TabPage1.Focus();
			this.txtNazwa.Focus();
		}
		
		/// <summary>
		/// Copies name, address, country, NIP and REGON from the main tab to the recipient tab. GLN
		/// and the second name line are not copied. The country goes by index, relying on the two
		/// country lists having identical order.
		/// </summary>
		private void btPrzepisz_Click(Object sender, EventArgs e)
		{
			txtOdbiorca.Text = txtNazwa.Text;
			txtUlicaOd.Text = txtUlica.Text;
			txtNrDomuOd.Text = txtNrDomu.Text;
			txtNrLokaluOd.Text = txtNrLokalu.Text;
			txtKodPocztowyOd.Text = txtKodPoczt.Text;
			txtMiejscowoscOd.Text = txtMiejscowosc.Text;
			cbKrajOd.SelectedIndex = cbKraj.SelectedIndex;
			txtNipOd.Text = txtNip.Text;
			txtRegonOd.Text = txtRegon.Text;
		}
		
		/// <summary>
		/// Same digit filter as REGON; Enter becomes Tab.
		/// </summary>
		private void txtKrs_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				if (e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != 22 && e.KeyChar != 1 && e.KeyChar != 24)
				{
					if (e.KeyChar == '\r')
					{
						e.Handled = true;
						SendKeys.Send("{TAB}");
						
					}
					else
					{
						e.Handled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Accepts digits, '-', '.', the configured decimal separator, backspace and the three
		/// clipboard/select-all control characters. A second separator or a second '-' is refused:
		/// with separator "," and text "12,5", typing ',' is discarded. Enter becomes Tab.
		/// </summary>
		private void txtRabat_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (!(e.KeyChar >= '0' & e.KeyChar <= '9') && !(e.KeyChar == '-' || e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek) || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 22 || e.KeyChar == 1 || e.KeyChar == 24))
			{
				if (e.KeyChar == '\r')
				{
					e.Handled = true;
					SendKeys.Send("{TAB}");
				}
				else
				{
					e.Handled = true;
				}
			}
			else
			{
				if (txtRabat.Text.IndexOf(mDanePodstawowe.Przecinek) > - 1 && e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
				{
					e.Handled = true;
				}
				if (txtRabat.Text.IndexOf("-") > - 1 && e.KeyChar == '-')
				{
					e.Handled = true;
				}
			}
		}
		
		/// <summary>
		/// Discards every typed character so the list cannot be searched by typing; Enter moves on.
		/// </summary>
		private void cbTermin_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Stores the window position under the same key that Load reads.
		/// </summary>
		private void fKontrahent_FormClosed(Object sender, FormClosedEventArgs e)
		{
			ObslugaFormy ZapiszRozmiarForm = new ObslugaFormy(this, nazwaFormy);
			ZapiszRozmiarForm.ZapiszPozycji();
		}
		
		/// <summary>
		/// Plain Enter moves focus to Zapisz and sets the flag so that txtOpis_KeyPress handles
		/// Enter. Shift+Enter clears the flag so the multiline box keeps the line break.
		/// </summary>
		private void txtOpis_KeyDown(Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (e.KeyCode == Keys.Enter && e.Shift)
				{
					enter = false;
				}
				else
				{
					enter = true;
					btZapisz.Focus();
					e.Handled = true;
				}
			}
		}
		
		private void txtHandlowiec_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Enter is only turned into a jump to the recipient tab while the flag from
		/// txtOpis_KeyDown is true.
		/// </summary>
		private void txtOpis_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && enter)
			{
				e.Handled = true;
				this.tabKontrahent.Focus();
				tabKontrahent.SelectedIndex = 1;
				this.TabPage2.Focus();
				this.txtOdbiorca.Focus();
			}
		}
		
		/// <summary>
		/// Needs at least one of NIP, REGON or KRS. When the lookup reports przepisz == 1 and
		/// returns a name, it overwrites name, address, NIP and REGON. Code, phone and e-mail are
		/// filled only if empty.
		/// </summary>
		private void BtGus_Click(Object sender, EventArgs e)
		{
			if (txtNip.Text != "" || txtRegon.Text != "" || txtKrs.Text != "")
			{
				Cursor.Current = Cursors.WaitCursor;
				cGUS ct = new cGUS(txtNip.Text, txtRegon.Text, txtKrs.Text);
				ct.Wczytaj();
				if (ct.przepisz == 1)
				{
					Wynik adres = ct.DaneFirmy;
					if (adres.Nazwa != "")
					{
						// The name is cut to 255 characters, the name box's MaxLength.
						txtNazwa.Text = cRozszerzenia.PrzytnijTekst(adres.Nazwa.Trim(), 255);
						if (txtIndeks.Text == "")
						{
							txtIndeks.Text = cRozszerzenia.PrzytnijTekst(txtNazwa.Text, 30);
						}
						txtUlica.Text = adres.UlicaNazwa.Trim();
						txtNrDomu.Text = adres.NrDomu.Trim();
						txtNrLokalu.Text = adres.NrLokalu.Trim();
						txtKodPoczt.Text = adres.KodPocztowy.Trim();
						txtMiejscowosc.Text = adres.Miejscowosc.Trim();
						txtNip.Text = adres.Nip.Trim();
						txtRegon.Text = adres.Regon.Trim();
						if (txtTel.Text == "")
						{
							txtTel.Text = adres.Tel.Trim();
						}
						if (txtEmail.Text == "")
						{
							txtEmail.Text = adres.Email.Trim();
						}
						// Needed because changing the text here does not fire the Leave handlers
						// that normally refresh validation.
						przepiszOpis();
					}
				}
				Cursor.Current = Cursors.Default;
			}
			else
			{
				Cursor.Current = Cursors.Default;
				cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP, REGON lub KRS aby pobrać dane z GUS.");
				
			
			}
		}
		
		/// <summary>
		/// Opens the WPF note editor modally, owned by the MDI window's handle. Keyboard interop is
		/// enabled so the WPF window receives keys from the WinForms host. The note is taken back
		/// only if the editor reports it as saved.
		/// </summary>
		private void btNotatka_Click(Object sender, EventArgs e)
		{
			fNotatkaWPF frmWPF = new fNotatkaWPF();
			new WindowInteropHelper(frmWPF).Owner = mDanePodstawowe._MDI.Handle;
			ElementHost.EnableModelessKeyboardInterop(frmWPF);
			frmWPF.Notatka = mNotatka;
			frmWPF.Tytul = txtNazwa.Text;
			if (mNotatka != "")
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
			}
			else
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka");
			}
			frmWPF.ShowDialog();
			if (frmWPF.Zapisane)
			{
				mNotatka = frmWPF.Notatka;
				if (mNotatka != "")
				{
					btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
				}
				else
				{
					btNotatka.Image = cFunkcje.Icona("icon_notatka");
				}
			}
		}
		
		
		
		/// <summary>
		/// While pressed, the button shows the "2" variant of the icon that matches whether a note
		/// exists; MouseUp restores the normal one.
		/// </summary>
		private void btNotatka_MouseDown(Object sender, MouseEventArgs e)
		{
			if (mNotatka != "")
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
			}
			else
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka2");
			}
		}
		
		private void btNotatka_MouseUp(Object sender, MouseEventArgs e)
		{
			if (mNotatka != "")
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
			}
			else
			{
				btNotatka.Image = cFunkcje.Icona("icon_notatka");
			}
		}
		
		private void txtPanstwo_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtNip2.Focus();
			}
		}
		
		private void textBox21_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtNipOd.Focus();
			}
		}
		
		private void cbOdbiorca_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		
		private void cbDostawca_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		
		private void textBox22_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		private void txtNipOd_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}
		
		private void cbBank_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
			else
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Removes every non-digit and requires exactly 10 digits: "123-456-78-90" becomes
		/// "1234567890" and passes. The original text, not the stripped one, is passed to the
		/// check.
		/// </summary>
		private void btSprawdzPodatnika_Click(Object sender, EventArgs e)
		{
			if (txtNip.Text != "")
			{
				Regex Liczby = new Regex("[^0-9]");
				if (Liczby.Replace(txtNip.Text, "").Length == 10)
				{
					cSprawdzaniePodatnika sp = new cSprawdzaniePodatnika();
					sp.Sprawdz(txtNip.Text);
				}
				else
				{
					cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawny format NIP.");
				}
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP");
			}
		}

		private void txtNrDowodu_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// Runs the account check only when there is a NIP or REGON and an account number.
		/// Otherwise the warning names the missing part, NIP/REGON first.
		/// </summary>
		private void btBialaLista_Click(System.Object sender, System.EventArgs e)
		{
			
			if (!string.IsNullOrEmpty(txtNip.Text) || !string.IsNullOrEmpty(txtRegon.Text))
			{
				if (!string.IsNullOrEmpty(txtNrKonta.Text))
				{
					//Wyślij zapytanie
					cSprawdzanieBialalista request = new cSprawdzanieBialalista();
					request.Sprawdz(txtNip.Text, txtRegon.Text, txtNrKonta.Text, ID);
					return;
				}
			}
			if (string.IsNullOrEmpty(txtNip.Text) && string.IsNullOrEmpty(txtRegon.Text))
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP lub Regon");
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź nr konta bankowego");
			}
		}

        private void cbTP_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				btZapisz.Focus();
			}
        }

        /// <summary>
        /// Like the payment-term combo, typing is blocked and only Enter (to Tab) is acted on.
        /// </summary>
        private void cbCennik_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Blocking Delete here and in the two handlers below keeps the key from reaching these
		/// combos.
		/// </summary>
		private void cbCennik_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				e.Handled = true;
			}
		}

		private void cbNrBanku_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				e.Handled = true;
			}
		}

		private void cbTermin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				e.Handled = true;
			}
		}

		private void txtNrDomu_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtNrLokalu.Focus();
			}
		}

		private void txtNrLokalu_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtKodPoczt.Focus();
			}
		}

		private void txtNrDomuOd_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void txtNrLokaluOd_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		private void cbKraj_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				this.txtNip2.Focus();
			}
		}

		private void cbKrajOd_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// Prefills a new contractor from outside data and marks it as a supplier, not a recipient.
		/// adres2 is expected as "postal-code city" separated by spaces.
		/// </summary>
		internal void DodajNaPodstawie(string nazwa, string prefix, string nip, string adres, string adres2, string kraj, string tel, string email)
		{
			
			txtNazwa.Text = nazwa;
			txtNip.Text = nip;
			txtNip2.Text = prefix;
			txtUlica.Text = adres;
			txtTel.Text = tel;
			txtEmail.Text = email;
			string[] adreszlozony;

			if (kraj != "")
			{
				cSlownik Slownik = new cSlownik(cSlownikPola.TYP_KRAJ);
				// A country found by code gets selected by id. An unknown code, or an empty one,
				// selects the "państwo" placeholder at index 0.
				Slownik.CzyJestPoKodziITypie(kraj, 6);
				if (Slownik.id > 0)
				{
					int i = 0;
					for (i = 0; i <= cbKraj.Items.Count - 1; i++)
					{
						cbKraj.SelectedIndex = i;
						if (cbKraj.SelectedValue.ToString() == Slownik.id.ToString())
						{
							break;
						}
					}
				}
				else
				{
					cbKraj.SelectedIndex = 0;
				}
			}
			else
			{
				cbKraj.SelectedIndex = 0;
			}
            // "00-001 Warszawa" gives code "00-001" and city "Warszawa". Only the second token
            // becomes the city, so "00-001 Nowy Sącz" gives "Nowy". An empty adres2 splits to one
            // empty token and sets nothing.
            adreszlozony = adres2.Split(new[] { ' ' }, StringSplitOptions.None);
            if(!String.IsNullOrEmpty(adreszlozony[0])) txtKodPoczt.Text = adreszlozony[0];
            if(adreszlozony.Length > 1 && !String.IsNullOrEmpty(adreszlozony[1])) txtMiejscowosc.Text= adreszlozony[1];

            cbTyp_dostawca.Checked = true;
			cbTyp_odbiorca.Checked = false;

        }

		private void rbOsobaFizyczna_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		private void rbFirma_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}

		/// <summary>
		/// Unchecking as well as checking raises this, so choosing Firma also re-runs the layout.
		/// </summary>
		private void rbOsobaFizyczna_CheckedChanged(object sender, EventArgs e)
		{
			WidocznoscPolDlaOsobyWizycznej();
		}

		/// <summary>
		/// Person mode shows PESEL and ID-card number and hides NIP, its prefix, REGON and KRS;
		/// company mode does the reverse. Hidden fields keep their text and are still saved.
		/// </summary>
		private void WidocznoscPolDlaOsobyWizycznej()
		{
			if (rbOsobaFizyczna.Checked)
			{
				txtPesel.Visible = true;
				lblPesel.Visible = true;
				txtNrDowodu.Visible = true;
				lblNrDowodu.Visible = true;
				txtNip2.Visible = false;
				txtNip.Visible = false;
				lblNip.Visible = false;
				txtRegon.Visible = false;
				lblRegon.Visible = false;

				txtKrs.Visible = false;
				lblKrs.Visible = false;

				lblNazwa.Text = "Imię i nazwisko";

				txtNazwa.Placeholder = "Imie i nazwisko kontrahenta";

			}
			else
			{
				txtPesel.Visible = false;
				lblPesel.Visible = false;
				txtNrDowodu.Visible = false;
				lblNrDowodu.Visible = false;
				txtNip2.Visible = true;
				txtNip.Visible = true;
				lblNip.Visible = true;
				txtRegon.Visible = true;
				lblRegon.Visible = true;

				txtKrs.Visible = true;
				lblKrs.Visible = true;


				lblNazwa.Text = "Nazwa";

				txtNazwa.Placeholder = "Nazwa kontrahenta";
			}
		}

		private void txtGLNOd_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}

		}

		/// <summary>
		/// Enter on the last field of the recipient tab moves to the payment-term combo on the
		/// "Inne" tab, which is tab index 2.
		/// </summary>
		private void chbJST_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				tabKontrahent.Focus();
				tabKontrahent.SelectedIndex = 2;
				TabPage3.Focus();
				cbTermin.Focus();
			}
		}

		private void txtGLN_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				SendKeys.Send("{TAB}");
			}

		}

		/// <summary>
		/// Looks up the recipient by NIP or REGON only (KRS is passed as ""). On success it
		/// overwrites the recipient's name and address fields but leaves the main tab untouched.
		/// </summary>
		private void btGUSOd_Click(System.Object sender, System.EventArgs e)
		{
			if (txtNipOd.Text != "" || txtRegonOd.Text != "" )
			{
				Cursor.Current = Cursors.WaitCursor;
				cGUS ct = new cGUS(txtNipOd.Text, txtRegonOd.Text, "");
				ct.Wczytaj();
				if (ct.przepisz == 1)
				{
					Wynik adres = ct.DaneFirmy;
					if (adres.Nazwa != "")
					{
						txtOdbiorca.Text = cRozszerzenia.PrzytnijTekst(adres.Nazwa.Trim(), 255);
						
						txtUlicaOd.Text = adres.UlicaNazwa.Trim();
						txtNrDomuOd.Text = adres.NrDomu.Trim();
						txtNrLokaluOd.Text = adres.NrLokalu.Trim();
						txtKodPocztowyOd.Text = adres.KodPocztowy.Trim();
						txtMiejscowoscOd.Text = adres.Miejscowosc.Trim();
						txtNipOd.Text = adres.Nip.Trim();
						txtRegonOd.Text = adres.Regon.Trim();

						przepiszOpis();
					}
				}
				Cursor.Current = Cursors.Default;
			}
			else
			{
				Cursor.Current = Cursors.Default;
				cFunkcje.OknoWiadomosciOstrzezenie("Wprowadź NIP, REGON lub KRS aby pobrać dane z GUS.");
			}
		}
	}
}
