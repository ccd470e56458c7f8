/*
 * Manages rows of the handlowiec table. Odswiez and CzyJest replace daneZBazy with a new query,
 * and the inherited getters read from that result. Dodaj and Zapisz send only the protected fields
 * filled by the setters to mDanePodstawowe.mDB.ZapiszDoBazy. Setters must therefore run before
 * Dodaj or Zapisz, and both do nothing when _nazwa is null or empty.
 */
using System;


namespace ZaldeVel
{

    class cHandlowiec : cHandlowiecPola
    {
        public void Odswiez()
        {
            string query;
            query = "select *  from handlowiec  order by nazwa";
            this.daneZBazy = new ZestawRekordowService(query);
        }

        public bool CzyJest()
        {
            string query;
            bool Wynik = false;
            // Overwrites daneZBazy, so after this call the getters show the row whose id is _mId,
            // or no row when it is missing.
            query = "select *  from handlowiec  where id=" + this._mId;
            this.daneZBazy = new ZestawRekordowService(query);
            if (!daneZBazy.czyKoniec())
            {
                Wynik = true;
            }
            return Wynik;
        }

        public bool Usun(Int32 Id)
        {
            string query = "select id from dokhand where idhand=" + Id;
            // This also overwrites daneZBazy with the dokhand lookup, so call Odswiez before
            // reading handlowiec fields again.
            this.daneZBazy = new ZestawRekordowService(query);
            if (daneZBazy.czyKoniec())
            {
                // nie ma zdefiniowanych w tabeli dokhand wiêc mo¿na usun¹æ
                query = " delete from handlowiec where id=" + Id.ToString();
                mDanePodstawowe.mDB.querySql(query);
                return (true);
            }
            else
            {
                cFunkcje.OknoWiadomosciInformacyjne("Nie można usunąć tego handlowca ponieważ jest on powiązany z dokumentem");
                return (false);
            }
        }

        public void Dodaj()
        {
            if (String.IsNullOrEmpty(_nazwa)) { return; }

            object[,] parametry =  {
                                    {cHandlowiecPola.Pole_FIRMA,mDanePodstawowe.IDFirmy},
                                    {cHandlowiecPola.Pole_NAZWA,_nazwa},
                                    {cHandlowiecPola.Pole_SKROT,_skrot},
                                    {cHandlowiecPola.Pole_PROCENT,null},
                                    {null,null},
                                   };
            // Row 3 gets the procent text. When MySql == 1, mDanePodstawowe.Przecinek is replaced
            // by a dot, so with a comma separator 12,5 becomes 12.5.
            parametry[3, 1] = mDanePodstawowe.MySql == 1 ? _procent.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _procent.ToString();

            parametry[4, 0] = cHandlowiecPola.Pole_AKTUALIZACJA;
            // The {null,null} row is filled here with the aktualizacja column. MySql gets
            // yyyy-MM-dd HH:mm:ss, other databases get the culture's default date text.
            parametry[4, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            this.mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("handlowiec", parametry, "");
        }

        public void Zapisz(Int32 Id)
        {
            if (String.IsNullOrEmpty(_nazwa)) { return; }

            object[,] parametry =  {
                                    {cHandlowiecPola.Pole_NAZWA,_nazwa},
                                    {cHandlowiecPola.Pole_SKROT,_skrot},
                                    {cHandlowiecPola.Pole_PROCENT,null},
                                    {null,null},
                                   };
            // Indexes are one lower than in Dodaj because there is no fir row, so Zapisz never
            // writes fir.
            parametry[2, 1] = mDanePodstawowe.MySql == 1 ? _procent.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _procent.ToString();
            parametry[3, 0] = cHandlowiecPola.Pole_AKTUALIZACJA;
            parametry[3, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

            string warunki = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("handlowiec", parametry, warunki);

        }



    }
}
