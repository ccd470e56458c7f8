/*
 * Names the columns of a position record and exposes each one as a property. Getters read the
 * current record set daneZBazy, while setters store into protected staging fields for the code
 * that saves them. Text setters first pass the value through cFunkcje.KonwersjaDoSql, and most
 * then pass it to cRozszerzenia.PrzytnijTekst with a fixed limit, so each limit applies to the
 * converted text. Two kinds of getter reshape their value: nazwa chooses between two columns, and
 * the quantity getters round to six decimals.
 */
using System;

namespace ZaldeVel {
	internal class cPozycjaPola : cDane {
		/// <summary>
		/// Column names as stored; fir and aktualizacja match the strings used by
		/// cEwidencjaPrzebieguPola.
		/// </summary>
		internal const string Pole_FIRMA = "fir";
		internal const string Pole_NAZWA = "nazwa";
		internal const string Pole_INDEKS = "indeks";
		internal const string Pole_FZ = "fz";
		internal const string Pole_IDTOW = "idtow";
		internal const string Pole_NRDOK = "nrdok";
		internal const string Pole_ILOSC = "ilosc";
		internal const string Pole_ILOSC_OLD = "ilosc_old";
		internal const string Pole_PKWIU = "pkwiu";
		internal const string Pole_VATW = "vatw";
		internal const string Pole_VAT = "vat";
		internal const string Pole_JM = "jm";
		internal const string Pole_NRSERYJNY = "nrseryjny";
		internal const string Pole_EAN = "ean";
		internal const string Pole_GW = "gw";
		internal const string Pole_CENA = "cena";
		internal const string Pole_CENAB = "cenab";
		internal const string Pole_CENA_ZAKUP = "cena_zakup";
		internal const string Pole_CENAB_ZAKUP = "cenab_zakup";
		internal const string Pole_CENA_WALUTA = "cena_waluta";
		internal const string Pole_CENAB_WALUTA = "cenab_waluta";
		internal const string Pole_RABAT = "rabat";
		internal const string Pole_NETTO = "netto";
		internal const string Pole_BRUTTO = "brutto";
		internal const string Pole_NETTO_ZAKUP = "netto_zakup";
		internal const string Pole_BRUTTO_ZAKUP = "brutto_zakup";
		internal const string Pole_NETTO_WALUTA = "netto_waluta";
		internal const string Pole_BRUTTO_WALUTA = "brutto_waluta";
		internal const string Pole_KOREKTA = "korekta";
		internal const string Pole_NAZWA_DLUGA = "nazwa_dluga";
		internal const string Pole_STATUS = "status";
		internal const string Pole_AKTUALIZACJA = "aktualizacja";
		internal const string Pole_KOSZTOWY = "kosztowy";
		internal const string Pole_POLOWAVAT = "polowavat";
		internal const string Pole_ZAKUPOWY = "zakupowy";
		internal const string Pole_GTU = "gtu";

		/// <summary>
		/// Staging fields written only by the setters below; no getter reads them.
		/// _vatStawkaWartosc pairs with the column vatw and _vatStawka with the column vat.
		/// </summary>
		protected string _indeks;
		protected string _ean;
		protected string _jm;
		protected decimal _vatStawkaWartosc;
		protected string _vatStawka;
		protected decimal _cena;
		protected decimal _cenaBrutto;
		protected decimal _cena_zakup;
		protected decimal _cenaBrutto_zakup;
		protected decimal _cena_waluta;
		protected decimal _cenaBrutto_waluta;
		protected string _pkwiu;
		protected int _idTow;
		protected int _nrDok;
		protected decimal _ilosc;
		protected decimal _ilosc_old;
		protected decimal _rabat;
		protected decimal _netto;
		protected decimal _brutto;
		protected decimal _netto_zakup;
		protected decimal _brutto_zakup;
		protected decimal _netto_waluta;
		protected decimal _brutto_waluta;
		protected string _nazwa_dluga;
		protected int _korekta;
		protected string _nrSeryjny;
		protected string _gw;
		protected int _status;
		protected bool _kosztowy;
		protected bool _polowaVat;
		protected bool _zakupowy;
		protected int _gtu;
		protected int _fz;

		public string nazwa {
			get {
				// Returns whichever of nazwa and nazwa_dluga is longer, and nazwa wins a tie. For
				// example, a 255-character nazwa and a 300-character nazwa_dluga return
				// nazwa_dluga.
				string _nazwa = daneZBazy.wartoscTekstowa(Pole_NAZWA);
				string _nazwa_dluga = daneZBazy.wartoscTekstowa(Pole_NAZWA_DLUGA);

				if (_nazwa.Length < _nazwa_dluga.Length) {
					return _nazwa_dluga;
				}
				return _nazwa;
			}
			set {
				// The short copy gets a limit of 255, while the long copy keeps the full converted
				// text.
				_nazwa = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
				_nazwa_dluga = cFunkcje.KonwersjaDoSql(value);
				// Resets the staged status to 0, so a status assigned before nazwa is overwritten;
				// assign status after nazwa to keep it.
				_status = 0;
			}
		}

		public DateTime aktualizacja {
			get {
				return daneZBazy.wartoscData(Pole_AKTUALIZACJA);
			}
		}

		public int korekta {
			get {
				return daneZBazy.wartoscCalkowita(Pole_KOREKTA);
			}
			set {
				_korekta = value;
			}
		}

		public int status {
			get {
				// The nazwa setter also resets the staged value to 0.
				return daneZBazy.wartoscCalkowita(Pole_STATUS);
			}
			set {
				_status = value;
			}
		}

		public int fz {
			get {
				return daneZBazy.wartoscCalkowita(Pole_FZ);
			}
			set {
				_fz = value;
			}
		}

		/// <summary>
		/// netto and brutto, along with their _zakup and _waluta variants, each map to their own
		/// column, with no conversion between them.
		/// </summary>
		public decimal netto {
			get {
				return daneZBazy.wartoscDziesietna(Pole_NETTO);
			}
			set {
				_netto = value;
			}
		}

		public decimal brutto {
			get {
				return daneZBazy.wartoscDziesietna(Pole_BRUTTO);
			}
			set {
				_brutto = value;
			}
		}

		public decimal netto_zakup {
			get {
				return daneZBazy.wartoscDziesietna(Pole_NETTO_ZAKUP);
			}
			set {
				_netto_zakup = value;
			}
		}

		public decimal brutto_zakup {
			get {
				return daneZBazy.wartoscDziesietna(Pole_BRUTTO_ZAKUP);
			}
			set {
				_brutto_zakup = value;
			}
		}

		public decimal netto_waluta {
			get {
				return daneZBazy.wartoscDziesietna(Pole_NETTO_WALUTA);
			}
			set {
				_netto_waluta = value;
			}
		}

		public decimal brutto_waluta {
			get {
				return daneZBazy.wartoscDziesietna(Pole_BRUTTO_WALUTA);
			}
			set {
				_brutto_waluta = value;
			}
		}

		public decimal rabat {
			get {
				return daneZBazy.wartoscDziesietna(Pole_RABAT);
			}
			set {
				_rabat = value;
			}
		}

		public decimal ilosc {
			get {
				// Formats the value with six decimals and parses it back under the same culture,
				// which rounds it to six places. For example, 1.2345678 becomes 1.234568, and 2.5
				// comes back as 2.500000.
				return Convert.ToDecimal(daneZBazy.wartoscDziesietna(Pole_ILOSC).ToString("0.000000"));
			}
			set {
				_ilosc = value;
			}
		}

		public decimal ilosc_old {
			get {
				// Applies the same six-decimal rounding as ilosc to the ilosc_old column.
				return Convert.ToDecimal(daneZBazy.wartoscDziesietna(Pole_ILOSC_OLD).ToString("0.000000"));
			}
			set {
				_ilosc_old = value;
			}
		}

		public int nrDok {
			get {
				return daneZBazy.wartoscCalkowita(Pole_NRDOK);
			}
			set {
				_nrDok = value;
			}
		}

		public string gw {
			get {
				return daneZBazy.wartoscTekstowa(Pole_GW);
			}
			set {
				// The converted text gets a limit of 10.
				_gw = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 10);
			}
		}

		public int idTow {
			get {
				return daneZBazy.wartoscCalkowita(Pole_IDTOW);
			}
			set {
				_idTow = value;
			}
		}

		public decimal vatStawkaWartosc {
			get {
				// Decimal reading of the column vatw, which is stored apart from the text column
				// vat read by vatStawka.
				return daneZBazy.wartoscDziesietna(Pole_VATW);
			}
			set {
				_vatStawkaWartosc = value;
			}
		}

		public string vatStawka {
			get {
				return daneZBazy.wartoscTekstowa(Pole_VAT);
			}
			set {
				// The converted text gets a limit of 30.
				_vatStawka = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 30);
			}
		}

		public string nrSeryjny {
			get {
				return daneZBazy.wartoscTekstowa(Pole_NRSERYJNY);
			}
			set {
				// The converted text gets a limit of 50.
				_nrSeryjny = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
			}
		}

		public string indeks {
			get {
				return daneZBazy.wartoscTekstowa(Pole_INDEKS);
			}
			set {
				// The converted text gets a limit of 30.
				_indeks = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 30);
			}
		}

		public string ean {
			get {
				return daneZBazy.wartoscTekstowa(Pole_EAN);
			}
			set {
				// The converted text gets a limit of 50.
				_ean = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 50);
			}
		}

		public string pkwiu {
			get {
				return daneZBazy.wartoscTekstowa(Pole_PKWIU);
			}
			set {
				// The converted text gets a limit of 30.
				_pkwiu = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 30);
			}
		}

		/// <summary>
		/// cena reads the column cena and cenaBrutto reads cenab; the _zakup and _waluta pairs
		/// follow the same split.
		/// </summary>
		public decimal cena {
			get {
				return daneZBazy.wartoscDziesietna(Pole_CENA);
			}
			set {
				_cena = value;
			}
		}

		public decimal cenaBrutto {
			get {
				return daneZBazy.wartoscDziesietna(Pole_CENAB);
			}
			set {
				_cenaBrutto = value;
			}
		}

		public decimal cena_zakup {
			get {
				return daneZBazy.wartoscDziesietna(Pole_CENA_ZAKUP);
			}
			set {
				_cena_zakup = value;
			}
		}

		public decimal cenaBrutto_zakup {
			get {
				return daneZBazy.wartoscDziesietna(Pole_CENAB_ZAKUP);
			}
			set {
				_cenaBrutto_zakup = value;
			}
		}

		public decimal cena_waluta {
			get {
				return daneZBazy.wartoscDziesietna(Pole_CENA_WALUTA);
			}
			set {
				_cena_waluta = value;
			}
		}

		public decimal cenaBrutto_waluta {
			get {
				return daneZBazy.wartoscDziesietna(Pole_CENAB_WALUTA);
			}
			set {
				_cenaBrutto_waluta = value;
			}
		}

		public string jm {
			get {
				return daneZBazy.wartoscTekstowa(Pole_JM);
			}
			set {
				// The converted text gets a limit of 15.
				_jm = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 15);
			}
		}

		public bool kosztowy {
			get {
				// The three flags below read through wartoscLogiczna and stage plain bool values.
				return daneZBazy.wartoscLogiczna(Pole_KOSZTOWY);
			}
			set {
				_kosztowy = value;
			}
		}

		public bool polowaVat {
			get {
				return daneZBazy.wartoscLogiczna(Pole_POLOWAVAT);
			}
			set {
				_polowaVat = value;
			}
		}

		public bool zakupowy {
			get {
				return daneZBazy.wartoscLogiczna(Pole_ZAKUPOWY);
			}
			set {
				_zakupowy = value;
			}
		}

		public int gtu {
			get {
				// Read through wartoscCalkowita like the other integer columns; no range is
				// enforced on the staged value.
				return daneZBazy.wartoscCalkowita(Pole_GTU);
			}
			set {
				_gtu = value;
			}
		}
	}
}
