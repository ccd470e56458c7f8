/*
 * Reads, deletes and writes rows of the kilometry table. CzyJest loads the row with id _mId into
 * daneZBazy, which the inherited getters then read. Dodaj and Zapisz send the values staged by the
 * inherited setters to mDanePodstawowe.mDB.ZapiszDoBazy as column/value pairs.
 */
using System;

namespace ZaldeVel {
	class cEwidencjaPrzebiegu : cEwidencjaPrzebieguPola {
		public bool CzyJest() {
			string zapytanie = null;
			bool wynik = false;
			wynik = false;
			// Replaces daneZBazy, so the inherited getters afterwards read this query's result;
			// the method returns true when czyKoniec reports that the result is not at its end.
			zapytanie = "SELECT *  FROM kilometry  where id=" + _mId + ";";
			daneZBazy = new ZestawRekordowService(zapytanie);
			if (!(daneZBazy.czyKoniec())) {
				wynik = true;
			}
			return wynik;
		}

		public bool Usun(int Id) {
			string zapytanie = null;
			zapytanie = " delete from kilometry  where id=" + Id;
			mDanePodstawowe.mDB.querySql(zapytanie);
			// Returns true whatever querySql did.
			return true;
		}

		public void Dodaj() {
			// Slot 0 of each row holds a column name and slot 1 its value. Two things set this
			// call apart from Zapisz: it passes an empty condition, and it keeps the returned
			// value in mId_insert.
			object[,] dane = new object[9, 2];
			dane[0, 0] = Pole_FIRMA;
			dane[0, 1] = mDanePodstawowe.IDFirmy;
			dane[1, 0] = Pole_TRASA;
			dane[1, 1] = _trasa;
			dane[2, 0] = Pole_WARTOSC;
			// When MySql is 1, Przecinek is replaced by a dot, so with Przecinek "," a value
			// printed as 12,5 is sent as 12.5; dates are sent as yyyy-MM-dd.
			dane[2, 1] = (mDanePodstawowe.MySql == 1 ? (object)(_wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".")) : (object)(_wartosc.ToString()));
			dane[3, 0] = Pole_CEL;
			dane[3, 1] = _cel;
			dane[4, 0] = Pole_DZIEN;
			dane[4, 1] = (mDanePodstawowe.MySql == 1 ? (object)(_dzien.ToString("yyyy-MM-dd")) : (object)(_dzien.ToString()));
			dane[5, 0] = Pole_KM;
			dane[5, 1] = (mDanePodstawowe.MySql == 1 ? (object)(_km.ToString().Replace(mDanePodstawowe.Przecinek, ".")) : (object)(_km.ToString()));
			dane[6, 0] = Pole_STANLICZNIKA;
			dane[6, 1] = _stanLicznika;
			dane[7, 0] = Pole_IDSAM;
			dane[7, 1] = _idSam;
			dane[8, 0] = Pole_AKTUALIZACJA;
			dane[8, 1] = (mDanePodstawowe.MySql == 1 ? (object)(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) : (object)(DateTime.Now.ToString()));
			mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("kilometry", dane, "");
		}

		public void Zapisz(int Id) {
			// Holds the same pairs as Dodaj except fir, so the firm column is not sent on save;
			// the condition id=Id picks the row.
			object[,] dane = new object[8, 2];
			dane[0, 0] = Pole_TRASA;
			dane[0, 1] = _trasa;
			dane[1, 0] = Pole_WARTOSC;
			dane[1, 1] = (mDanePodstawowe.MySql == 1 ? (object)(_wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".")) : (object)(_wartosc.ToString()));
			dane[2, 0] = Pole_CEL;
			dane[2, 1] = _cel;
			dane[3, 0] = Pole_DZIEN;
			dane[3, 1] = (mDanePodstawowe.MySql == 1 ? (object)(_dzien.ToString("yyyy-MM-dd")) : (object)(_dzien.ToString()));
			dane[4, 0] = Pole_KM;
			dane[4, 1] = (mDanePodstawowe.MySql == 1 ? (object)(_km.ToString().Replace(mDanePodstawowe.Przecinek, ".")) : (object)(_km.ToString()));
			dane[5, 0] = Pole_STANLICZNIKA;
			dane[5, 1] = _stanLicznika;
			dane[6, 0] = Pole_IDSAM;
			dane[6, 1] = _idSam;
			dane[7, 0] = Pole_AKTUALIZACJA;
			dane[7, 1] = (mDanePodstawowe.MySql == 1 ? (object)(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) : (object)(DateTime.Now.ToString()));
			string zapytanie = " id=" + Id;
			mDanePodstawowe.mDB.ZapiszDoBazy("kilometry", dane, zapytanie);
		}
	}
}
