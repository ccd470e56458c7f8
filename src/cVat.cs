/*
 * Reads, deletes and adds rows of the vat table that are linked to a document by iddok. CzyJest
 * replaces daneZBazy with that document's rows, so the cVatPola getters read that result
 * afterwards. Usun removes all of a document's rows, and Dodaj writes one row from the fields
 * filled through the cVatPola setters, stamped with the current time.
 */
using System;
using System.Globalization;

namespace ZaldeVel
{
    class cVat : cVatPola
    {
        /// <summary>
        /// Metoda zwraca True jesli na fakturze organicznialiśmy stawkę VAT
        /// </summary>
        /// <param name="iddok">Id faktury</param>
        /// <returns></returns>
        public bool CzyJest(string iddok)
        {
            string zapytanie = null;
            bool czyJest = false;
            
            czyJest = false;
            long idDokumentu;
            // A non-numeric iddok returns false without running a query, and parsing and printing
            // with the invariant culture keeps only the number in the query text. For example,
            // "42" queries iddok=42, while "42a" returns false.
            if (!long.TryParse(iddok, NumberStyles.Integer, CultureInfo.InvariantCulture, out idDokumentu))
            {
                return czyJest;
            }
            zapytanie = "SELECT * FROM vat  where iddok=" + idDokumentu.ToString(CultureInfo.InvariantCulture) + " ";
            daneZBazy = new ZestawRekordowService(zapytanie);
            // A document counts as found when czyKoniec() is false straight after the query.
            if (!daneZBazy.czyKoniec())
            {
                czyJest = true;
            }
            return czyJest;
        }

        /// <summary>
        /// Metoda usuwa wszystkie stawki VAT z faktury
        /// </summary>
        /// <param name="Id">Id faktury</param>
        /// <returns></returns>
        public bool Usun(int Id)
        {
            string zapytanie = null;
            zapytanie = " delete from vat where iddok=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(zapytanie);
            // Returns true whatever the delete affected, including when the document had no rows.
            return true;
        }

        public void Dodaj()
        {
            // When MySql is 1, each decimal is printed in the current culture and every
            // mDanePodstawowe.Przecinek is replaced by '.'; for example, 23,50 becomes 23.50 when
            // Przecinek is ','. The timestamp then uses yyyy-MM-dd HH:mm:ss, and otherwise all
            // values keep the current culture's format.
            object[,] par = new object[11, 2] { { Pole_FIRMA, mDanePodstawowe.IDFirmy }, { Pole_IDDOK, _iddok },
                                            { Pole_VATW, mDanePodstawowe.MySql == 1 ? _vatStawkaWartosc.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vatStawkaWartosc.ToString() }, { Pole_VATNAZWA, _vatStawka },
                                            { Pole_NETTO, mDanePodstawowe.MySql == 1 ? _netto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto.ToString() },
                                            { Pole_VAT, mDanePodstawowe.MySql == 1 ? _vat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat.ToString() },
                                            { Pole_BRUTTO, mDanePodstawowe.MySql == 1 ? _brutto.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto.ToString() },
                                            { Pole_NETTO_WALUTA, mDanePodstawowe.MySql == 1 ? _netto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _netto_waluta.ToString() },
                                            { Pole_VAT_WALUTA, mDanePodstawowe.MySql == 1 ? _vat_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _vat_waluta.ToString()},
                                            { Pole_BRUTTO_WALUTA, mDanePodstawowe.MySql == 1 ? _brutto_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _brutto_waluta.ToString() },
                                            { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() } };
            // Pole_VAT ("vat") serves as the table name here. The empty condition matches the
            // other Dodaj methods, unlike Zapisz and Aktualizacja5110, which pass a
            // where-condition, and the returned value is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy(Pole_VAT,
                par, "");
        }
    }
}
