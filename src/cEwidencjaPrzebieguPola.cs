/*
 * Names the columns of the kilometry table and exposes them as properties. The getters read from
 * the current record set daneZBazy, but the setters write to protected staging fields that Dodaj
 * and Zapisz send. A value assigned through a setter is therefore not what the getter returns
 * until it has been saved and read back.
 */
using System;

namespace ZaldeVel {
	internal class cEwidencjaPrzebieguPola : cDane {
		internal const string Pole_FIRMA = "fir";
		internal const string Pole_IDSAM = "idsam";
		internal const string Pole_DZIEN = "dzien";
		internal const string Pole_KM = "km";
		internal const string Pole_STANLICZNIKA = "stanlicznika";
		internal const string Pole_TRASA = "trasa";
		internal const string Pole_CEL = "cel";
		internal const string Pole_WARTOSC = "wartosc";
		internal const string Pole_AKTUALIZACJA = "aktualizacja";

		/// <summary>
		/// Staging fields. The text ones hold the value after cFunkcje.KonwersjaDoSql has processed
		/// it.
		/// </summary>
		protected string _trasa;
		protected string _cel;
		protected decimal _wartosc;
		protected DateTime _dzien;
		protected decimal _km;
		protected string _stanLicznika;
		protected int _idSam;

		public string Trasa {
			get {
				return daneZBazy.wartoscTekstowa(Pole_TRASA);
			}
			set {
				_trasa = cFunkcje.KonwersjaDoSql(value);
			}
		}

		/// <summary>
		/// Read-only: Dodaj and Zapisz fill this column with the time of the call.
		/// </summary>
		public DateTime aktualizacja {
			get {
				return daneZBazy.wartoscData(Pole_AKTUALIZACJA);
			}
		}

		public string cel {
			get {
				return daneZBazy.wartoscTekstowa(Pole_CEL);
			}
			set {
				_cel = cFunkcje.KonwersjaDoSql(value);
			}
		}

		public DateTime dzien {
			get {
				return daneZBazy.wartoscData(Pole_DZIEN);
			}
			set {
				_dzien = value;
			}
		}

		public int idSam {
			get {
				return daneZBazy.wartoscCalkowita(Pole_IDSAM);
			}
			set {
				_idSam = value;
			}
		}

		public decimal km {
			get {
				return daneZBazy.wartoscDziesietna(Pole_KM);
			}
			set {
				_km = value;
			}
		}

		public string stanLicznika {
			get {
				return daneZBazy.wartoscTekstowa(Pole_STANLICZNIKA);
			}
			set {
				_stanLicznika = cFunkcje.KonwersjaDoSql(value);
			}
		}

		public decimal wartosc {
			get {
				return daneZBazy.wartoscDziesietna(Pole_WARTOSC);
			}
			set {
				_wartosc = value;
			}
		}
	}
}
