/*
 * Loads, adds, updates and deletes nota rows. CzyJest and CzyJestIdPoNumerze replace daneZBazy
 * with a fresh query result, so the inherited getters then read that row. Dodaj first checks and
 * renumbers the document through KolejnyNumerNota, then writes every pending field plus the
 * current firm. Zapisz writes the same fields, except the firm, to an existing id. Dates become
 * ISO text when mDanePodstawowe.MySql is 1 and use the default ToString otherwise.
 */
using ZaldeVel.Sprzedaz.Numeracja;
using System;

namespace ZaldeVel;

class cNota : cNotaPola
{
    internal const string tabela = TABELA.NOTA;

    public int CzyJestIdPoNumerze(string numerDokumentu)
    {
        string sqlstring = null;
        // The number goes through KonwersjaDoSql and is compared with like without added
        // wildcards. With no matching row the method returns 0, otherwise the id of the first row,
        // and daneZBazy keeps this result.
        sqlstring = "select * from nota "
                   + " where nazwa like '" + cFunkcje.KonwersjaDoSql(numerDokumentu) + "' ";
        daneZBazy = new ZestawRekordowService(sqlstring);

        if (daneZBazy.czyKoniec())
        {
            return 0;
        }
        else
        {
            return daneZBazy.wartoscCalkowita("id");
        }
    }


    public void CzyJest(int id)
    {
        string sqlstring;
        sqlstring = "select * from nota "
                     + " where id=" + id;
        daneZBazy = new ZestawRekordowService(sqlstring);
    }


    public bool Usun(int Id)
    {
        // The row must be loaded first, because typ and nr below are read from daneZBazy, not from
        // the pending fields; the numbering rollback therefore uses the deleted row's type and
        // number.
        CzyJest(Id);


        UsunZTabeli(Id, "nota");

        cTypDok typDok = new(typ);
        typDok.CofniecieNumeracjio1(nr);

        return true;
    }


    public void Dodaj()
    {
        //' Sprawdzanie poprawności numeru dokumentu
        SprawdzNumerDokumentu();

        // Row order matters: rows 25, 27, 28 and 31 (data, sprzedaz, wystawienie, aktualizacja)
        // hold null placeholders that are filled by index below, so adding or removing a row
        // shifts those indexes.
        object[,] tabNazwaPole =
            {
                    {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                    {Pole_NAZWA, _nazwa},
                    {Pole_NR, _nr},
                    {Pole_TYP, _typ},
                    {Pole_NABYWCA, _nabywca},
                    {Pole_ULICA, _ulica},
                    {Pole_NRDOMU, _nrDomu},
                    {Pole_NRLOKALU, _nrLokalu},
                    {Pole_KOD, _kodPocztowy},
                    {Pole_MIASTO, _miasto},
                    {Pole_KRAJ, _kraj},
                    {Pole_KRAJ_ID, _kraj_id},
                    {Pole_NIP, _nip},
                    {Pole_PESEL, _pesel},
                    {Pole_NRDOWODU, _nrDowodu},
                    {Pole_SPRZEDAWCA, _sprzedawca},
                    {Pole_ULICAS, _ulicaSprzedawca},
                    {Pole_NRDOMUS, _nrDomuSprzedawca},
                    {Pole_NRLOKALUS, _nrLokaluSprzedwaca},
                    {Pole_KODS, _kodSprzedawca},
                    {Pole_MIASTOS, _miastoSprzedwaca},
                    {Pole_KRAJS, _krajSprzedawca},
                    {Pole_KRAJS_ID, _krajSprzedawca_id},
                    {Pole_NIPS, _nipSprzedawca},
                    {Pole_MIEJSCE, _miejsce},
                    {Pole_DATA, null},
                    {Pole_NUMER, _numer},
                    {Pole_SPRZEDAZ, null},
                    {Pole_WYSTAWIENIE, null},
                    {Pole_TRESC_P, _trescPoprawna},
                    {Pole_TRESC_K, _trescKorygowana},
                    {Pole_AKTUALIZACJA, null}
                };
        // With MySql == 1, dates become yyyy-MM-dd and the update time yyyy-MM-dd HH:mm:ss;
        // otherwise DateTime.ToString() uses the current culture's format.
        tabNazwaPole[25, 1] = mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString();
        tabNazwaPole[27, 1] = mDanePodstawowe.MySql == 1 ? _sprzedaz.ToString("yyyy-MM-dd") : _sprzedaz.ToString();
        tabNazwaPole[28, 1] = mDanePodstawowe.MySql == 1 ? _wystawienie.ToString("yyyy-MM-dd") : _wystawienie.ToString();
        tabNazwaPole[31, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();

        mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("nota", tabNazwaPole, "");


    }

    private void SprawdzNumerDokumentu()
    {
        // The checker is built from _typ and _data, so both must be set before Dodaj. _nazwa and
        // _nr are then overwritten with the number it settles on, whatever the caller assigned,
        // and _nr comes from Convert.ToInt32 of NumerBierzacy.
        KolejnyNumerNota kolejnyNumer = new(_typ, _data);
        kolejnyNumer.SprawdzNumer(_nr);

        _nazwa = kolejnyNumer.NumerDokumentu;
        _nr = Convert.ToInt32(kolejnyNumer.NumerBierzacy);
    }


    public void Zapisz(int Id)
    {
        // With no name, nothing is written and no error is raised. Zapisz does no number check, so
        // _nazwa must already be set.
        if (string.IsNullOrEmpty(_nazwa))
        {
            return;
        }

        object[,] tabNazwaPole =
            {
                    {Pole_NAZWA, _nazwa},
                    {Pole_NR, _nr},
                    {Pole_TYP, _typ},
                    {Pole_NABYWCA, _nabywca},
                    {Pole_ULICA, _ulica},
                    {Pole_NRDOMU, _nrDomu},
                    {Pole_NRLOKALU, _nrLokalu},
                    {Pole_KOD, _kodPocztowy},
                    {Pole_MIASTO, _miasto},
                    {Pole_KRAJ, _kraj},
                    {Pole_KRAJ_ID, _kraj_id},
                    {Pole_NIP, _nip},
                    {Pole_PESEL, _pesel},
                    {Pole_NRDOWODU, _nrDowodu},
                    {Pole_SPRZEDAWCA, _sprzedawca},
                    {Pole_ULICAS, _ulicaSprzedawca},
                    {Pole_NRDOMUS, _nrDomuSprzedawca},
                    {Pole_NRLOKALUS, _nrLokaluSprzedwaca},
                    {Pole_KODS, _kodSprzedawca},
                    {Pole_MIASTOS, _miastoSprzedwaca},
                    {Pole_KRAJS, _krajSprzedawca},
                    {Pole_KRAJS_ID, _krajSprzedawca_id},
                    {Pole_NIPS, _nipSprzedawca},
                    {Pole_MIEJSCE, _miejsce},
                    {Pole_DATA, null},
                    {Pole_NUMER, _numer},
                    {Pole_SPRZEDAZ, null},
                    {Pole_WYSTAWIENIE, null},
                    {Pole_TRESC_P, _trescPoprawna},
                    {Pole_TRESC_K, _trescKorygowana},
                    {Pole_AKTUALIZACJA, null}
                };
        // These indexes are one lower than in Dodaj because this array has no firm row: data at
        // 24, sprzedaz 26, wystawienie 27, aktualizacja 30. The firm column is not among the
        // written fields.
        tabNazwaPole[24, 1] = mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString();
        tabNazwaPole[26, 1] = mDanePodstawowe.MySql == 1 ? _sprzedaz.ToString("yyyy-MM-dd") : _sprzedaz.ToString();
        tabNazwaPole[27, 1] = mDanePodstawowe.MySql == 1 ? _wystawienie.ToString("yyyy-MM-dd") : _wystawienie.ToString();
        tabNazwaPole[30, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();
        string warunek = " id=" + Id;


        mDanePodstawowe.mDB.ZapiszDoBazy("nota", tabNazwaPole, warunek);
    }
}
