/*
 * Manages rows of the KSeF session table for the current company. Query methods load a filtered
 * result into the inherited daneZBazy, and write methods insert or update single rows through
 * mDanePodstawowe.mDB.ZapiszDoBazy. A row moves through the queries as the writes change it: Dodaj
 * inserts it open with status code 0, ZakmnijSesje marks it closed,
 * ZapiszStatusCodeiUpoReferenceNumber stores the processing outcome, and ZapiszUpo fills the UPO
 * column. Every query filters on mDanePodstawowe.IDFirmy, and the open-session lookups for one
 * user also filter on mDanePodstawowe.idUzytkownik. Text placed inside quoted SQL literals goes
 * through TekstDoSql first.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    class cKSeF : cKSeFPola 
    {
        
        /// <summary>
        /// Loads the open sessions of the current company and user, lowest id first. The closed
        /// flag is compared with Convert.ToInt32(false), which is 0, the same value Dodaj writes,
        /// so a freshly added session appears here. pierwszyRekord is called on the new result
        /// before any field is read.
        /// </summary>
        public void OdswiezNieZamkniete()
        {
            string zapytanieSql;
            zapytanieSql = $"select * from {cKSeFBaza.Nazwa_Tabela} " +
                           $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                           $" and {Pole_UZYTKOWNIK_ID}={mDanePodstawowe.idUzytkownik.ToString()} " +
                           $" and {Pole_ZAMKNIETY}={Convert.ToInt32(false)} " +
                           $" order by {cKSeFBaza.Pole_ID}";
            
            daneZBazy = new ZestawRekordowService(zapytanieSql);
            this.pierwszyRekord();
        }

        /// <summary>
        /// Uses the same filter as OdswiezNieZamkniete but without the user condition, so it loads
        /// the open sessions of every user of the company.
        /// </summary>
        public void OdswiezWszystkieNieZamkniete()
        {
            string zapytanieSql;
            zapytanieSql = $"select * from {cKSeFBaza.Nazwa_Tabela} " +
                           $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                           $" and {Pole_ZAMKNIETY}={Convert.ToInt32(false)} " +
                           $" order by {cKSeFBaza.Pole_ID}";
            
            daneZBazy = new ZestawRekordowService(zapytanieSql);
            this.pierwszyRekord();
        }

        /// <summary>
        /// Loads closed sessions (flag 1) whose status code is still below 200. A row closed by
        /// ZakmnijSesje keeps the 0 written by Dodaj, so it lands here until
        /// ZapiszStatusCodeiUpoReferenceNumber stores a code of 200 or more.
        /// </summary>
        public void OdswiezWszystkieZamknieteNiePrzetworzone()
        {
            string zapytanieSql;
            zapytanieSql = $"select * from {cKSeFBaza.Nazwa_Tabela} " +
                           $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                           $" and {Pole_ZAMKNIETY}={Convert.ToInt32(true)} " +
                           $" and {Pole_STATUS_CODE} < 200 " + 
                           $" order by {cKSeFBaza.Pole_ID}";
            
            daneZBazy = new ZestawRekordowService(zapytanieSql);
            this.pierwszyRekord();
        }

        /// <summary>
        /// Loads closed sessions with status 200, a non-empty UPO reference number and a null UPO
        /// column, which are the rows waiting for ZapiszUpo. ZapiszStatusCodeiUpoReferenceNumber
        /// stores a null reference number as '', so such a row never matches here.
        /// </summary>
        public void OdswiezWszystkieBezUpo()
        {
            string zapytanieSql;
            zapytanieSql = $"select * from {cKSeFBaza.Nazwa_Tabela} " +
                           $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                           $" and {Pole_ZAMKNIETY}={Convert.ToInt32(true)} " +
                           $" and {Pole_STATUS_CODE} = 200 " +
                           $" and {Pole_UPO_REFERENCE_NUMBER} <> '' "+
                           $" and {Pole_UPO} is null " +
                           $" order by {cKSeFBaza.Pole_ID}";

            daneZBazy = new ZestawRekordowService(zapytanieSql);
            this.pierwszyRekord();
        }


        /// <summary>
        /// An empty referenceNumber sets daneZBazy to null instead of running a query, so callers
        /// must test for null before reading. Unlike the Odswiez methods, this method does not call
        /// pierwszyRekord.
        /// </summary>
        public void CzyJestPoReferenceNumber(string referenceNumber)
        {
            string zapytanieSql = null;
            if (referenceNumber != "")
            {
                zapytanieSql = $"select * " +
                            $" from {cKSeFBaza.Nazwa_Tabela} " +
                            $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                            $" and {Pole_REFERENCE_NUMBER}='{TekstDoSql(referenceNumber)}'";

                daneZBazy = new ZestawRekordowService(zapytanieSql);
            }
            else
            {
                daneZBazy = null;
            }

        }
        /// <summary>
        /// Only positive ids are queried, and 0 or a negative id leaves daneZBazy null. The id is
        /// combined with the company filter, so an id that belongs to another company gives an
        /// empty result.
        /// </summary>
        public void CzyJestId(int id)
        {
            string zapytanieSql = null;
            if (id > 0)
            {
                zapytanieSql = $"select * " +
                           $" from {cKSeFBaza.Nazwa_Tabela} " +
                           $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                           $" and {cKSeFBaza.Pole_ID}={id}";

                daneZBazy = new ZestawRekordowService(zapytanieSql);
            }
            else
            {
                daneZBazy = null;
            }

        }
        /// <summary>
        /// Returns true when at least one open session of the current company and user has this
        /// token in the TOKEN_SESJA_old column. A result whose czyKoniec is false counts as found.
        /// The loaded rows stay in daneZBazy afterwards.
        /// </summary>
        public bool CzyJestSesja(string tokenSesja)
        {
            string zapytanieSql;
            bool czyJest = false;

            zapytanieSql = $"select * from {cKSeFBaza.Nazwa_Tabela} " +
                           $" where {Pole_FIRMA}={mDanePodstawowe.IDFirmy.ToString()} " +
                           $" and {Pole_UZYTKOWNIK_ID}={mDanePodstawowe.idUzytkownik.ToString()} " +
                           $" and {Pole_ZAMKNIETY}={Convert.ToInt32(false)} " +
                           $" and {Pole_TOKEN_SESJA_old}='{TekstDoSql(tokenSesja)}'" +
                           $" order by {cKSeFBaza.Pole_ID};";

            daneZBazy = new ZestawRekordowService(zapytanieSql);
            if (daneZBazy.czyKoniec() == false) { czyJest = true; }
            return czyJest;

        }

        /// <summary>
        /// Prepares text for a quoted SQL literal. On MySql backslashes are doubled first, and then
        /// every single quote is doubled. For example, it's becomes it''s, and on MySql a\b becomes
        /// a\\b. A null input returns null.
        /// </summary>
        private static string TekstDoSql(string tekst)
        {
            if (tekst == null) { return null; }
            if (mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql) { tekst = tekst.Replace("\\", "\\\\"); }
            return tekst.Replace("'", "''");
        }

        
        //dodawanie nowej sesji ksef
        public void Dodaj()
        {
            // Builds the column/value pairs for a new row, with the closed flag and status code
            // both 0 so the row is picked up by OdswiezNieZamkniete. On MySql the dates are
            // formatted as yyyy-MM-dd H:mm:ss with an unpadded hour, so hour 9 gives 9:05:00.
            // Other databases get DateTime.ToString() in the current culture.
            object[,] dane = { { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                            { Pole_UZYTKOWNIK_ID, mDanePodstawowe.idUzytkownik.ToString() },
                            { Pole_TOKEN_SESJA_old, _tokenSesja_old },
                            { Pole_REFERENCE_NUMBER, _referenceNumber },
                            { Pole_DATA_OTWARCIA,  mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? _dataOtwarcia.ToString("yyyy-MM-dd H:mm:ss") : _dataOtwarcia.ToString()},
                            { Pole_DATA_WAZNOSCI,  mDanePodstawowe.MySql == Enumeratory.RodzajeBaz.MySql ? _dataWaznosci.ToString("yyyy-MM-dd H:mm:ss") : _dataWaznosci.ToString() },
                            { Pole_ZAMKNIETY, Convert.ToInt32(false) },
                            { Pole_STATUS_CODE, 0 }
                             };
            // Passes an empty condition, as each add method in these files does, and keeps the
            // returned value in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy(cKSeFBaza.Nazwa_Tabela, dane, "");

        }


        /// <summary>
        /// Sets only the closed flag to 1 on the row with this id. Ids below 1 return without
        /// writing. Because the method is static, it uses no staged instance fields.
        /// </summary>
        public static void ZakmnijSesje(int Id)
        {
            if(Id < 1) { return; }

            object[,] dane = { { Pole_ZAMKNIETY, Convert.ToInt32(true) } };
            string where = $" {cKSeFBaza.Pole_ID}={Id}";
            mDanePodstawowe.mDB.ZapiszDoBazy(cKSeFBaza.Nazwa_Tabela, dane, where);
        }

      

        /// <summary>
        /// Writes the staged status code, description and UPO reference number. A null text is
        /// stored as "", so the &lt;&gt; '' test in OdswiezWszystkieBezUpo sees an empty value. Ids
        /// below 1 write nothing.
        /// </summary>
        internal void ZapiszStatusCodeiUpoReferenceNumber(int Id)
        {
            if (Id < 1) { return; }

            object[,] dane = { 
                              { Pole_STATUS_CODE, _statusCode },
                              { Pole_STATUS_DESCRIPTION,_statusDescription??"" },
                              { Pole_UPO_REFERENCE_NUMBER, _upoReferenceNumber??"" }
                            };
            string where = $" {cKSeFBaza.Pole_ID}={Id}";
            mDanePodstawowe.mDB.ZapiszDoBazy(cKSeFBaza.Nazwa_Tabela, dane, where);
        }

        /// <summary>
        /// Writes the staged _upo to the row with this id. Once that column is non-null, the row
        /// drops out of OdswiezWszystkieBezUpo. Ids below 1 write nothing.
        /// </summary>
        internal void ZapiszUpo(int Id)
        {
            if (Id < 1) { return; }

            object[,] dane = { { Pole_UPO, _upo } 
                            };
            string where = $" {cKSeFBaza.Pole_ID}={Id}";
            mDanePodstawowe.mDB.ZapiszDoBazy(cKSeFBaza.Nazwa_Tabela, dane, where);
        }



    }
}
