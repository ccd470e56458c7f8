/*
 * Reads, adds and deletes the line items of a document in the dane table and keeps the stock level
 * in towar.stan in step with them. CzyJest and CzyJestPoId fill the inherited daneZBazy result
 * set, which IleRekordow then counts, so one of them has to run first. Dodaj applies a line's
 * quantity to stock and then inserts the line. Usun reads a document's lines back, applies the
 * opposite stock change to each, and then deletes them all. Both decide whether stock moves, and
 * in which direction, from the document kind (rodzaj), its stock flag (stan), the correction flag
 * and mDanePodstawowe.StanyZWZ.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ZaldeVel {
    /// <summary>
    /// Line item with database operations. The field values (_nrDok, _idTow, _ilosc and the rest),
    /// the Pole_ column names and daneZBazy are inherited, since none is declared here.
    /// </summary>
    class cPozycja : cPozycjaPola {
        /// <summary>
        /// Loads every line of document _nrDok, in id order, into daneZBazy, replacing any earlier
        /// result. Returns true when at least one row came back. The result set stays in daneZBazy
        /// for IleRekordow and later reads.
        /// </summary>
        public bool CzyJest() {
            string zapytanie;
            bool jest = false;
         zapytanie = "select *  from dane  where nrdok=" + _nrDok.ToString() + "  order by id";
         daneZBazy = new ZestawRekordowService( zapytanie);
            if (!daneZBazy.czyKoniec()) jest = true;
            return jest;
        }

        /// <summary>
        /// Same lookup as CzyJest, but for the single row with this id. It also replaces daneZBazy,
        /// so a previously loaded document's rows are gone.
        /// </summary>
        public bool CzyJestPoId(int id)
        {
            string zapytanie = null;
            bool jest = false;
            zapytanie = "select *  from dane  where id="+ id.ToString() + " ";
            daneZBazy = new ZestawRekordowService(zapytanie);
            if (!daneZBazy.czyKoniec()) jest = true;
            return jest;
        }

        /// <summary>
        /// Row count of the result last loaded into daneZBazy. Any exception from the count becomes
        /// 0, so 0 can mean either no rows or a failed count.
        /// </summary>
        public int IleRekordow()
        { try
            {
                return daneZBazy.Ilosc();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Id is a document number matched against dane.nrdok, not a row id. Every line of that
        /// document is reversed out of stock and then deleted.
        /// </summary>
        public void Usun(int Id)
        {
            string zapytanie = null;
            zapytanie = "select nrdok, idtow, ilosc, ilosc_old  from dane  where nrdok=" + Id.ToString() + " ";
         ZestawRekordowService daneZBazyDok = new ZestawRekordowService(zapytanie);

            // The document header is found through the nrdok of the first line read. rodzaj,
            // skorygowany and stan come from the dok row joined with its typdok.
            zapytanie = "select typ_dok, rodzaj, skorygowany, stan  from dok  left join typdok on typdok.id=dok.typ  where dok.id=" + daneZBazyDok.wartoscCalkowita(Pole_NRDOK).ToString();
            ZestawRekordowService daneZBazyTypDok = new ZestawRekordowService(zapytanie);
            int stan = 0, rodzaj = 0, skorygowany = 0;
            // A failed read leaves all three at 0. Since only stan 1 touches towar, that means no
            // stock change, but the lines are still deleted.
            try
            {
                rodzaj = daneZBazyTypDok.wartoscCalkowita("rodzaj");
                skorygowany = daneZBazyTypDok.wartoscCalkowita("skorygowany");
                stan = daneZBazyTypDok.wartoscCalkowita("stan");
            }
            catch {
            }
            // This remapping must match the one in Dodaj so deleting undoes exactly what adding
            // did. With StanyZWZ on, kind 2 counts as kind 0 with stock on, and kind 0 gets stock
            // off.
            if (rodzaj == 2)
            {//rw
                if (mDanePodstawowe.StanyZWZ)
                {
                    stan = 1;
                    rodzaj = 0;
                }
            }
            else
            {
                if ((rodzaj == 0) && (mDanePodstawowe.StanyZWZ))
                {
                    stan = 0;
                }
            }


            // Walks the document's lines one by one and sends each stock update as its own query.
            // The delete runs only after the loop ends.
            while (!daneZBazyDok.czyKoniec())
                {
                    try
                    {

                        // Stock is touched only when stan is 1. Otherwise the lines are simply
                        // deleted below.
                        if (stan == 1)
                        {
                        // Outside MySQL, a null stan is first set to 0. In SQL, null plus or minus
                        // a number stays null, so the update below would otherwise leave it null.
                        if (mDanePodstawowe.MySql != 1) {
                            zapytanie = "update towar  set stan =iif([stan] is null,0,stan) ";
                            zapytanie = zapytanie + " where id = " + daneZBazyDok.wartoscCalkowita(Pole_IDTOW).ToString() + " ";
                            mDanePodstawowe.mDB.querySql(zapytanie);

                        }

                        // Dodaj subtracted kind 0 lines from stock, so here their quantity is
                        // added back; for a corrected document that quantity is ilosc minus
                        // ilosc_old. The sign split only keeps the quoted number non-negative:
                        // ilosc -3 gives stan - ('3'), the same as adding -3. Example: kind 0 with
                        // ilosc 5 gives stan + ('5').
                        if (rodzaj==0)
                        {
                            if (skorygowany>0)
                            {//zamiana z dodatniej na ujemna
                                if ((daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD))<0)
                                {
                                    // For MySQL, each mDanePodstawowe.Przecinek in the number's
                                    // text is replaced with '.'. Other engines get the plain
                                    // ToString form. Every quantity below follows the same rule.
                                    zapytanie = "update towar set stan=stan - ('" + (mDanePodstawowe.MySql==1?Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString().Replace(mDanePodstawowe.Przecinek,"."): Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString()) + "')";
                                }
                                else
                                {
                                    zapytanie = "update towar set stan=stan + ('" + (mDanePodstawowe.MySql == 1 ? (daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString().Replace(mDanePodstawowe.Przecinek, ".") : (daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString()) + "')";

                                }

                            }else { 
                                if (daneZBazyDok.wartoscDziesietna(Pole_ILOSC)<0)
                                {
                                    zapytanie = "update towar set stan=stan - ('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC)).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC)).ToString()) + "')";
                                }
                                else
                                {
                                    zapytanie = "update towar set stan=stan + ('" + (mDanePodstawowe.MySql == 1 ? daneZBazyDok.wartoscDziesietna(Pole_ILOSC).ToString().Replace(mDanePodstawowe.Przecinek, ".") : daneZBazyDok.wartoscDziesietna(Pole_ILOSC).ToString()) + "')";
                                }
                                
                            }
                        }
                        else
                        {
                            // Any other kind mirrors the branch above with the signs swapped:
                            // Dodaj added the quantity, so it is taken away. Example: a corrected
                            // line with ilosc 2 and ilosc_old 5 has a difference of -3 and gives
                            // stan +('3').
                            if (skorygowany > 0)
                            {//zamiana z dodatniej na ujemna
                                if ((daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD))<0)
                                {   
                                    zapytanie = "update towar set stan=stan +('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString()) + "')";                                }
                                else
                                {
                                    zapytanie = "update towar set stan=stan - ('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC) - daneZBazyDok.wartoscDziesietna(Pole_ILOSC_OLD)).ToString()) + "')";

                                }

                            }else { 
                                if (daneZBazyDok.wartoscDziesietna(Pole_ILOSC)<0)
                                {
                                    zapytanie = "update towar set stan=stan +('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC)).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC)).ToString()) + "')";                               }
                                else
                                {
                                    zapytanie = "update towar set stan=stan - ('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC)).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(daneZBazyDok.wartoscDziesietna(Pole_ILOSC)).ToString()) + "')";
                                }
                                
                            }

                        }
                            // Every branch builds an update with no target row, so the product id
                            // is appended here before the query runs.
                            zapytanie = zapytanie+ " where id = " + daneZBazyDok.wartoscCalkowita(Pole_IDTOW).ToString();
                            
                            mDanePodstawowe.mDB.querySql(zapytanie);
                        }

                    }
                    catch
                    {
                        // Passed on, so the caller's transaction rolls back and reports it
                        // instead of the lines being deleted with stock left wrong.
                        throw;
                    }
                    

                    daneZBazyDok.nastepnyRekord();
                }
                // Removes all lines of the document in one statement, whatever stan was, after
                // every stock reversal has gone through.
                zapytanie = " delete from dane  where nrdok=" + Id.ToString();

            mDanePodstawowe.mDB.querySql(zapytanie);
            }

        /// <summary>
        /// Applies the line's quantity to stock for the given document kind and flags, then inserts
        /// the line. A line with an empty or null _nazwa is dropped: no stock change and no insert.
        /// </summary>
        public void Dodaj(int Rodzaj, int Stan, int Skorygowany)
        {
            if (string.IsNullOrEmpty(_nazwa)) return;

            // With StanyZWZ on, kind 2 is handled as kind 0 with stock on, and kind 0 gets stock
            // off. Usun applies the same rule when reversing.
            if (Rodzaj == 2) {
                if (mDanePodstawowe.StanyZWZ) {
                    Stan = 1;
                    Rodzaj = 0;
                }
            } else {
                if (Rodzaj == 0 && mDanePodstawowe.StanyZWZ) {
                    Stan = 0;
                }
            }

            string zapytanie = null;
            // Stock moves only when Stan is 1. It happens before the insert, so the towar update
            // is sent even if the insert that follows fails.
            if (Stan == 1) {
                if (mDanePodstawowe.MySql != 1) {
                    zapytanie = "update towar set stan=iif([stan] is null,0,stan) ";
                    zapytanie = zapytanie + " where id = " + _idTow.ToString() + " ";

                    mDanePodstawowe.mDB.querySql(zapytanie);

                }
                
                // Kind 0 takes the quantity off stock and other kinds add it; for a corrected line
                // only ilosc minus ilosc_old moves. Example: kind 0, corrected, ilosc 8 and
                // ilosc_old 5 give stan -('3'), while ilosc 5 and ilosc_old 8 give stan + ('3').
                if (Rodzaj == 0)
                {
                    if (Skorygowany > 0)
                    {//zamiana z dodatniej na ujemna
                        if ((_ilosc - _ilosc_old) < 0)
                        {
                            zapytanie = "update towar set stan=stan + ('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(_ilosc - _ilosc_old).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(_ilosc - _ilosc_old).ToString()) + "')";
                        }
                        else
                        {
                            zapytanie = "update towar set stan=stan -('" + (mDanePodstawowe.MySql == 1 ? (_ilosc - _ilosc_old).ToString().Replace(mDanePodstawowe.Przecinek, ".") : (_ilosc - _ilosc_old).ToString()) + "')";

                        }

                    } else { 
                        if (_ilosc<0)
                        {
                            zapytanie = "update towar set stan=stan +('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(_ilosc).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(_ilosc).ToString()) + "')";
                        }
                        else
                        {
                            zapytanie = "update towar set stan=stan - ('" + (mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString()) + "')";//Rodzaj = 0 => MZ  
                        }
                    }
                }
                else{
                    if (Skorygowany > 0)
                    {//zamiana z dodatniej na ujemna
                        if ((_ilosc - _ilosc_old) < 0)
                        {
                            zapytanie = "update towar set stan=stan -('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(_ilosc - _ilosc_old).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(_ilosc - _ilosc_old).ToString()) + "')";
                        }
                        else
                        {
                            zapytanie = "update towar set stan=stan  + ('" + (mDanePodstawowe.MySql == 1 ? (_ilosc - _ilosc_old).ToString().Replace(mDanePodstawowe.Przecinek, ".") : (_ilosc - _ilosc_old).ToString()) + "')";
                        }

                    }
                    else
                    {
                        if (_ilosc < 0)
                        {
                            zapytanie = "update towar set stan=stan - ('" + (mDanePodstawowe.MySql == 1 ? Math.Abs(_ilosc).ToString().Replace(mDanePodstawowe.Przecinek, ".") : Math.Abs(_ilosc).ToString()) + "')";
                        }
                        else
                        {
                            zapytanie = "update towar set stan=stan + ('" + (mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString()) + "')";//+Rodzaj = 1 => PW
                        }
                    }
                }
                
                zapytanie = zapytanie + " where id = " + _idTow.ToString();
                            
                mDanePodstawowe.mDB.querySql(zapytanie);

                

            }


            //dodajemy pozycje do dane
            object[,] Tablica = new object[,] {
                { Pole_FIRMA, mDanePodstawowe.IDFirmy},
                { Pole_NAZWA, _nazwa },
                { Pole_NAZWA_DLUGA, _nazwa_dluga },
                { Pole_INDEKS, _indeks },
                { Pole_EAN, _ean },
                { Pole_IDTOW, _idTow },
                { Pole_JM, _jm },
                { Pole_ILOSC, mDanePodstawowe.MySql == 1 ? _ilosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc.ToString() },
                { Pole_ILOSC_OLD, mDanePodstawowe.MySql == 1 ? _ilosc_old.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _ilosc_old.ToString() },
                { Pole_NRDOK, _nrDok },
                { Pole_VAT, _vatStawka },
                { Pole_CENA, mDanePodstawowe.MySql == 1 ? _cena.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena.ToString() },
                { Pole_CENAB, mDanePodstawowe.MySql == 1 ? _cenaBrutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cenaBrutto.ToString() },
                { Pole_CENA_ZAKUP, mDanePodstawowe.MySql == 1 ? _cena_zakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena_zakup.ToString() },
                { Pole_CENAB_ZAKUP, mDanePodstawowe.MySql == 1 ? _cenaBrutto_zakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cenaBrutto_zakup.ToString() },
                { Pole_BRUTTO, mDanePodstawowe.MySql == 1 ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto.ToString() },
                { Pole_BRUTTO_ZAKUP, mDanePodstawowe.MySql == 1 ? _brutto_zakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto_zakup.ToString() },

                { Pole_CENA_WALUTA, mDanePodstawowe.MySql == 1 ? _cena_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cena_waluta.ToString() },
                { Pole_CENAB_WALUTA, mDanePodstawowe.MySql == 1 ? _cenaBrutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _cenaBrutto_waluta.ToString() },
                { Pole_BRUTTO_WALUTA, mDanePodstawowe.MySql == 1 ? _brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto_waluta.ToString() },


                { Pole_VATW, mDanePodstawowe.MySql == 1 ? _vatStawkaWartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vatStawkaWartosc.ToString() },
                { Pole_PKWIU, _pkwiu },
                { Pole_RABAT, mDanePodstawowe.MySql == 1 ? _rabat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rabat.ToString() },
                { Pole_NETTO, mDanePodstawowe.MySql == 1 ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto.ToString() },
                { Pole_NETTO_ZAKUP, mDanePodstawowe.MySql == 1 ? _netto_zakup.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto_zakup.ToString() },
                { Pole_NETTO_WALUTA, mDanePodstawowe.MySql == 1 ? _netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto_waluta.ToString() },

                { Pole_KOREKTA, _korekta },
                { Pole_NRSERYJNY, _nrSeryjny },
                { Pole_GW, _gw },
                { Pole_FZ, _fz },

                { Pole_STATUS, 0 },
                { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() }

            };
            // Tablica passes every decimal as text with the same separator handling as the stock
            // updates, and writes the timestamp as yyyy-MM-dd HH:mm:ss for MySQL only. The three
            // fields below are appended only when mDanePodstawowe.PROPLUS is 1, and GTU only when
            // PRO is 1; otherwise the row is written without those columns.
            if (mDanePodstawowe.PROPLUS == 1) cFunkcje.DodajPoleDoTablicy(ref Tablica, Pole_KOSZTOWY, _kosztowy);
            if (mDanePodstawowe.PROPLUS == 1) cFunkcje.DodajPoleDoTablicy(ref Tablica, Pole_POLOWAVAT, _polowaVat);
            if (mDanePodstawowe.PROPLUS == 1) cFunkcje.DodajPoleDoTablicy(ref Tablica, Pole_ZAKUPOWY, _zakupowy);
            if (mDanePodstawowe.PRO == 1) cFunkcje.DodajPoleDoTablicy(ref Tablica, Pole_GTU, _gtu);
            // Writes the row with an empty third argument and keeps the return value of
            // ZapiszDoBazy in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("dane", Tablica, "");
            
        }
    }
    
}
