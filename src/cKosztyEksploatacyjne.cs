/*
 * Reads, deletes, inserts and updates rows of the paliwo table by id. Dodaj and Zapisz build
 * column/value pairs from the staged fields and pass them to mDanePodstawowe.mDB.ZapiszDoBazy.
 * Dodaj passes an empty condition and keeps the result in mId_insert, while Zapisz passes an id
 * condition. CzyJest loads the row into daneZBazy so the inherited getters can read it.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    class cKosztyEksploatacyjne : cKosztyEksploatacyjnePola
    {
     
        public bool CzyJest()
        {
            string zapytanieSql = null;
            bool czyJest = false;
            czyJest = false;
            // Filters only on the inherited _mId, not on a parameter, and adds no company
            // condition. The row stays loaded in daneZBazy, and a czyKoniec of false counts as
            // found.
            zapytanieSql = ("SELECT *  FROM " + "paliwo" + "  where "+cKosztyEksploatacyjneBaza.Pole_ID + "=" + this._mId.ToString());

            this.daneZBazy = new ZestawRekordowService(zapytanieSql);
            if (daneZBazy.czyKoniec()== false) { czyJest = true; }
            return czyJest;
        }        

        public bool Usun(int Id)
        {
            string zapytanieSql = null;
            zapytanieSql = (" delete from " + "paliwo" + "  where "+cKosztyEksploatacyjneBaza.Pole_ID+"=" + Id.ToString());
            mDanePodstawowe.mDB.querySql(zapytanieSql);
            // Returns true whatever querySql did, including when no row had that id.
            return true;
        }

        public void Dodaj()
        {
            // On MySql, mDanePodstawowe.Przecinek is replaced with "." in the price text, so with
            // a comma there 12,5 becomes 12.5. Dates on MySql use yyyy-MM-dd HH:mm:ss with a
            // two-digit hour, and other databases get plain ToString(). aktualizacja is stamped
            // with DateTime.Now.
            object[,] dane = { { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                               { Pole_OPIS, _opis },
                               { Pole_CENA, mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : this._cena.ToString() },
                               { Pole_NR_FAKT, this._nrFakt },
                               { Pole_DATA_ZAK, mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? this._dataZak.ToString("yyyy-MM-dd HH:mm:ss") : this._dataZak.ToString() },
                               { Pole_ID_SAM, this._idSam },
                               { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() }
                             };
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("paliwo", dane, "");
        }

        public void Zapisz(int Id)
        {


            // Uses the same pairs as Dodaj but without the company, so an update keeps the company
            // set at insert. aktualizacja is restamped with the current time.
            object[,] dane ={ { Pole_OPIS, this._opis },                              
                              { Pole_CENA, mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? _cena.ToString().Replace(mDanePodstawowe.Przecinek,".") : this._cena.ToString() },
                                  { Pole_NR_FAKT, this._nrFakt },
                                  { Pole_DATA_ZAK, mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? this._dataZak.ToString("yyyy-MM-dd HH:mm:ss") : this._dataZak.ToString() },
                                  { Pole_ID_SAM, this._idSam },
                                  { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() }
                               };
            string where = (" "+cKosztyEksploatacyjneBaza.Pole_ID+"="+Id.ToString());
            mDanePodstawowe.mDB.ZapiszDoBazy("paliwo", dane, where);

        }
    }    
}
