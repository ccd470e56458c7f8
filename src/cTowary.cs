/*
 * Looks up, adds, updates and removes rows of the towar table, and records purchase prices. The
 * four lookup methods share one query. It joins towar to slownik on the vat column, exposes the
 * dictionary kod and wartosc as kods and wartoscs, and is limited to status 0 rows. Each lookup
 * replaces the inherited daneZBazy, so later property reads come from the found row. Dodaj and
 * Zapisz build a column/value array from the pending _ fields, format decimals for MySQL when
 * mDanePodstawowe.MySql is 1, add optional columns based on the PROPLUS and PRO switches, and then
 * write through mDB.ZapiszDoBazy.
 */
using System;
using System.Linq;

namespace ZaldeVel
{
    /// <summary>
    /// metody do tabeli TOWARY
    /// </summary>
    internal class cTowary : cTowaryPola
    {


        /// <summary>
        /// czy jest rekord o podanym ID
        /// </summary>
        /// <param name="id">identyfikator</param>
        /// <returns></returns>
        public bool CzyJestPoId(int id)
        {
            // Returns true when a product with this id and status 0 exists. The LEFT JOIN keeps
            // products whose vat has no matching slownik row.
            bool czyJest = false;

            string komenda = "SELECT towar.*, slownik.kod as kods, slownik.wartosc  as wartoscs FROM towar LEFT JOIN slownik ON towar.vat = slownik.id";
            komenda = komenda + " where towar.status = 0";
            komenda = komenda + " and towar.id=" + id.ToString();
            komenda = komenda + " order by towar.nazwa; ";

            daneZBazy = new ZestawRekordowService(komenda);

            if (daneZBazy.czyKoniec() == false)
                czyJest = true;


            return czyJest;
        }

        /// <summary>
        /// czy jest rekord o identyfikatorze ID
        /// </summary>        
        /// <returns></returns>
        public bool CzyJest()
        {
            bool czyJest = false;

            // Runs the same query as CzyJestPoId, but the id comes from the inherited _mId instead
            // of a parameter.
            string komenda = "SELECT towar.*, slownik.kod as kods, slownik.wartosc  as wartoscs FROM towar LEFT JOIN slownik ON towar.vat = slownik.id";
            komenda = komenda + " where towar.status = 0";
            komenda = komenda + " and towar.id=" + _mId.ToString();
            komenda = komenda + " order by towar.nazwa; ";

            daneZBazy = new ZestawRekordowService(komenda);

            if (daneZBazy.czyKoniec() == false)
                czyJest = true;


            return czyJest;
        }

        /// <summary>
        /// czy jest towar o zadanym kodzie
        /// </summary>
        /// <param name="Kod">kod towaru</param>
        /// <returns></returns>
        public bool CzyJestPoKodzie(string Kod)
        {
            bool czyJest = false;

            string komenda = "SELECT towar.*, slownik.kod as kods, slownik.wartosc  as wartoscs FROM towar LEFT JOIN slownik ON towar.vat = slownik.id";
            komenda = komenda + " where towar.status = 0";
            // Matches the indeks column exactly, after Kod has gone through KonwersjaDoSql. If
            // several status 0 products share an indeks, order by nazwa leaves the alphabetically
            // first one as the current record.
            komenda = komenda + " and towar.indeks = '" + cFunkcje.KonwersjaDoSql(Kod) + "'";
            komenda = komenda + " order by towar.nazwa; ";

            daneZBazy = new ZestawRekordowService(komenda);

            if (daneZBazy.czyKoniec() == false)
                czyJest = true;


            return czyJest;
        }

        /// <summary>
        /// czy jest towar o zadanym kodzie lub kodzie ean
        /// </summary>
        /// <param name="kod">kod towaru</param>
        /// <returns></returns>
        public bool CzyJestPoEAN(string kod)
        {
            bool czyJest = false;

            string komenda = "SELECT towar.*, slownik.kod as kods, slownik.wartosc  as wartoscs FROM towar LEFT JOIN slownik ON towar.vat = slownik.id";
            komenda = komenda + " where towar.status = 0";
            // The parentheses keep the or inside the status test. The effective filter is status =
            // 0 and (indeks = code or ean = code), so products with another status never match by
            // ean.
            komenda = komenda + " and (towar.indeks = '" + cFunkcje.KonwersjaDoSql(kod) + "'";
            komenda = komenda + " or towar.ean = '" + cFunkcje.KonwersjaDoSql(kod) + "') ";
            komenda = komenda + " order by towar.nazwa; ";

            daneZBazy = new ZestawRekordowService(komenda);

            if (daneZBazy.czyKoniec() == false)
                czyJest = true;


            return czyJest;
        }

        /// <summary>
        /// usuwa rekord towaru
        /// </summary>
        /// <param name="Id"></param>
        /// <returns>czy usunieto towar</returns>
        public bool Usun(int Id)
        {
            string komenda = null;

            // sprawdzenie czy nie bedzie rekordow bez przypisania
            komenda = "select id from dane where idtow=" + Id.ToString();
            // Any dane row whose idtow equals this Id counts as a link.
            daneZBazy = new ZestawRekordowService(komenda);

            // With no linked rows the product is deleted outright, and the method returns true.
            if (daneZBazy.czyKoniec())
            {
                komenda = " delete from towar where id=" + Id.ToString();
                mDanePodstawowe.mDB.querySql(komenda);
                return true;
            }
            else
            {
                // A linked product is not deleted but set to status 1, which hides it from all
                // four lookups. If the user declines the question, nothing changes and the method
                // returns false.
                if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien? Towar jest powiązany z dokumentem.") == System.Windows.Forms.DialogResult.Yes)
                {
                    komenda = " update towar set " + Pole_STATUS + " = 1 where id=" + Id.ToString();
                    mDanePodstawowe.mDB.querySql(komenda);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// dodaje nowy rekord, identyfikator nowego rekordu zapisuje w mId_insert
        /// </summary>
        public void Dodaj()
        {
            // Returns without writing when _nazwa is null or empty, which leaves mId_insert
            // untouched.
            if (string.IsNullOrEmpty(_nazwa) == true) return;


            // Decimals are turned into strings in the current culture. For MySQL, the separator in
            // mDanePodstawowe.Przecinek is replaced by a dot, e.g. 12,50 becomes 12.50. The
            // aktualizacja timestamp likewise uses yyyy-MM-dd HH:mm:ss for MySQL and the culture
            // format otherwise. New rows get status 0 so the lookups can find them.
            object[,] parametry = new object[,]{
                {Pole_NAZWA,_nazwa}, 
                {Pole_NAZWA_DLUGA,_nazwa_dluga}, 
                {Pole_INDEKS,_indeks},
                {Pole_JM,_jm},
                {Pole_VAT,_vat},
                {Pole_CENA,(mDanePodstawowe.MySql == 1) ? _cena.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena.ToString()},
                {Pole_CENA2,(mDanePodstawowe.MySql == 1) ? _cena2.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena2.ToString()},
                {Pole_CENA3,(mDanePodstawowe.MySql == 1) ? _cena3.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena3.ToString()},
                {Pole_CENA4,(mDanePodstawowe.MySql == 1) ? _cena4.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena4.ToString()},
                {Pole_CENAB,(mDanePodstawowe.MySql == 1) ? _cenaBrutto.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto.ToString()},
                {Pole_CENAB2,(mDanePodstawowe.MySql == 1) ? _cenaBrutto2.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto2.ToString()},
                {Pole_CENAB3,(mDanePodstawowe.MySql == 1) ? _cenaBrutto3.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto3.ToString()},
                {Pole_CENAB4,(mDanePodstawowe.MySql == 1) ? _cenaBrutto4.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto4.ToString()},
                {Pole_PKWIU,_pkwiu}, 
                {Pole_EAN,_ean}, 
                {Pole_GW,_gw},
                {Pole_AKTUALIZACJA,(mDanePodstawowe.MySql==1)? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") :DateTime.Now.ToString()},
                {Pole_RODZAJ,_rodzaj},
                {Pole_STATUS,0},
                {Pole_NOTATKA,_notatka},
                {Pole_PODZIELNAPLATNOSC,_podzielnaPlatnosc}
            };

            // obcy is added to the array only when _obcy is positive; otherwise the column is not
            // part of the insert.
            if (_obcy>0)
            {
                cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_OBCY, _obcy);
            }


            // proplus
            if (mDanePodstawowe.PROPLUS == 1)
            {
                // With PROPLUS, stock, kosztowy and polowaVat are appended. Stock gets the same
                // MySQL decimal formatting as the prices.
                cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_STAN, (mDanePodstawowe.MySql == 1) ? _stan.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _stan.ToString());
                cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_KOSZTOWY, _kosztowy);
                cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_POLOWAVAT, _polowaVat);
            }

            // pRO
            if (mDanePodstawowe.PRO == 1)
            { cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_GTU, _gtu); }

            // Called with an empty condition, unlike the id-based writes below, and the returned
            // value is stored in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("towar", parametry, "");
        }

        /// <summary>
        /// zapisuje zmiany w rekordzie
        /// </summary>
        /// <param name="Id"></param>
        public void Zapisz(int Id)
        {
            // Uses the same column list as Dodaj, except that status comes from _status instead of
            // a fixed 0, so an edit can change the status. obcy is never written here.
            object[,] parametry = new object[,]{
                {Pole_NAZWA,_nazwa}, 
                {Pole_NAZWA_DLUGA,_nazwa_dluga}, 
                {Pole_INDEKS,_indeks},
                {Pole_JM,_jm},
                {Pole_VAT,_vat},
                {Pole_CENA,(mDanePodstawowe.MySql == 1) ? _cena.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena.ToString()},
                {Pole_CENA2,(mDanePodstawowe.MySql == 1) ? _cena2.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena2.ToString()},
                {Pole_CENA3,(mDanePodstawowe.MySql == 1) ? _cena3.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena3.ToString()},
                {Pole_CENA4,(mDanePodstawowe.MySql == 1) ? _cena4.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cena4.ToString()},
                {Pole_CENAB,(mDanePodstawowe.MySql == 1) ? _cenaBrutto.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto.ToString()},
                {Pole_CENAB2,(mDanePodstawowe.MySql == 1) ? _cenaBrutto2.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto2.ToString()},
                {Pole_CENAB3,(mDanePodstawowe.MySql == 1) ? _cenaBrutto3.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto3.ToString()},
                {Pole_CENAB4,(mDanePodstawowe.MySql == 1) ? _cenaBrutto4.ToString().Replace(mDanePodstawowe.Przecinek,".") :_cenaBrutto4.ToString()},
                {Pole_PKWIU,_pkwiu}, 
                {Pole_EAN,_ean}, 
                {Pole_GW,_gw}, 
                {Pole_AKTUALIZACJA,(mDanePodstawowe.MySql==1)? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") :DateTime.Now.ToString()},
                {Pole_RODZAJ,_rodzaj},
                {Pole_STATUS,_status},
                {Pole_NOTATKA,_notatka},
                {Pole_PODZIELNAPLATNOSC,_podzielnaPlatnosc}
            };

            

            // proplus
            if (mDanePodstawowe.PROPLUS == 1)
            {
                // Stock is added only when _stan differs from _stan_old, so saving other edits
                // leaves the stored stock alone. kosztowy and polowaVat are written on every
                // PROPLUS save.
                if (_stan != _stan_old) cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_STAN, (mDanePodstawowe.MySql == 1) ? _stan.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _stan.ToString());
                cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_KOSZTOWY, _kosztowy);
                cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_POLOWAVAT, _polowaVat);
            }

            // pRO
            if (mDanePodstawowe.PRO == 1)
            {  cFunkcje.DodajPoleDoTablicy(ref parametry, Pole_GTU, _gtu);}



            // The condition limits the write to the row with this Id.
            string warunki = "  id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("towar", parametry, warunki);
        }
        /// <summary>
        /// zapisuje notatke w bazie
        /// </summary>
        /// <param name="Id">identyfikator towaru</param>
        public void ZapiszNotatke(int Id, string Notatka)
        {
            // Ids below 1 are ignored; otherwise only the notatka column of that row is
            // overwritten.
            if (Id < 1) return;
            object[,] parametry = { { Pole_NOTATKA, Notatka } };
            string warunki = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("towar", parametry, warunki);
        }

        /// <summary>
        /// zapisuje ceneZakupu w bazie
        /// </summary>
        /// <param name="Id">identyfikator towaru</param>
        /// <param name="cenaZakupu">cena zakupu</param>
        public void ZapiszCeneZakupu(int IdDok, int Id, decimal cenaZakupu)
        {
            // Ids below 1 are ignored.
            if (Id < 1) return;

            // sprawdza czy najnowszy wystawiony dokument jest wstecznie datowany i czy jest zakupem
            String komenda = "select "+ Pole_DANE_NRDOK + ", "+ Pole_WYST + " from " + Tabela_DANE + " ";
            // Joins the product's purchase lines (flagazakup true) to their documents. Rows are
            // sorted newest issue date first and, for equal dates, highest document number first,
            // so the first record is the latest purchase.
            komenda += " Inner JOIN " + Tabela_DOK + " ON " + Tabela_DANE + "." + Pole_DANE_NRDOK + "=" + Tabela_DOK + ".id ";
            komenda += " where " + Pole_DANE_FLAGAZAKUP + "= true ";
            komenda += " and " + Pole_DANE_IDTOW + "=" + Id;
            komenda += " order by " + Pole_WYST + " desc," + Pole_DANE_NRDOK + " desc ";
           
            daneZBazy = new ZestawRekordowService(komenda);

            int idNajnowszego = daneZBazy.wartoscCalkowita(Pole_DANE_NRDOK);

            cDok dok = new cDok();
            // Loads document IdDok so that its issue date can be compared with the latest
            // purchase.
            dok.CzyJestDokumentPoId(IdDok);

           // Issue date of the newest purchase document for this product, taken from the first
           // record of the query above.
           DateTime dataNajnowszego = daneZBazy.wartoscData(Pole_WYST);

            // Saves the price only when document IdDok is not older than the newest purchase. For
            // example, a document issued on day 10 updates the price when the latest purchase is
            // from day 8, but a document from day 5 does not.
            if (dataNajnowszego <= dok.wyst)
            {
                Object[,] parametry ={ { Pole_CENA_ZAKUPU, null } };
                // The price is formatted like the other decimals, with a dot separator for MySQL.
                parametry[0, 1] = (mDanePodstawowe.MySql == 1) ? cenaZakupu.ToString().Replace(mDanePodstawowe.Przecinek, ".") : cenaZakupu.ToString();
                string warunki = " id=" + Id.ToString();

                mDanePodstawowe.mDB.ZapiszDoBazy("towar", parametry, warunki);
            }

        }
    }
}
