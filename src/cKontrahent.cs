/*
 * Reads and writes contractor rows in the klienci table. The three lookup methods load matching
 * rows with status 0 into daneZBazy, so the inherited getters can read them, and report whether
 * any row was found. Usun deletes a contractor outright only when no dok row refers to it.
 * Otherwise it asks the user and sets status to 1 instead. Dodaj and Zapisz build column-value
 * tables from the protected fields set earlier and hand them to ZapiszDoBazy, while ZapiszNotatke
 * updates the note alone.
 */
using System;

//Klasa oblusugujaca kontrahenta


namespace ZaldeVel
{
    class cKontrahent : cKontrahentPola
	{
        //Czy jest
        public bool CzyJest()
        {
            bool _czy = false;
            string _sql = "select * from klienci  where status = 0  and id=" + _mId.ToString();

            // The record set is replaced even when nothing matches, so later getter calls see the
            // result of this query.
            daneZBazy = new ZestawRekordowService(_sql);

            // True when the query returned at least one row.
            if (daneZBazy.czyKoniec() == false)
                _czy = true;

            return _czy;

        }

        /// <summary>
        /// Same as CzyJest, but takes the id as a parameter instead of using _mId.
        /// </summary>
        public bool CzyJestPoId(int id)
        {
            bool _czy = false;
            string _sql = "select * from klienci  where status = 0  and id=" + id.ToString();

            daneZBazy = new ZestawRekordowService(_sql);

            if (daneZBazy.czyKoniec() == false)
                _czy = true;

            return _czy;

        }
        //--------------------------------------------
        public bool CzyJestKod(string kod)
        {
            bool _czy = false;
            // The code goes through KonwersjaDoSql before it is placed between quotes. More than
            // one contractor with status 0 and this code still gives true.
            string _sql = "select * from klienci  where status=0  and indeks='" + cFunkcje.KonwersjaDoSql(kod) + "'";

            daneZBazy = new ZestawRekordowService(_sql);

            if (daneZBazy.czyKoniec() == false)
                _czy = true;

            return _czy;

        }

        public static bool Usun(int Id)
        {
            // Whether any document refers to the contractor decides between a hard delete and a
            // status change.
            string _sql = "select id  from dok  where idkontr=" + Id.ToString();

            ZestawRekordowService _zrs = new ZestawRekordowService(_sql);

            // With no documents, the row is deleted and true is returned without asking.
            if (_zrs.czyKoniec())
            {
                _sql = " delete from klienci  where id=" + Id.ToString();
                mDanePodstawowe.mDB.querySql(_sql);
                return true;
            }
            else
            {
                // Any answer other than Yes cancels, returns false and leaves the row untouched.
                if (cFunkcje.OknoWiadomosciPytanie("Czy jesteś pewien? Kontrahent jest powiązany z dokumentem.") != System.Windows.Forms.DialogResult.Yes)
                    return false;
                else
                {
                    // Status 1 hides the contractor from the lookups above, which all require
                    // status 0, while the row stays for the documents that refer to it.
                    object[,] _tablica =
                    {
                       {Pole_STATUS, 1},
                    };

                    string _where = " id=" + Id.ToString();
                    mDanePodstawowe.mDB.ZapiszDoBazy("klienci", _tablica, _where);
                    return true;
                }
            }
        }

        //---------------------------------
        public void Dodaj()
        {
            // An empty or null name stops the insert without notice, so mId_insert keeps its
            // earlier value.
            if (string.IsNullOrEmpty(_nazwa))
                return;

            // The firm comes from mDanePodstawowe.IDFirmy and status is written as 0, so a new
            // contractor is found by the lookups. Rabat gets the same separator swap as other
            // decimals when MySql is 1.
            object[,] _tablica =
            {
                 {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                 { Pole_OSOBA_FIZYCZNA, _osobaFizyczna},
                { Pole_NAZWA, _nazwa },
                { Pole_INDEKS, _indeks  },
                { Pole_ULICA, _ulica },
                { Pole_NR_DOMU, _nrDomu  },
                { Pole_NR_LOKALU, _nrLokalu  },
                { Pole_KOD_POCZTOWY, _kodPocztowy  },
                { Pole_MIEJSCOWOSC, _miejscowosc  },
                { Pole_KRAJ, _kraj },
                { Pole_KRAJ_ID, _kraj_id },
                { Pole_NIP, _nip   },
                { Pole_PESEL, _pesel },
                { Pole_NR_DOWODU, _nrDowodu },
                { Pole_NIP_PREFIX_UE, _nipPrefixUE   },
                { Pole_REGON, _regon   },
                { Pole_GLN, _GLN },
                { Pole_OSOBA, _osoba },
                { Pole_TEL, _tel },
                { Pole_EMAIL, _email },
                { Pole_BANK, _bank },
                { Pole_NR_KONTA, _nrKonta },
                { Pole_KONTAKT, _kontakt },
                { Pole_ODBIORCA, _odbiorca },
                { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() },
                { Pole_ODBIORCA2, _odbiorca2 },
                { Pole_ULICA_ODBIORCA, _ulicaOdbiorca },
                { Pole_NR_DOMU_ODBIORCA, _nrDomuOdbiorca },
                { Pole_NR_LOKALU_ODBIORCA, _nrLokaluOdbiorca },
                { Pole_KOD_POCZTOWY_ODBIORCA, _kodPocztowyOdbiorca },
                { Pole_MIEJSCOWOSC_ODBIORCA, _miejscowoscOdbiorca },
                { Pole_KRAJ_ODBIORCA, _krajOdbiorca },
                { Pole_KRAJ_ODBIORCA_ID, _krajOdbiorcaId },
                { Pole_NIP_ODBIORCY, _nipOdbiorcy },
                { Pole_REGON_ODBIORCY, _regonOdbiorcy },
                { Pole_GLN_ODBIORCA, _GLNOdbiorca },
                { Pole_HANDLOWIEC, _handlowiec },
                { Pole_OPIS, _opis },
                { Pole_KRS, _krs },
                { Pole_RABAT, mDanePodstawowe.MySql == 1 ? _rabat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rabat.ToString() },
                { Pole_DOMYSLNY_TERMIN, _domyslnyTermin },
                { Pole_STATUS, "0" },
                { Pole_NOTATKA, _notatka },
                { Pole_TYP_DOSTAWCA, _typ_dostawca },
                { Pole_TYP_ODBIORCA, _typ_odbiorca },
                { Pole_JPK_TP, _jpk_tp },
                { Pole_DOMYSLNY_ID_BANKU, _domyslnyIdBanku },
                { Pole_CENNIK, _cennik },
                { Pole_JST, _jst }
               
            };

            // The obcy column is appended through DodajPoleDoTablicy only when _obcy is positive;
            // otherwise the insert leaves it out.
            if (_obcy > 0)
                cFunkcje.DodajPoleDoTablicy(ref _tablica, Pole_OBCY, _obcy.ToString());

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("klienci", _tablica, "");
        }

        //---------------------------------
        public void Zapisz(int Id)
        {
            // Same empty-name guard as Dodaj, so no update runs.
            if (string.IsNullOrEmpty(_nazwa))
                return;

            // Unlike Dodaj, the firm and obcy columns are not written, and status takes _status,
            // so saving can also change whether the lookups find the contractor.
            object[,] _tablica =
            {
                 { Pole_OSOBA_FIZYCZNA, _osobaFizyczna},
                 { Pole_NAZWA, _nazwa },
                { Pole_INDEKS, _indeks  },
                { Pole_ULICA, _ulica },
                { Pole_NR_DOMU, _nrDomu  },
                { Pole_NR_LOKALU, _nrLokalu  },
                { Pole_KOD_POCZTOWY, _kodPocztowy  },
                { Pole_MIEJSCOWOSC, _miejscowosc  },
                { Pole_KRAJ, _kraj },
                { Pole_KRAJ_ID, _kraj_id },
                { Pole_NIP, _nip  },
                { Pole_PESEL, _pesel },
                { Pole_NR_DOWODU, _nrDowodu },
                { Pole_NIP_PREFIX_UE, _nipPrefixUE  },
                { Pole_REGON, _regon   },
                { Pole_GLN, _GLN },
                { Pole_OSOBA, _osoba },
                { Pole_TEL, _tel },
                { Pole_EMAIL, _email },
                { Pole_BANK, _bank },
                { Pole_NR_KONTA, _nrKonta  },
                { Pole_KONTAKT, _kontakt },
                { Pole_ODBIORCA, _odbiorca },
                { Pole_ODBIORCA2, _odbiorca2 },
                { Pole_NIP_ODBIORCY, _nipOdbiorcy },
                { Pole_REGON_ODBIORCY, _regonOdbiorcy },
                { Pole_GLN_ODBIORCA, _GLNOdbiorca },
                { Pole_ULICA_ODBIORCA, _ulicaOdbiorca },
                { Pole_NR_DOMU_ODBIORCA, _nrDomuOdbiorca },
                { Pole_NR_LOKALU_ODBIORCA, _nrLokaluOdbiorca },
                { Pole_AKTUALIZACJA, mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString() },
                { Pole_OPIS, _opis },
                { Pole_KOD_POCZTOWY_ODBIORCA, _kodPocztowyOdbiorca },
                { Pole_MIEJSCOWOSC_ODBIORCA, _miejscowoscOdbiorca },
                { Pole_KRAJ_ODBIORCA, _krajOdbiorca },
                 { Pole_KRAJ_ODBIORCA_ID, _krajOdbiorcaId },
                { Pole_HANDLOWIEC, _handlowiec },
                { Pole_KRS, _krs },
                { Pole_RABAT, mDanePodstawowe.MySql == 1 ? _rabat.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rabat.ToString() },
                { Pole_DOMYSLNY_TERMIN, _domyslnyTermin },
                { Pole_NOTATKA, _notatka },
                { Pole_TYP_DOSTAWCA, _typ_dostawca },
                { Pole_TYP_ODBIORCA, _typ_odbiorca },
                { Pole_JPK_TP, _jpk_tp },
                { Pole_DOMYSLNY_ID_BANKU, _domyslnyIdBanku },
                { Pole_CENNIK, _cennik },
                { Pole_STATUS, _status },
                { Pole_JST, _jst }
            };

            string _where = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", _tablica, _where);
        }

        //--------------------------------------------
        public void ZapiszNotatke(int Id, string Notatka)
        {
            // Ids below 1 are ignored.
            if (Id < 1)
                return;

            // Notatka is written as passed, with no conversion in this method.
            object[,] _tablica =
            {
                { Pole_NOTATKA, Notatka },
            };

            string _where = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", _tablica, _where);
        }
	}
}
