/*
 * Looks up, inserts, updates and deletes rows of the siec table. CzyJest matches on nazwa, and
 * CzyJestKod matches on nazwa2. Each one replaces daneZBazy, so after a true result the getters
 * read the matched row. Dodaj builds the INSERT text by hand and runs it through querySql. Zapisz
 * uses ZapiszDoBazy with an id filter.
 */
using System.Linq;

namespace ZaldeVel
{
    internal class cSiec : cSiecPola
    {
        public bool CzyJest(string Kod)
        {
            string strSql = null;
            bool w = false;
            w = false;

            // The argument is escaped before it goes into the quoted literal; the result is true
            // when at least one row matches.
            strSql = "SELECT * FROM siec  where nazwa='" + cFunkcje.KonwersjaDoSql(Kod) + "' ;";
            daneZBazy = new ZestawRekordowService(strSql);
            if (!(daneZBazy.czyKoniec()))
            {
                w = true;
            }

            return w;

        }

        public bool CzyJestKod(string Kod)
        {
            string strSql = null;
            bool w = false;
            w = false;

            // Same test against nazwa2.
            strSql = "SELECT * FROM siec  where nazwa2='" + cFunkcje.KonwersjaDoSql(Kod) + "' ;";
            daneZBazy = new ZestawRekordowService(strSql);
            if (!(daneZBazy.czyKoniec()))
            {
                w = true;
            }

            return w;

        }

        /// <summary>
        /// Usuwanie
        /// </summary>
        public bool Usun(int Id)
        {
            string strSql = null;
            // usuwanie rekordu 

            bool w;

            strSql = " delete from siec where id=" + Id.ToString();
            // The result is set to true before the query runs, so the method returns true whenever
            // querySql returns.
            w = true;
            mDanePodstawowe.mDB.querySql(strSql);
            return w;
        }

        /// <summary>
        /// The values come from the setters, already passed through KonwersjaDoSql. For example,
        /// nazwa "A" and nazwa2 "B" give insert into siec (nazwa,nazwa2) values('A','B'). No fir is
        /// written.
        /// </summary>
        public void Dodaj()
        {
            string strSql = null;
            string strSql1FRAG = null;
            // dodaj rekordu

            strSql = "insert into siec (";
            strSql1FRAG = ") values(";

            strSql = strSql + "nazwa";
            strSql1FRAG = strSql1FRAG + "'" + _nazwa + "'";
            strSql = strSql + ",nazwa2";
            strSql1FRAG = strSql1FRAG + ",'" + _nazwa2 + "'";
            strSql = strSql + strSql1FRAG + ")"; ;

            mDanePodstawowe.mDB.querySql(strSql);
        }

        public void Zapisz(int Id)
        {
            // zapisz
            object[,] dane = new object[,] { { "nazwa", _nazwa }, { "nazwa2", _nazwa2 } };
            // Limits the update to the row with this id.
            string wh = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("siec", dane, wh);
        }

    }
}
