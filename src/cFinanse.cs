/*
 * Reads and writes financial documents in the finanse table and rebuilds the daily cash and bank
 * reports kept in raport_kasowy. Callers fill the inherited instance fields and then call Dodaj,
 * which renumbers the document before saving it, or Zapisz, which overwrites an existing row by
 * id. Both build a two-column array of column names and values that
 * mDanePodstawowe.mDB.ZapiszDoBazy consumes. Raport_kasowy and Raport_bankowy recompute one day
 * from the finanse sums, then walk every later report row so that each opening equals the previous
 * closing. The static helpers return recordsets or SQL text for lists, sums and maximum numbers,
 * and most of them filter by mDanePodstawowe.IDFirmy.
 */
using System;
using Devart.Data.MySql;
using ZaldeVel.Sprzedaz.Numeracja;
using ZaldeVel.Class;

namespace ZaldeVel
{
    /// <summary>
    /// The underscore fields (_typ, _data, _nr, _kwota and the rest) hold the document being saved.
    /// The Pole_ names supply the column names used in the arrays and recordset reads. daneZBazy is
    /// shared across CzyJest, CzyJestIdPoNumerze and the renumbering methods, so each call replaces
    /// the previous result set.
    /// </summary>
    class cFinanse : cFinansePola
    {
        /// <summary>
        /// The constant holds TABELA.FINANSE. The queries in this class still spell the table name
        /// finanse literally, so changing this value does not redirect them.
        /// </summary>
        internal const string tabela = TABELA.FINANSE;


        /// <summary>
        /// Wyszukuje id dokumentu po numerze
        /// </summary>
        /// <param name="numerDokumentu"></param>
        /// <returns></returns>
        public int CzyJestIdPoNumerze(string numerDokumentu)
        {
            // The number is matched with LIKE, not with equality, and only within the current
            // firm. If several rows match, the id comes from the first row the recordset returns.
            // The result set stays in daneZBazy after the call. When nothing matches, 0 is
            // returned.
            string sql = "select * from finanse where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and nazwa like '" + cFunkcje.KonwersjaDoSql(numerDokumentu) + "' ";
            daneZBazy = new ZestawRekordowService(sql);
            if (daneZBazy.czyKoniec() == true) { return 0; }
            return daneZBazy.wartoscCalkowita("id");
        }

        /// <summary>
        /// Loads the row with this id into daneZBazy so the caller can read its columns. The query
        /// has no firm filter. An unknown id leaves an empty recordset rather than raising an
        /// error.
        /// </summary>
        public void CzyJest(int id)
        {
            string zapytanie = null;
            zapytanie = "select * from finanse where id=" + id.ToString();
            daneZBazy = new ZestawRekordowService(zapytanie);

        }

        /// <summary>
        /// Oblicza jakie sa zamkniecia w raporcie kasowym i odpowiednio wpisuje je do dalszych dni.
        /// </summary>
        /// <param name="DzienJakiPoprawiamy"></param>
        public void Raport_kasowy(DateTime DzienJakiPoprawiamy)
        {
            IZestawRekordowService zestawRekordow;
            IZestawRekordowService cmd;
            string sql = null;
            // Restricts every sum in this method to the document types listed in
            // FinansoweTylkoKasa. Raport_bankowy uses the bank list instead.
            string typy = cTypDokZapytanieSelect.FinansoweTylkoKasa;
            // Adds up the day's subtyp 0 amounts of the current firm into wplaty. Rows are
            // compared on data equality, so only documents dated exactly on this day count.
            sql = "SELECT sum(kwota) as wplata FROM " +
              "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=0 and (data=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DzienJakiPoprawiamy) + ") " +
              " and typ in (" + typy + ")";
            zestawRekordow = new ZestawRekordowService(sql);
            decimal wplaty = System.Convert.ToDecimal(zestawRekordow.wartoscDziesietna("wplata"));


            sql = "SELECT sum(kwota) as wyplata FROM " +
              "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=1 and " +
                " (data=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DzienJakiPoprawiamy) + ") " +
              " and typ in (" + typy + ")";
            zestawRekordow = new ZestawRekordowService(sql);
            // The subtyp 1 sum is negated, so a summed kwota of -150 yields wyplaty 150. The
            // formula otwarcia + wplaty - wyplaty relies on this positive value.
            decimal wyplaty = System.Convert.ToDecimal((-1) * zestawRekordow.wartoscDziesietna("wyplata"));

            DateTime zmienna = new DateTime();
            // The opening balance comes from the closing of the newest typ 0 report dated on or
            // before the previous day. This means days without a report inherit the last earlier
            // closing.
            zmienna = DzienJakiPoprawiamy.AddDays(-1);

            // Both branches pick the same single newest row. The MySQL branch does it with ORDER
            // BY ... LIMIT 1, the other with SELECT TOP 1.
            if (mDanePodstawowe.MySql == 1)
            {
                sql = "SELECT " +
                  "  data, zamkniecia FROM " +
                  "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=0 and data<=" +
                  OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zmienna) +
                  "  order by data desc limit 1";
            }
            else
            {
                sql = "SELECT top 1" +
                  "  data, zamkniecia FROM " +
                  "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=0 and data<=" +
                  OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zmienna) +
                  " order by data desc";


            }
            zestawRekordow = new ZestawRekordowService(sql);

            decimal otwarcia = new decimal();
            otwarcia = 0;
            // When no earlier report exists, the day opens at 0.
            if (zestawRekordow.czyKoniec() == false)
            {
                otwarcia = System.Convert.ToDecimal(zestawRekordow.wartoscDziesietna("zamkniecia"));
            }
            zestawRekordow.Close();

            // Looks for an existing report row for this very day, so the method can choose between
            // update and insert.
            sql = "SELECT " +
              "  id FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=0 and data=" +
              OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DzienJakiPoprawiamy);
            zestawRekordow = new ZestawRekordowService(sql);
            cRaportKasowy wpis = new cRaportKasowy
            {
                data = DzienJakiPoprawiamy,
                nazwa = "RK " +
            (DzienJakiPoprawiamy - System.Convert.ToDateTime(DzienJakiPoprawiamy.Year.ToString() + "/01/01")).TotalDays.ToString() + "/" +
            DzienJakiPoprawiamy.Year.ToString().Substring(2),
                saldo = wplaty - wyplaty,
                typ = 0,
                otwarcia = otwarcia,
                zamkniecia = otwarcia + wplaty - wyplaty,
                wplaty = wplaty,
                wyplaty = wyplaty
            };

            string DataZapytania = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DzienJakiPoprawiamy);

            // An existing row is overwritten by its id. Any other typ 0 row with the same firm and
            // date is then deleted, so exactly one report per day remains. With no existing row, a
            // new one is added.
            if (zestawRekordow.czyKoniec() == false)
            {
                wpis.Zapisz(zestawRekordow.wartoscCalkowita("id"));
                sql = "delete " +
              "  FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=0 and data=" +
              DataZapytania + " and id<>" + zestawRekordow.wartoscCalkowita("id").ToString() + " ";

                mDanePodstawowe.mDB.querySql(sql);
            }
            else
            {
                wpis.Dodaj();
            }
            zestawRekordow.Close();

            // Every later cash report must be recomputed, because a change on this day shifts all
            // following openings and closings.
            sql = "SELECT * FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=0 and data>" +
              DataZapytania +
              " order by data  ";
            zestawRekordow = new ZestawRekordowService(sql);
            // otwarcia now becomes a running balance. Before each later row is processed, it holds
            // the closing of the previous processed row.
            otwarcia = otwarcia + wplaty - wyplaty;
            while (zestawRekordow.czyKoniec() == false)
            {
                sql = "SELECT sum(kwota) as wplata FROM " +
                "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() +
                " and subtyp=0 and (data=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zestawRekordow.wartoscData(cFinansePola.Pole_DATA)) + ") " +
                " and finanse.typ in (" + typy + ")";
                cmd = new ZestawRekordowService(sql);
                wplaty = cmd.wartoscDziesietna("wplata");


                sql = "SELECT sum(kwota) as wyplata FROM " +
                "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=1 and " +
                  " (data=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zestawRekordow.wartoscData(cFinansePola.Pole_DATA)) + ") " +
                " and finanse.typ in (" + typy + ")";
                cmd = new ZestawRekordowService(sql);
                wyplaty = (-1) * cmd.wartoscDziesietna("wyplata");
                cmd.Close();

                // A fresh entry keeps the later row's stored name and typ and replaces only the
                // amounts. For example, a closing of 1150 followed by wplaty 0 and wyplaty 50
                // gives opening 1150 and closing 1100.
                wpis = new cRaportKasowy();
                wpis.data = zestawRekordow.wartoscData(Pole_DATA);
                wpis.nazwa = zestawRekordow.wartoscTekstowa(Pole_NAZWA);
                wpis.saldo = wplaty - wyplaty;
                wpis.otwarcia = otwarcia;
                wpis.typ = zestawRekordow.wartoscCalkowita(Pole_TYP);
                otwarcia = otwarcia + wplaty - wyplaty;
                wpis.zamkniecia = otwarcia;
                wpis.wplaty = wplaty;
                wpis.wyplaty = wyplaty;
                // Saving by id comes before the delete, whose id<> condition then removes any
                // duplicate rows for that later date while keeping this one.
                wpis.Zapisz(zestawRekordow.wartoscCalkowita("id"));
                sql = "delete " +
              "  FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=0 and data=" +
              OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zestawRekordow.wartoscData(cFinansePola.Pole_DATA)) +
              " and id<>" + zestawRekordow.wartoscCalkowita("id").ToString() + " ";

                mDanePodstawowe.mDB.querySql(sql);
                wpis.Close();

                // Advances to the next later report. The loop ends once czyKoniec reports the end
                // of the recordset.
                zestawRekordow.nastepnyRekord();
            }
            zestawRekordow.Close();
        }

        /// <summary>
        /// Oblicza jakie sa zamkniecia w raporcie bankowym i odpowiednio wpisuje je do dalszych dni.
        /// </summary>
        /// <param name="mData"></param>
        public void Raport_bankowy(DateTime mData)
        {
            IZestawRekordowService zestawRekordow;
            IZestawRekordowService cmd;
            string sql = null;
            // The same algorithm as Raport_kasowy, but with the bank document types and report
            // rows of typ 1 in the same raport_kasowy table.
            string typy = cTypDokZapytanieSelect.FinansoweTylkoBank;

            sql = "SELECT sum(kwota) as wplata FROM " +
            "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=0 and (data=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(mData) +
            ") " +
              " and finanse.typ in (" + typy + ") " +
            " ;";

            zestawRekordow = new ZestawRekordowService(sql);
            decimal wplaty = zestawRekordow.wartoscDziesietna("wplata");

            sql = "SELECT sum(kwota) as wyplata FROM " +
              "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=1 and (data=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(mData) + ") " +
              " and finanse.typ in (" + typy + ") " +
            " ;";

            zestawRekordow = new ZestawRekordowService(sql);
            // Negated for the same reason as in Raport_kasowy: a subtyp 1 sum of -80 becomes
            // wyplaty 80.
            decimal wyplaty = (-1) * zestawRekordow.wartoscDziesietna("wyplata");

            DateTime zmienna = new DateTime();
            // The opening is the closing of the newest typ 1 report on or before the previous day,
            // or 0 when none exists.
            zmienna = mData.AddDays(-1);

            if (mDanePodstawowe.MySql == 1)
            {
                sql = "SELECT " +
                "  data, zamkniecia FROM " +
                "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=1 and data<=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zmienna) + " order by data desc limit 1;";
            }
            else
            {
                sql = "SELECT top 1" +
                "  data, zamkniecia FROM " +
                "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=1 and data<=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zmienna) + " order by data desc;";
            }

            zestawRekordow = new ZestawRekordowService(sql);

            decimal otwarcia = 0;
            if (zestawRekordow.czyKoniec() == false)
            {
                otwarcia = zestawRekordow.wartoscDziesietna("zamkniecia");
            }
            zestawRekordow.Close();


            sql = "SELECT " +
            "  id FROM " +
            "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() +
            " and typ=1 and data=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(mData);
            zestawRekordow = new ZestawRekordowService(sql);
            cRaportKasowy wpis = new cRaportKasowy
            {
                data = mData,
                nazwa = "RB " +
            (mData - System.Convert.ToDateTime(mData.Year.ToString() + "/01/01")).TotalDays.ToString() + "/" +
            mData.Year.ToString().Substring(2),
                saldo = wplaty - wyplaty,
                otwarcia = otwarcia,
                typ = 1,
                zamkniecia = otwarcia + wplaty - wyplaty,
                wplaty = wplaty,
                wyplaty = wyplaty
            };

            // An existing row for the day is updated, and other typ 1 rows with the same date are
            // deleted. Otherwise a new report row is added.
            if (zestawRekordow.czyKoniec() == false)
            {
                wpis.Zapisz(zestawRekordow.wartoscCalkowita("id"));

                sql = "delete " +
              "  FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=1 and data=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(mData)
            + " and id<>" + zestawRekordow.wartoscCalkowita("id").ToString() + " ";

                mDanePodstawowe.mDB.querySql(sql);
            }
            else
            {
                wpis.Dodaj();
            }

            sql = "SELECT * FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=1 and data>"
            + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(mData) + " order by data";
            zestawRekordow = new ZestawRekordowService(sql);
            // The corrected day's closing becomes the running opening for the walk over later bank
            // reports in date order.
            otwarcia = otwarcia + wplaty - wyplaty;
            while (zestawRekordow.czyKoniec() == false)
            {

                sql = "SELECT sum(kwota) as wplata FROM " +
              "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=0 and (data=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zestawRekordow.wartoscData(cFinansePola.Pole_DATA))
            + ") " +
                " and finanse.typ in (" + typy + ") ";
                cmd = new ZestawRekordowService(sql);
                wplaty = cmd.wartoscDziesietna("wplata");



                sql = "SELECT sum(kwota) as wyplata FROM " +
                "  finanse  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=1 and " +
                  " (data=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zestawRekordow.wartoscData(cFinansePola.Pole_DATA))
                + ") " +
                  " and finanse.typ in (" + typy + ") ";
                cmd = new ZestawRekordowService(sql);
                wyplaty = (-1) * cmd.wartoscDziesietna("wyplata");
                cmd.Close();

                // zamkniecia is computed here from the running otwarcia before otwarcia is
                // advanced on the next statement. The result matches the order used in
                // Raport_kasowy.
                wpis = new cRaportKasowy
                {
                    data = zestawRekordow.wartoscData(cFinansePola.Pole_DATA),
                    nazwa = zestawRekordow.wartoscTekstowa(cFinansePola.Pole_NAZWA),
                    saldo = wplaty - wyplaty,
                    otwarcia = otwarcia,
                    typ = zestawRekordow.wartoscCalkowita(cFinansePola.Pole_TYP),
                    zamkniecia = otwarcia + wplaty - wyplaty,
                    wplaty = wplaty,
                    wyplaty = wyplaty
                };
                otwarcia = otwarcia + wplaty - wyplaty;
                // The row is updated by its id before duplicates for that date are removed, which
                // keeps the updated row itself.
                wpis.Zapisz(zestawRekordow.wartoscCalkowita("id"));

                if (mDanePodstawowe.MySql == 1)
                {
                    sql = "delete " +
              "  FROM " +
              "  raport_kasowy  where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and typ=1 and data=" +
            OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(zestawRekordow.wartoscData(cFinansePola.Pole_DATA))
            + " and id<>" + zestawRekordow.wartoscCalkowita("id").ToString();
                }
                mDanePodstawowe.mDB.querySql(sql);
                wpis.Close();
                zestawRekordow.nastepnyRekord();
            }
            zestawRekordow.Close();
        }

        public bool Usun(int Id)
        {
            // The date, type and number are read before anything is deleted, because the numbering
            // rollback below needs them after the row is gone.
            IZestawRekordowService z2 = new ZestawRekordowService("SELECT data,typ,nr FROM " +
                " finanse where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and id= " + Id.ToString());
            z2.wartoscData(Pole_DATA);

            //usun pozycje z finanse
            cFinansePoz.Usun(Id);
            UsunZTabeli(Id, "finanse");
            cTypDok j1 = new cTypDok(z2.wartoscCalkowita(Pole_TYP));
            j1.CofniecieNumeracjio1(z2.wartoscCalkowita(Pole_NR));
            return true;
        }

        public void Dodaj()
        {
            // Loads the document type so that its name can be copied into _nazwa_dok.
            cTypDok td = new cTypDok(_typ);

            // A zero exchange rate is stored as 1.
            if (_kurs == 0m)
            {
                _kurs = 1m;
            }
            _nazwa_dok = td.nazwa;
            // Must run before the array is built. It may replace _nazwa and _nr, and the array
            // copies these fields at construction.
            SprawdzNumerDokumentu();
            // Row positions are hard-coded below: row 22 is Pole_DATA and rows 23 to 35 are
            // rewritten by index. Inserting or removing a row above them shifts every index and
            // puts values under the wrong columns.
            object[,] dodajKolumny =
	        {
	            {Pole_FIRMA,mDanePodstawowe.IDFirmy},
	            {Pole_TYP,_typ},
	            {Pole_SUBTYP,_subTyp},
	            {Pole_IDKONTR,_idK},
	            {Pole_NAZWAK,_nazwaK},
	            {Pole_INDEKS,_kodK},
	            {Pole_ULICA,_ulica },
	            {Pole_NRDOMU, _nrDomu },
	            {Pole_NRLOKALU, _nrLokalu },
	            {Pole_KOD,_kodPoczt },
	            {Pole_MIASTO,_miasto},
	            {Pole_KRAJ, _kraj },
	            {Pole_KRAJ_ID,_krajId },
	            {Pole_NIP,_nip},
	            {Pole_PESEL, _pesel },
	            {Pole_NRDOWODU, _nrDowodu },
	            {Pole_REGON,_regon },
	            {Pole_KRS, _krs },
	            {Pole_NIP_PREFIX_EU, _nipPrefixUE },
	            {Pole_NAZWA,_nazwa},
	            {Pole_NAZWA_DOK,_nazwa_dok},
	            {Pole_NR,_nr},
	            {Pole_DATA,null},

	            {Pole_KWOTA,null},
	            {Pole_KWOTA_WALUTA,null},
	            {Pole_ROZLICZONO,null},
	            {Pole_DOROZLICZENIA,null},
	            {Pole_ROZLICZ,(_rozlicz==false?"0":"1")},
	            {Pole_WYSTAWIL,_wystawil},
	            {Pole_WPLACIL,_wplacil },
	            {Pole_OPIS,_opis},
	            {Pole_KASA_ID,_kasa },
	            {Pole_BANKI_ID,_bank },
	            {Pole_MIEJSCE,_miejsce },
	            {Pole_NOTATKA,_notatka },
	            {Pole_AKTUALIZACJA,(mDanePodstawowe.MySql==1?System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"):System.DateTime.Now.ToString())}
	        };

            // MySQL receives the date as yyyy-MM-dd. Other databases receive the culture-dependent
            // DateTime.ToString text.
            if (mDanePodstawowe.MySql == 1)
            {
                dodajKolumny[22, 1] = _data.ToString("yyyy-MM-dd");
            }
            else
            {
                dodajKolumny[22, 1] = _data.ToString();
            }
            dodajKolumny[23, 0] = Pole_KWOTA;
            // For MySQL, the mDanePodstawowe.Przecinek string in the decimal text is replaced with
            // a dot. With a comma there, 12,50 is written as 12.50.
            dodajKolumny[23, 1] = (mDanePodstawowe.MySql == 1 ? _kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota.ToString());
            dodajKolumny[24, 0] = Pole_KWOTA_WALUTA;
            dodajKolumny[24, 1] = mDanePodstawowe.MySql == 1 ? _kwotaWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwotaWaluta.ToString();
            dodajKolumny[25, 0] = Pole_ROZLICZONO;
            dodajKolumny[25, 1] = mDanePodstawowe.MySql == 1 ? _rozliczono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono.ToString();
            dodajKolumny[26, 0] = Pole_DOROZLICZENIA;
            dodajKolumny[26, 1] = mDanePodstawowe.MySql == 1 ? _doRozliczenia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _doRozliczenia.ToString();
            dodajKolumny[27, 0] = Pole_ROZLICZ;
            dodajKolumny[27, 1] = !_rozlicz ? "0" : "1";
            dodajKolumny[28, 0] = Pole_WYSTAWIL;
            dodajKolumny[28, 1] = _wystawil;
            dodajKolumny[29, 0] = Pole_WPLACIL;
            dodajKolumny[29, 1] = _wplacil;
            dodajKolumny[30, 0] = Pole_OPIS;
            dodajKolumny[30, 1] = _opis;
            dodajKolumny[31, 0] = Pole_KASA_ID;
            dodajKolumny[31, 1] = _kasa;
            dodajKolumny[32, 0] = Pole_BANKI_ID;
            dodajKolumny[32, 1] = _bank;
            dodajKolumny[33, 0] = Pole_MIEJSCE;
            dodajKolumny[33, 1] = _miejsce;
            dodajKolumny[34, 0] = Pole_NOTATKA;
            dodajKolumny[34, 1] = _notatka;
            dodajKolumny[35, 0] = Pole_AKTUALIZACJA;
            dodajKolumny[35, 1] = (mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : System.DateTime.Now.ToString());

            object[,] wartosci = dodajKolumny;


            // Currency, rate and the zDnia date are appended only when _zDnia is later than the
            // fixed cutoff. An unset DateTime, which falls in year 1, leaves those three columns
            // out of the row.
            if (_zDnia > Convert.ToDateTime("1990-01-01"))
            {
                cFunkcje.DodajPoleDoTablicy(ref wartosci, Pole_WALUTA, _waluta);
                cFunkcje.DodajPoleDoTablicy(ref wartosci, Pole_KURS, mDanePodstawowe.MySql == 1 ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kurs.ToString());
                cFunkcje.DodajPoleDoTablicy(ref wartosci, Pole_ZDNIA, mDanePodstawowe.MySql == 1 ? _zDnia.ToString("yyyy-MM-dd") : _zDnia.ToString());
            }
            // The call is made with an empty condition string, unlike Zapisz, which passes a firm
            // and id condition. Its return value is kept in mId_insert.
            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("finanse", wartosci, "");
        }

        /// <summary>
        /// Sprawdza czy numeracja jest ok i zmienia na ile trzeba
        /// </summary>
        private void SprawdzNumerDokumentu()
        {
            // The numbering depends on document type and date. _typ and _data must therefore be
            // set before Dodaj calls this method.
            KolejnyNumerFinanse kn = new KolejnyNumerFinanse(_typ, _data);
            kn.SprawdzNumer(_nr);
            _nazwa = kn.NumerDokumentu;
            // Both the full document name and the numeric counter are overwritten with the values
            // returned by KolejnyNumerFinanse.
            _nr = Convert.ToInt32(kn.NumerBierzacy);
        }

        public int JakiTyp(string typ)
        {
            int typF = 0;
            // If positioning on the cached type list throws, a new cTypDok(0) is built, refreshed
            // and kept in _typyDokumentow. Later calls then reuse it.
            try
            {
                _typyDokumentow.pierwszyRekord();
            }
            catch
            {
                _typyDokumentow = new cTypDok(0);
                _typyDokumentow.Odswiez();
                _typyDokumentow.pierwszyRekord();
            }
            // Scans the type list for a Skrot equal to the argument and returns that type's id.
            // When no Skrot matches, the result stays 0.
            while (_typyDokumentow.czyPoczatek() == false)
            {
                if (_typyDokumentow.Skrot == typ)
                {
                    typF = _typyDokumentow.id;
                    break;
                }
                _typyDokumentow.nastepnyRekord();
            }
            return typF;
        }

        public void Zapisz(int Id)
        {
            cTypDok td = new cTypDok(_typ);
            // A document with an empty or null name is skipped entirely, and nothing is written.
            if (String.IsNullOrEmpty(_nazwa) == true) { return; }

            if(_kurs == 0){_kurs = 1;}

            _nazwa_dok = td.nazwa;
            // The index layout differs from Dodaj: Pole_DATA is row 21 and rows 22 to 34 are
            // rewritten by index. There is no firm column here, and no renumbering happens, so
            // _nazwa and _nr are written as they are.
            object[,] dodajKolumny = 
	        {
	            {Pole_NAZWA,_nazwa},
	            {Pole_NR,_nr},
	            {Pole_TYP,_typ},
	            {Pole_SUBTYP,_subTyp},
	            {Pole_IDKONTR,_idK},
	            {Pole_NAZWAK,_nazwaK},
	            {Pole_INDEKS,_kodK},
	            {Pole_ULICA,_ulica },
	            {Pole_NRDOMU, _nrDomu },
	            {Pole_NRLOKALU, _nrLokalu },
	            {Pole_KOD,_kodPoczt },
	            {Pole_MIASTO,_miasto},
	            {Pole_KRAJ, _kraj },
	            {Pole_KRAJ_ID,_krajId },
	            {Pole_NIP,_nip},
	            {Pole_PESEL, _pesel },
	            {Pole_NRDOWODU, _nrDowodu },
	            {Pole_REGON,_regon },
	            {Pole_KRS, _krs },
	            {Pole_NIP_PREFIX_EU, _nipPrefixUE },
	            {Pole_NAZWA_DOK,_nazwa_dok},
	            {Pole_DATA,null},
	            {Pole_KWOTA,null},
	            {Pole_KWOTA_WALUTA,null},
	            {Pole_ROZLICZONO,null},
	            {Pole_DOROZLICZENIA,null},
	            {Pole_ROZLICZ,(_rozlicz==false?"0":"1")},
	            {Pole_WYSTAWIL,_wystawil},
	            {Pole_WPLACIL,_wplacil },
	            {Pole_OPIS,_opis},
	            {Pole_KASA_ID,_kasa },
	            {Pole_BANKI_ID,_bank },
	            {Pole_MIEJSCE,_miejsce },
	            {Pole_NOTATKA,_notatka },
	            {Pole_AKTUALIZACJA,(mDanePodstawowe.MySql==1?System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"):System.DateTime.Now.ToString())}
	        };

            if (mDanePodstawowe.MySql == 1)
            {
                dodajKolumny[21, 1] = _data.ToString("yyyy-MM-dd");
            }
            else
            {
                dodajKolumny[21, 1] = _data.ToString();
            }
            dodajKolumny[22, 0] = Pole_KWOTA;
            dodajKolumny[22, 1] = (mDanePodstawowe.MySql == 1 ? _kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota.ToString());
            dodajKolumny[23, 0] = Pole_KWOTA_WALUTA;
            dodajKolumny[23, 1] = mDanePodstawowe.MySql == 1 ? _kwotaWaluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwotaWaluta.ToString();
            dodajKolumny[24, 0] = Pole_ROZLICZONO;
            dodajKolumny[24, 1] = mDanePodstawowe.MySql == 1 ? _rozliczono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono.ToString();
            dodajKolumny[25, 0] = Pole_DOROZLICZENIA;
            dodajKolumny[25, 1] = mDanePodstawowe.MySql == 1 ? _doRozliczenia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _doRozliczenia.ToString();
            dodajKolumny[26, 0] = Pole_ROZLICZ;
            dodajKolumny[26, 1] = !_rozlicz ? "0" : "1";
            dodajKolumny[27, 0] = Pole_WYSTAWIL;
            dodajKolumny[27, 1] = _wystawil;
            dodajKolumny[28, 0] = Pole_WPLACIL;
            dodajKolumny[28, 1] = _wplacil;
            dodajKolumny[29, 0] = Pole_OPIS;
            dodajKolumny[29, 1] = _opis;
            dodajKolumny[30, 0] = Pole_KASA_ID;
            dodajKolumny[30, 1] = _kasa;
            dodajKolumny[31, 0] = Pole_BANKI_ID;
            dodajKolumny[31, 1] = _bank;
            dodajKolumny[32, 0] = Pole_MIEJSCE;
            dodajKolumny[32, 1] = _miejsce;
            dodajKolumny[33, 0] = Pole_NOTATKA;
            dodajKolumny[33, 1] = _notatka;
            dodajKolumny[34, 0] = Pole_AKTUALIZACJA;
            dodajKolumny[34, 1] = (mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : System.DateTime.Now.ToString());

            object[,] wartosci = dodajKolumny;


            // Uses the same cutoff rule as Dodaj: without a valid _zDnia, the currency columns are
            // left out of the update.
            if (_zDnia > Convert.ToDateTime("1990-01-01"))
            {
                cFunkcje.DodajPoleDoTablicy(ref wartosci, Pole_WALUTA, _waluta);
                cFunkcje.DodajPoleDoTablicy(ref wartosci, Pole_KURS, mDanePodstawowe.MySql == 1 ? _kurs.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kurs.ToString());
                cFunkcje.DodajPoleDoTablicy(ref wartosci, Pole_ZDNIA, mDanePodstawowe.MySql == 1 ? _zDnia.ToString("yyyy-MM-dd") : _zDnia.ToString());
            }

            // The update targets only the row with this id in the current firm.
            string warunek = " fir=" + mDanePodstawowe.IDFirmy.ToString() + "  and id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("finanse", wartosci, warunek);
            if (_typ != JakiTyp("KW"))
            {
                JakiTyp("KP");
            }
        }

        /// <summary>
        /// Zapisuje notatkę do dokumentu finansowego
        /// </summary>
        /// <param name="Id">Numer id dokumentu</param>
        /// <param name="Notatka">Uwagi</param>
        public void ZapiszNotatke(int Id, string Notatka)
        {
            string sql = null;
            // Ids below 1 are ignored. Only the notatka column changes, and the text goes through
            // cFunkcje.KonwersjaDoSql before being quoted.
            if (Id < 1) { return; }
            sql = "update finanse set notatka='" + cFunkcje.KonwersjaDoSql(Notatka) + "' ";
            sql = sql + " where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(sql);
        }
        /// <summary>
        /// Writes only the _rozliczono and _doRozliczenia instance fields to the row with this id
        /// in the current firm. Both values are enclosed in quotes in the SQL.
        /// </summary>
        public void ZapiszRozliczenie(int Id)
        {
            // Ids below 1 are ignored. For MySQL the culture's decimal separator is replaced with
            // a dot, as in Dodaj and Zapisz.
            if (Id < 1) { return; }
            string sql = null;
            sql = "update finanse set rozliczono='" + (mDanePodstawowe.MySql == 1 ? _rozliczono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono.ToString()) + "',dorozliczenia='" + (mDanePodstawowe.MySql == 1 ? _doRozliczenia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _doRozliczenia.ToString()) + "' ";
            sql = sql + " where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and id=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(sql);
        }

        /// <summary>
        /// Wyszukuje datę ostatniej aktualizacji dokumentów finansowych
        /// </summary>
        /// <returns></returns>
        internal static System.Data.DataTable OstatniaAktualizacja()
        {
            // Any exception is logged through cLogiBledow and null is returned, so callers must
            // handle a null table. The maximum is taken over all firms.
            try
            {
                string sql = "";
                if (mDanePodstawowe.MySql == 1)
                {
                    sql = "select max(aktualizacja) as data from finanse limit 1 ";
                }
                else
                {
                    sql = "select max(aktualizacja) as data from finanse  ";
                }
                return mDanePodstawowe.mDB.rs_datatabel(sql, 0);
            }
            catch (Exception err)
            {
                cLogiBledow.BladInny(err.Message);
                return null;
            }
        }

        /// <summary>
        /// Zwraca dokumenty z zakresu Od/ dnia - Do Dnia jeżeli od dnia jest puste to wyszukuje wszystkie od początku a jeżeli do dnia jest puste to bez ograniczenia końcowego.
        /// </summary>
        /// <param name="typ_dok">typ dokumentu jeżeli jest 0 to jest wybierany każdy dokument</param>
        /// <param name="od_dnia">od jakiego dnia startuje zapytanie</param>
        /// <param name="do_dnia">do jakiego dnia ma wyszukiwac</param>
        /// <returns></returns>
        internal static IZestawRekordowService ListaWgTypuIZakresuDat(int typ_dok, string od_dnia, string do_dnia)
        {
            string sqlOD_pomoc = null;
            string sqlDO_pomoc = null;

            string typ_dokumentu;
            // Zero means every financial type. Other values add a typ_dok condition to the text
            // placed in the type list.
            if (typ_dok == 0)
            { typ_dokumentu = cTypDokZapytanieSelect.Finansowe; } else { typ_dokumentu = cTypDokZapytanieSelect.Finansowe + " and typ_dok=" + typ_dok.ToString(); }

            if (String.IsNullOrEmpty(od_dnia) == false)
            {
                // Convert.ToDateTime throws FormatException on text that is not a date. Only
                // non-empty bounds are converted.
                sqlOD_pomoc = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(od_dnia));
            }
            if (String.IsNullOrEmpty(do_dnia) == false)
            {
                sqlDO_pomoc = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(do_dnia));
            }
            string data_od_do;

            if (String.IsNullOrEmpty(od_dnia) == false && String.IsNullOrEmpty(do_dnia) == false)
            {
                // Identical bound strings yield a single-day equality filter. Otherwise both
                // bounds are inclusive. For example, 2024-01-01 to 2024-01-31 covers the whole of
                // January.
                if (od_dnia == do_dnia)
                {
                    data_od_do = " and (data=" + sqlOD_pomoc + ")";
                }
                else
                {
                    data_od_do = " and ((data>=" + sqlOD_pomoc + ") and (data<=" + sqlDO_pomoc + "))";
                }
            }
            else if (String.IsNullOrEmpty(od_dnia) == false && String.IsNullOrEmpty(do_dnia) == true)
            {
                data_od_do = " and ((data>=" + sqlOD_pomoc + ") )";
            }
            else if (String.IsNullOrEmpty(od_dnia) == true && String.IsNullOrEmpty(do_dnia) == false)
            {
                data_od_do = " and ((data<=" + sqlDO_pomoc + "))";
            }
            else
            {
                data_od_do = "";
            }

            // This query has no firm filter, so documents of every firm are returned, ordered by
            // date and then number.
            return new ZestawRekordowService("SELECT * FROM " +
              "  finanse  where typ in (" + typ_dokumentu + ")  " + data_od_do + "   ORDER BY data ,  nr ;"
          );
        }

        /// <summary>
        /// Zwraca dokumenty kasowe lub bankowe bieżącej firmy z podanego dnia.
        /// </summary>
        /// <param name="rodzaj">Jest to rodzaj typu kasa lub bank 0 kasa a 1 bank</param>
        /// <param name="wDniu">Ten dzień potrzebuje do zapytania sql dla raportu kasowego czy bankowego</param>
        /// <returns></returns>
        internal static IZestawRekordowService ListaDlaRaportuKasowegoNaDzien(int rodzaj, string wDniu)
        {
            string sqlOD_pomoc = null;
            string typ_dokumentu;

            // 0 selects the cash types. Any other value selects the bank types.
            if (rodzaj == 0)
            {
                typ_dokumentu = cTypDokZapytanieSelect.FinansoweTylkoKasa;
            }
            else
            {
                typ_dokumentu = cTypDokZapytanieSelect.FinansoweTylkoBank;
            }

            // Only a non-empty day is converted. The query compares data with equality, so one
            // exact day is returned, sorted by number.
            if (String.IsNullOrEmpty(wDniu) == false)
            {
                sqlOD_pomoc = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(wDniu));
            }

            return new ZestawRekordowService("SELECT * FROM " +
              "  finanse   where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and data=" + sqlOD_pomoc + "  and typ in (" + typ_dokumentu + ")  " + "   ORDER BY data , nr ;"
            );
        }

        /// <summary>
        /// Zwraca sumę wszystkich wpłat bieżącej firmy przed podanym dniem (gdy dzień jest pusty, przed bieżącą datą)
        /// </summary>
        /// <param name="rodzaj">Jest to rodzaj typu kasa lub bank 0 kasa a 1 bank</param>
        /// <param name="doDnia"></param>
        /// <returns></returns>
        internal static IZestawRekordowService SumaWplatWgTypuDokumentuDoDnia(int rodzaj, string doDnia)
        {
            string typ_dokumentu;
            if (rodzaj == 0)
            {
                typ_dokumentu = cTypDokZapytanieSelect.FinansoweTylkoKasa;
            }
            else
            {
                typ_dokumentu = cTypDokZapytanieSelect.FinansoweTylkoBank;
            }

            // The comparison below is strict, so the given day itself is excluded. An empty day
            // means before today.
            if (String.IsNullOrEmpty(doDnia) == false) { doDnia = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(doDnia)); }
            else { doDnia = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DateTime.Now); }

            // Returns a one-row recordset whose wplata column holds the subtyp 0 total of the
            // current firm. Under standard SQL, SUM over no rows gives NULL.
            return new ZestawRekordowService("SELECT sum(kwota) as wplata " +
              " FROM " + "  finanse " +
              " where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=0 " +
              " and (data<" + doDnia + ")   and typ in (" + typ_dokumentu + ")");

        }

        /// <summary>
        /// Zwraca sumę wszystkich wypłat bieżącej firmy przed podanym dniem (gdy dzień jest pusty, przed bieżącą datą)
        /// </summary>
        /// <param name="rodzaj">Jest to rodzaj typu kasa lub bank 0 kasa a 1 bank</param>
        /// <param name="doDnia"></param>
        /// <returns></returns>
        internal static IZestawRekordowService SumaWyplatWgTypuDokumentuDoDnia(int rodzaj, string doDnia)
        {
            string typ_dokumentu;
            if (rodzaj == 0)
            {
                typ_dokumentu = cTypDokZapytanieSelect.FinansoweTylkoKasa;
            }
            else
            {
                typ_dokumentu = cTypDokZapytanieSelect.FinansoweTylkoBank;
            }
            // As in the payment sum, the day is excluded and an empty value means today.
            if (String.IsNullOrEmpty(doDnia) == false) { doDnia = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(Convert.ToDateTime(doDnia)); }
            else { doDnia = OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(DateTime.Now); }

            // Returns the raw subtyp 1 total in the wyplata column, without the negation that the
            // report methods apply.
            return new ZestawRekordowService("SELECT sum(kwota) as wyplata " +
              " FROM " + "  finanse " +
              " where fir=" + mDanePodstawowe.IDFirmy.ToString() + " and subtyp=1 " +
              " and  (data<" + doDnia + ")  " +
              " and typ in (" + typ_dokumentu + ")");
        }

        /// <summary>
        /// Zwraca listę wszystkich rozliczeń większych od 0 w tym zapytaniu czyli takich które sa przeplywami na kontach rozliczeniowych
        /// </summary>
        /// <param name="idKontrahent">Id kontrahenta ktorego wyszukac</param>
        /// <returns></returns>
        internal static IZestawRekordowService ListaDoRozliczeniaWiekszeOdZera(int idKontrahent)
        {
            // The query has no firm filter. Rows are sorted newest first, and by descending number
            // within a date.
            return new ZestawRekordowService(
              "select id,nazwa,data,kwota,dorozliczenia,opis " +
              " from finanse where idkontr=" + idKontrahent.ToString() + " and dorozliczenia>0 order by data desc, nr desc ");
        }

        /// <summary>
        /// Zwraca listę wszystkich rozliczeń mniejsze od 0 w tym zapytaniu czyli takich które sa przeplywami na kontach rozliczeniowych
        /// </summary>
        /// <param name="idKontrahent">Id kontrahenta ktorego wyszukac</param>
        /// <returns></returns>
        internal static IZestawRekordowService ListaDoRozliczeniaMniejszeOdZera(int idKontrahent)
        {
            // The query is the same as the positive list except for the dorozliczenia<0 condition.
            // It also has no firm filter.
            return new ZestawRekordowService(
              "select id,nazwa,data,kwota,dorozliczenia,opis " +
              " from finanse where idkontr=" + idKontrahent.ToString() + " and dorozliczenia<0 order by data desc, nr desc ");
        }

        /// <summary>
        /// Zwraca zapytanie o maksymalny numer dokumentu w zakresie dat dla zadanego typu dokumentu w finansach.
        /// </summary>
        /// <param name="typDokumentu">Typ Dokumentu</param>
        /// <param name="dataOd">Data od kiedy zaczyna sie zakres</param>
        /// <param name="dataDo">Data do kiedy trzeba zrobić zakres</param>
        /// <returns></returns>
        internal static string MaksymalnyNumerDlaTypuIZakresuDat(int typDokumentu, DateTime dataOd, DateTime dataDo)
        {
            // Returns SQL text rather than a result, so the caller executes it. The range is
            // half-open: dataOd included, dataDo excluded. For example, January 1 to February 1
            // covers all of January. The query has no firm filter.
            return "select max(nr) as numer " +
              " from finanse where typ=" + typDokumentu.ToString() + " " +
            " and ((data>=" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(dataOd) + ") and (data<" + OperacjeNaDatach.ZmienNaStringDoZapytaniaSQL(dataDo) + "))";
        }

        internal bool SpawdzCzyNumerJestTylkoRazDlaID(int id_insert)
        {
            //sprawdzam czy ilosc rekordow o podanym numerze dokumentu w tabeli finanse jest 1
            string sql = "select * from finanse  where id = " + id_insert.ToString() + " ";
            // A missing row counts as unique, so the caller does no renumbering.
            daneZBazy = new ZestawRekordowService(sql);
            if (daneZBazy.czyKoniec()) { return true; }//nie ma takiego wpisu bo znikl w trakcie odczytu- do błedu

            // The name is matched with LIKE in every firm, so the count covers all rows whose name
            // matches that pattern. Any count above 1 means the number is not unique.
            sql = "select count(id) as l  from finanse  where nazwa like '" + cFunkcje.KonwersjaDoSql(daneZBazy.wartoscTekstowa(cFinansePola.Pole_NAZWA)) + "' ";

            if (((IZestawRekordowService)new ZestawRekordowService(sql)).wartoscCalkowita("l") > 1) { return false; }
            return true;
        }

        internal void PoprawNumerNaKolejnyJezeliJestTenSamNumer(int id_insert)
        {
            // Only acts when the saved row's name appears more than once.
            if (SpawdzCzyNumerJestTylkoRazDlaID(id_insert) == false)
            {
                //Jeżeli numer dokumentu się powtarza, to nadaję kolejny numer dla tego samego typu dokumentu i daty.

                string sql = "select * from finanse  where id = " + id_insert.ToString() + " ";
                daneZBazy = new ZestawRekordowService(sql);

                if (daneZBazy.czyKoniec()) { return; }//nie ma takiego wpisu bo znikl w trakcie odczytu- do błedu

                // A fresh number is computed from the stored row's type and date. The instance's
                // own _nr is the starting point passed to SprawdzNumer.
                KolejnyNumerFinanse kn = new KolejnyNumerFinanse(daneZBazy.wartoscCalkowita(cFinansePola.Pole_TYP), daneZBazy.wartoscData(cFinansePola.Pole_DATA));
                kn.SprawdzNumer(_nr);
                _nazwa = kn.NumerDokumentu;
                _nr = Convert.ToInt32(kn.NumerBierzacy);

                // Only the name and number columns are rewritten, by id alone.
                object[,] zapisDoBazy ={
	    {Pole_NAZWA,_nazwa},
	    {Pole_NR,_nr }};

                string warunek = " id=" + id_insert.ToString();
                mDanePodstawowe.mDB.ZapiszDoBazy("finanse", zapisDoBazy, warunek);

                // Rechecks after the write and recurses while the name is still duplicated. Each
                // pass takes a new number, and the method stops once the count falls to 1 or the
                // row disappears.
                if (SpawdzCzyNumerJestTylkoRazDlaID(id_insert) == false)
                {
                    PoprawNumerNaKolejnyJezeliJestTenSamNumer(id_insert);
                }

            }
        }
    }

}
