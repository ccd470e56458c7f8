/*
 * Manages rows of the slownik table grouped by subtyp. Four lookup methods each replace daneZBazy
 * with a query result for the getters to read: by subtype, by name, by id, and by code. Dodaj and
 * Zapisz allow at most one default per subtype. Before writing a row whose _domyslny is positive,
 * they reset domyslny to 0 for every row of that subtype, then write the row with its own flag.
 * Both return early on an empty name, before any flag is cleared.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    internal class cSlownik : cSlownikPola
    {
        internal cSlownik() { }

        /// <summary>
        /// The subtype given here is what Odswiez, CzyJestPoTypie and the default reset filter on.
        /// </summary>
        internal cSlownik(int typ)
        {
            subTyp = typ;
        }


        public void Odswiez()
        {
            string strSql = null;
            // The default row comes first, then rows in name order. For example, rows (C,0),
            // (A,0), (B,1) are read as B, A, C.
            strSql = "select * from slownik  where subtyp=" + _subTyp.ToString() + "  order by domyslny desc, nazwa";

            daneZBazy = new ZestawRekordowService(strSql);
        }

        public int CzyJestPoTypie()
        {
            string strSql = null;

            strSql = "select * from slownik  where nazwa='" + _nazwa + "'  and subtyp=" + _subTyp.ToString();

            daneZBazy = new ZestawRekordowService(strSql);
            if (daneZBazy.czyKoniec())
            {
                // Returns 0 when no row matches; otherwise it returns the id of the first row
                // found.
                return 0;
            }
            return daneZBazy.wartoscCalkowita("id");
        }

        public void CzyJestPoId(int id)
        {
            string strSql = null;
            strSql = "select * from slownik  where id=" + id.ToString();

            daneZBazy = new ZestawRekordowService(strSql);
        }

        public void CzyJestPoKodziITypie(string kod, int mSubTyp)
        {
            string strSql = null;
            // A null code is treated as an empty string before escaping.
            strSql = "select * from slownik  where kod='" + cFunkcje.KonwersjaDoSql(kod ?? string.Empty) + "'  and subtyp=" + mSubTyp.ToString();

            daneZBazy = new ZestawRekordowService(strSql);
        }


        public void Usun(int Id)
        {
            UsunZTabeli(Id, "slownik");
        }

        public void Dodaj()
        {
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            // Example: subtype 3 has row X with domyslny 1. Adding Y with _domyslny 1 first sets X
            // to 0, then inserts Y as 1. The reset covers the whole subtype, regardless of
            // company.
            if (_domyslny > 0)
            {
                object[,] dane = new object[,] { { cSlownikPola.Pole_DOMYSLNY, 0 } };
                string wh = "subtyp = " + _subTyp.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("slownik", dane, wh);
            }


            // The company id is written only on insert; the new id is kept in mId_insert.
            object[,] dane1 = new object[,] { { cSlownikPola.Pole_FIRMA, mDanePodstawowe.IDFirmy }, { cSlownikPola.Pole_NAZWA, _nazwa }, { cSlownikPola.Pole_SUBTYP, _subTyp }, { cSlownikPola.Pole_KRAJUE, _krajUE }, { cSlownikPola.Pole_KOD, _kod }, { cSlownikPola.Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString() }, { cSlownikPola.Pole_KASA, _kasa }, { cSlownikPola.Pole_CZYUSUNAC, _czyUsunac }, { cSlownikPola.Pole_DOMYSLNY, _domyslny }  };  // dodawanie do bazy
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("slownik", dane1, "");

        }

        public void Zapisz(int Id)
        {
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            // If row Id was already the default, the reset clears it and the update below sets it
            // again.
            if (_domyslny > 0)
            {
                object[,] dane = new object[,] { { cSlownikPola.Pole_DOMYSLNY, 0 } };
                string wh = "subtyp = " + _subTyp.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("slownik", dane, wh);
            }

            // No fir is written, so the row keeps its company. The decimal is formatted as in
            // Dodaj.
            object[,] dane1 = new object[,] { { cSlownikPola.Pole_NAZWA, _nazwa }, { cSlownikPola.Pole_KOD, _kod }, { cSlownikPola.Pole_SUBTYP, _subTyp }, { cSlownikPola.Pole_KRAJUE, _krajUE }, { cSlownikPola.Pole_WARTOSC, mDanePodstawowe.MySql == 1 ? _wartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wartosc.ToString() }, { cSlownikPola.Pole_KASA, _kasa }, { cSlownikPola.Pole_DOMYSLNY, _domyslny }, { cSlownikPola.Pole_CZYUSUNAC, _czyUsunac } };
            string wh1 = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("slownik", dane1, wh1);
        }
    }
}
