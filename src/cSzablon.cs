/*
 * Reads and writes rows of the szablon table, where rows are looked up by their typ value. Each
 * method replaces the inherited daneZBazy with a new ZestawRekordowService query, so getters such
 * as tresc read from whatever the last call loaded. Zapisz chooses between an insert and an update
 * by first querying for a row that has the pending _typ. Usun hands the row id to the inherited
 * UsunZTabeli.
 */
using System.Linq;

namespace ZaldeVel
{
    /// <summary>
    /// metody do tabeli Szablon
    /// </summary>
    internal class cSzablon : cSzablonPola
    {
        /// <summary>
        /// odswierza dane
        /// </summary>
        public void Odswiez()
        {
            string komenda = null;
            // Loads all templates ordered by id and moves to the first one.
            komenda = "select * from szablon order by id";
            daneZBazy = new ZestawRekordowService(komenda);
            pierwszyRekord();
        }

        /// <summary>
        /// Czy SZABLON o zadanym typie istnieje 
        /// </summary>   
        /// <param name="typ">wymagany typ szablonu</param>
        /// <returns></returns>
        public object CzyJest(int typ)
        {
            string komenda = null;
            string wynik = null;

           komenda = "select * from szablon where typ=" + typ.ToString();

            // Returns null when no row has this typ; otherwise it returns tresc from the current
            // record of the data set just loaded.
            daneZBazy = new ZestawRekordowService(komenda);

            if (daneZBazy.czyKoniec() == false)
            {
                wynik = tresc;
            }

            return wynik;
        }

        /// <summary>
        /// usuwa rekord
        /// </summary>
        /// <param name="Id">identyfikator</param>
        public void Usun(int Id)
        {
            UsunZTabeli(Id, "szablon");
        }

        /// <summary>
        /// zapisuje szablon w bazie
        /// </summary>
        public void Zapisz()
        {
            string komenda = null;
            string kom1 = null;

            // Zapisz works from the pending _ fields set through the property setters, not from
            // the loaded record. _typ serves as the key.
            komenda = "select * from szablon where typ = " + _typ.ToString();
            daneZBazy = new ZestawRekordowService(komenda);

            if (daneZBazy.czyKoniec()) // dodawanie
            {
                // Insert branch: in the insert typ and status are written as quoted text, while
                // the update writes status unquoted.
                komenda = "insert into szablon(";
                kom1 = ") values(";

                komenda += Pole_NAZWA;
                kom1 += "'" + _nazwa + "'";             

                komenda += "," + Pole_TRESC;
                kom1 += ",'" + _tresc + "'";

                komenda += "," + Pole_TYP;
                kom1 += ",'" + _typ.ToString() + "'";

                komenda += "," + Pole_STATUS;
                kom1 += ",'" + _status.ToString() + "'";   


                komenda = komenda + kom1 + ")";
            }
            else // wprowadzanie zmian
            {
                // The update matches on typ, so every row with this typ gets the new name, text
                // and status. Neither branch writes fir.
                komenda = "update szablon set";
                komenda = komenda + " " + Pole_NAZWA + "='" + _nazwa + "' ";
                komenda = komenda + ", "+Pole_TRESC+"='" + _tresc + "' ";
                komenda = komenda + ", "+Pole_STATUS+"=" + _status.ToString() + " ";
                komenda = komenda + " where " + Pole_TYP + " = " + _typ.ToString();
            }

            mDanePodstawowe.mDB.querySql(komenda);
        }

    }
}
