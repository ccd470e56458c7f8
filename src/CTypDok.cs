/*
 * Loads and edits document types in the "typdok" table. The constructors pick one type by short
 * code or by id, or leave loading to Odswiez and OdswiezZWarunkiem. While mDanePodstawowe.PROPLUS
 * is 0, both refresh methods limit rows to rodzaj 0, 3 and 4. Dodaj and Zapisz write the staged
 * fields from cTypDokPola, and the numbering methods store the nr counter.
 */
using System;

namespace ZaldeVel
{
    class cTypDok : cTypDokPola
    {

        /// <summary>
        /// Loads the row whose skrot matches. Because the match uses LIKE, % and _ in the code act
        /// as wildcards. When nothing matches, the record set is left empty.
        /// </summary>
        internal cTypDok(string skrot)
        {
            nr = 0;
            _skrot = skrot;
            CzyJestPoSkrocie(skrot);
        }

        internal cTypDok(int idTyp)
        {
            nr = 0;
            CzyJestPoId(idTyp);
        }

        /// <summary>
        /// Loads nothing; the caller fills daneZBazy with Odswiez or OdswiezZWarunkiem.
        /// </summary>
        internal cTypDok()
        {
            nr = 0;
        }

        /// <summary>
        /// An empty sortowanie falls back to id, and a non-empty warunek gets a where prefix. With
        /// PROPLUS at 0, the warunek "nr &gt; 0" becomes " where nr &gt; 0 and  rodzaj in (0,3,4)".
        /// </summary>
        public void OdswiezZWarunkiem(string warunek, string sortowanie)
        {
            if (sortowanie == "")
            {
                sortowanie = " id";
            }

            if (warunek != "")
            {
                warunek = " where " + warunek;
            }

            if (mDanePodstawowe.PROPLUS == 0)
            {
                if (warunek == "")
                {
                    warunek += " where  rodzaj in (0,3,4)";
                }
                else
                {
                    warunek += " and  rodzaj in (0,3,4)";
                }
            }

            string strSql = "select * from typdok " + warunek + " order by " + sortowanie;

            daneZBazy = new ZestawRekordowService(strSql);
            pierwszyRekord();
        }

        public void Odswiez()
        {
            string strSql;
            string strWplyw = null;

            if (mDanePodstawowe.PROPLUS == 0)
            {
                strWplyw = " where rodzaj in (0,3,4)";
            }

            strSql = "select * from typdok " + strWplyw + " order by id";

            daneZBazy = new ZestawRekordowService(strSql);
            pierwszyRekord();
            
        }

        private bool CzyJestPoId(int id)
        {
            string strSQL = null;
            bool tak;
            tak = false;

            strSQL = "select * from typdok " +
                     " where id=" + id;
            daneZBazy = new ZestawRekordowService(strSQL);
            if (!daneZBazy.czyKoniec())
            {
                tak = true;
            }

            return tak;
        }

        private bool CzyJestPoSkrocie(string skrot)
        {
            string strSQL = null;
            bool tak;
            tak = false;

            strSQL = "select * from typdok " +
                     " where skrot like '" + skrot?.Replace("'", "''") + "'";
            daneZBazy = new ZestawRekordowService(strSQL);
            if (!daneZBazy.czyKoniec())
            {
                tak = true;
            }

            return tak;
        }

        public void Usun(int Id)
        {
            UsunZTabeli(Id, "typdok");
        }

        public void Dodaj()
        {
            // A type without a name is not saved at all.
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // Unlike Zapisz, this also writes the firm from mDanePodstawowe.IDFirmy, plus the
            // skrot, rodzaj, typ_dok, register, finance and stan fields.
            object[,] doZapisu = new object[,] 
                            { { Pole_FIRMA, mDanePodstawowe.IDFirmy }, 
                                { Pole_NAZWA, _nazwa },
                                { Pole_FORMAT, _format },
                                { Pole_NR, _nr },
                                { Pole_SKROT, _skrot },
                                { Pole_RODZAJ, _rodzaj },
                                { Pole_TYP_DOK, _typ_dok },
                                 { Pole_REJESTR, _rejestr },
                                  { Pole_REJESTR_OSS, _rejestr_oss },
                                { Pole_FINANSE, _finanse },
                                 { Pole_MC, _mc },
                                  { Pole_POKAZKOD, _pokazKod },
                                  { Pole_POKAZEAN, _pokazEAN },
                                  { Pole_STAN, _stan },
                                  { Pole_OPIS, _opis }
                                };

            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", doZapisu, "");
        }

        /// <summary>
        /// Steps the counter back only when the removed number is the latest one. With nr 7,
        /// removing 7 saves 6, while removing 5 leaves 7. The update uses the loaded row's id.
        /// </summary>
        public void CofniecieNumeracjio1(int nrUsuniety)
        {
            if (nr == nrUsuniety)
            {
                _nr = nr - 1;
                KolejnyNumer(id);

            }
        }

        /// <summary>
        /// Writes the staged _nr to the row with the given id.
        /// </summary>
        public void KolejnyNumer(int id)
        {
            object[,] doZapisu = new object[,]  { { Pole_NR, _nr }  };
            string warunek = " id=" + id;
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", doZapisu, warunek);
        }

        public void Zapisz(int Id)
        {
            object[,] doZapisu = new object[,]  { { Pole_NAZWA, _nazwa }, 
                { Pole_FORMAT, _format }, 
                { Pole_NR, _nr }, 
                 { Pole_MC, _mc },
                   { Pole_POKAZKOD, _pokazKod },
                 { Pole_POKAZEAN, _pokazEAN },
                  { Pole_OPIS, _opis }
            };

            string warunek = " id=" + Id;
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", doZapisu, warunek);
        }

        /// <summary>
        /// Sets nr to 0 on every typdok row, once through raw SQL and once through ZapiszDoBazy
        /// with a condition that matches all rows.
        /// </summary>
        internal void WyzerownieNumercji()
        {
            mDanePodstawowe.mDB.querySql("update typdok set  nr= 0 ");

            object[,] doZapisu = { { Pole_NR, 0 } };
            string warunek = " 1=1";
            mDanePodstawowe.mDB.ZapiszDoBazy("typdok", doZapisu, warunek);
        }

    }

    
}
