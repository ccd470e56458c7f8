/*
 * Declares the columns and index of the kilometry table and applies data migrations keyed on the
 * stored database version.
 */
namespace ZaldeVel {
	class cEwidencjaPrzebieguBaza : cEwidencjaPrzebieguPola {
		/// <summary>
		/// Equals the nine progres.Step calls made in StrukturaBazy.
		/// </summary>
		internal const int iloscPol = 9;

		internal static void StrukturaBazy(fProgresBar progres) {
			cCreateDB bazaDanych = new cCreateDB();
			// Each column gets a type and a length, with 0 for the non-varchar types. The index
			// ifir on fir is added after the last step and has no step of its own.
			bazaDanych.Kolumna("kilometry", Pole_FIRMA, cCreateDB.TypZnaku.calkowity, 0);
			progres.Step();
			bazaDanych.Kolumna("kilometry", Pole_IDSAM, cCreateDB.TypZnaku.calkowity, 0);
			progres.Step();

			bazaDanych.Kolumna("kilometry", Pole_DZIEN, cCreateDB.TypZnaku.data, 0);
			progres.Step();
			bazaDanych.Kolumna("kilometry", Pole_KM, cCreateDB.TypZnaku.waluta, 0);
			progres.Step();
			bazaDanych.Kolumna("kilometry", Pole_STANLICZNIKA, cCreateDB.TypZnaku.varchar, 50);
			progres.Step();
			bazaDanych.Kolumna("kilometry", Pole_TRASA, cCreateDB.TypZnaku.varchar, 255);
			progres.Step();
			bazaDanych.Kolumna("kilometry", Pole_CEL, cCreateDB.TypZnaku.varchar, 255);
			progres.Step();
			bazaDanych.Kolumna("kilometry", Pole_WARTOSC, cCreateDB.TypZnaku.waluta, 0);
			progres.Step();

			bazaDanych.Kolumna("kilometry", Pole_AKTUALIZACJA, cCreateDB.TypZnaku.czas, 0);
			progres.Step();
			bazaDanych.Indeks("kilometry", "ifir", Pole_FIRMA);
		}
		internal static void Aktualizacja(int aktualnaWersjaBazy) {
			// The migration runs only for versions below 5110: for example, 5100 runs it and 5110
			// skips it.
			if (aktualnaWersjaBazy < 5110) {
				Aktualizacja5110();
			}
		}
		private static void Aktualizacja5110() {
			cFirma _firma = new cFirma();
			try {
				// A failure to move to the first firm is swallowed, and the check below then
				// decides what happens.
				_firma.pierwszyRekord();
			}
			catch {
				// ignored
			}

			// When czyPoczatek reports false, every kilometry row whose fir is null or 0 is given
			// that firm's id.
			if (!_firma.czyPoczatek()) {
				object[,] _dane = new object[1, 2];
				_dane[0, 0] = Pole_FIRMA;
				_dane[0, 1] = _firma.id;
				const string _zapytanie = "fir is null or fir = 0 ";
				mDanePodstawowe.mDB.ZapiszDoBazy("kilometry", _dane, _zapytanie);
			}
		}
	}
}
