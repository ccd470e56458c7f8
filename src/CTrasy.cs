/*
 * Manages route rows in the "trasy" table. Odswiez and CzyJestPoId load rows into daneZBazy, and
 * Usun deletes by id. Dodaj and Zapisz write the _opis, _km and _cel values staged through the
 * cTrasyPola properties and stamp aktualizacja with the current time.
 */
using System;

namespace ZaldeVel
{
	class cTrasy : cTrasyPola
	{
		public void Odswiez()
		{
			string strSQL = null;
			
			strSQL = "SELECT * FROM trasy " +
			         " order by opis;";

            daneZBazy = new ZestawRekordowService(strSQL);
	}

		public bool CzyJestPoId()
		{
			string strSQL = null;
			bool tak;
			tak = false;
			
			// Uses the inherited _mId, which has to be set before the call. Returns true when at
			// least one row matches and leaves that row loaded.
			strSQL = "SELECT * FROM trasy " +
			         " where id=" + _mId + ";";
			 daneZBazy = new ZestawRekordowService(strSQL);
			 if (!daneZBazy.czyKoniec())
			{
				tak = true;
			}
			
			return tak;
		}

		public bool Usun(int Id)
		{
			string strSQL = null;
			strSQL = " delete from trasy " +
			         " where id=" + Id;

            mDanePodstawowe.mDB.querySql(strSQL);

			// Returns true whatever the delete did.
			return true;
		}

		public void Dodaj()
		{
            object[,] doZapisu = new object[,] 
            { { Pole_FIRMA, mDanePodstawowe.IDFirmy },
            { Pole_OPIS, _opis }, 
            { Pole_KM, null }, 
            {null, null },
            { null, null }};

           doZapisu[2, 1]
                = mDanePodstawowe.MySql == 1 ? _km.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _km.ToString();

                doZapisu[3, 0] = Pole_CEL;
                doZapisu[3, 1] = _cel;

                doZapisu[4, 0] = Pole_AKTUALIZACJA;
               doZapisu[4, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() ;

            // Passes an empty condition, unlike the id condition in Zapisz. The call's return
            // value is kept in mId_insert.
            mId_insert =    mDanePodstawowe.mDB.ZapiszDoBazy("trasy",doZapisu,"");
     
		}

		public void Zapisz(int Id)
		{
            object[,] doZapisu = new[,] 
            { { Pole_OPIS, _opis }, 
            { Pole_KM, null }, 
            {  Pole_CEL , null  }, 
            {  Pole_AKTUALIZACJA , null } 
            };

           doZapisu[1, 1] = mDanePodstawowe.MySql == 1 ? _km.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _km.ToString();

                doZapisu[2, 1] = _cel;

               doZapisu[3, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            string warunek= " id=" + Id;
        mDanePodstawowe.mDB.ZapiszDoBazy("trasy", doZapisu, warunek);
		}
	}
}
