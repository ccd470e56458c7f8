/*
 * Builds and upgrades the application's database schema and fills it with starting data, reporting
 * progress through fProgresBar dialogs. Both public entry points first run the private
 * StrukturaBazy, which hands one progress bar to 36 per-table helpers in a fixed order.
 * SprawdzBazeNowa then creates and opens the database, may record the version row, and inserts
 * default dictionary entries, parameters, margins, an admin user and a customer row, each behind
 * an existence check except the cTypDokBaza seeding call. SprawdzBaze instead turns a dotted
 * version string into a number, runs migrations gated on that number, calls every table's
 * Aktualizacja and then writes the version row. Shared state lives in the static mDanePodstawowe
 * members.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZaldeVel.Class;

namespace ZaldeVel;

/// <summary>
/// Holds no state of its own. Callers use SprawdzBazeNowa when a database is to be created or
/// filled with defaults, and SprawdzBaze, with a dotted version string, when an existing database
/// is to be upgraded.
/// </summary>
internal class TworzenieBazy
{
    /// <summary>
    /// Runs the structure step of every table helper against a single progress dialog; nowaBaza
    /// changes only the caption. There is no try/finally, so an exception from a helper leaves the
    /// dialog open and skips every helper after it.
    /// </summary>
    private void StrukturaBazy(bool nowaBaza = false)
    {
        var progres = new fProgresBar();
        progres.SetValue(0);
        // The step total is built from fixed terms: 1 plus the 35 additions below comes to 773.
        // This is the only maximum the bar gets before it is handed to the helpers, so the terms
        // have to be kept in line with how far the helpers advance it.
        int sumaKrokow = 0;
        sumaKrokow++;
        sumaKrokow += 56;
        sumaKrokow += 147;
        sumaKrokow += 30;
        sumaKrokow += 3;
        sumaKrokow += 11;
        sumaKrokow += 35;
        sumaKrokow += 36;
        sumaKrokow += 21;
        sumaKrokow += 5;
        sumaKrokow += 16;
        sumaKrokow += 73;
        sumaKrokow += 36;
        sumaKrokow += 9;
        sumaKrokow += 4;
        sumaKrokow += 5;
        sumaKrokow += 10;
        sumaKrokow += 9;
        sumaKrokow += 9;
        sumaKrokow += 9;
        sumaKrokow += 7;
        sumaKrokow += 5;
        sumaKrokow += 41;
        sumaKrokow += 13;
        sumaKrokow += 9;
        sumaKrokow += 6;
        sumaKrokow += 11;
        sumaKrokow += 7;
        sumaKrokow += 70;
        sumaKrokow += 9;
        sumaKrokow += 6;
        sumaKrokow += 11;
        sumaKrokow += 6;
        sumaKrokow += 6;
        sumaKrokow += 36;
        sumaKrokow += 5;
        // SetMax runs after the sum is complete and before Show, so the dialog is never displayed
        // with a partial maximum.
        progres.SetMax(sumaKrokow);
        if (nowaBaza)
        {
            progres.setText("Tworzenie  bazy danych");
        }
        else
        {
            progres.setText("Modyfikacja bazy danych");
        }
        progres.Show();
        // The helpers run in this fixed order, starting with the version table; a helper whose
        // structure depends on another table must stay after that table's helper in this list.
        cWerBaza.StrukturaBazy(progres);
        cKontrahentBaza.StrukturaBazy(progres);
        cDokBaza.StrukturaBazy(progres);
        cPozycjaBaza.StrukturaBazy(progres);
        cSiecBaza.StrukturaBazy(progres);
        cVatBaza.StrukturaBazy(progres);
        cNotaBaza.StrukturaBazy(progres);
        cTowaryBaza.StrukturaBazy(progres);
        cPrzelewBaza.StrukturaBazy(progres);
        cSzablonBaza.StrukturaBazy(progres);
        cTypDokBaza.StrukturaBazy(progres);
        cFirmaBaza.StrukturaBazy(progres);
        cUzytkownikBaza.StrukturaBazy(progres);
        cSlownikBaza.StrukturaBazy(progres);
        cParametryBaza.StrukturaBazy(progres);
        cHandlowiecBaza.StrukturaBazy(progres);
        cDokHandBaza.StrukturaBazy(progres);
        cKategorieBaza.StrukturaBazy(progres);
        cPojazdBaza.StrukturaBazy(progres);
        cEwidencjaPrzebieguBaza.StrukturaBazy(progres);
        cKosztyEksploatacyjneBaza.StrukturaBazy(progres);
        cTrasyBaza.StrukturaBazy(progres);
        cFinanseBaza.StrukturaBazy(progres);
        cFinansePozBaza.StrukturaBazy(progres);
        cRaportKasowyBaza.StrukturaBazy(progres);
        cInwentaryzacjeBaza.StrukturaBazy(progres);
        cInwentPozBaza.StrukturaBazy(progres);
        cPowiazanieBaza.StrukturaBazy(progres);
        cCMRBaza.StrukturaBazy(progres);
        cCMRPozycjeBaza.StrukturaBazy(progres);
        cBialaListaBaza.StrukturaBazy(progres);
        cKSeFBaza.StrukturaBazy(progres);
        cBankiBaza.StrukturaBazy(progres);
        cUzytkownikLogBaza.StrukturaBazy(progres);
        cKsefDokumentBaza.StrukturaBazy(progres);
        cKSeFLogBaza.StrukturaBazy(progres);
        // The dialog is closed here because both public methods open their own dialog as soon as
        // this method returns.
        progres.Close();
    }

    /// <summary>
    /// Prepares a new or incomplete database: it creates it, opens the shared connection, builds
    /// the structure, then seeds default rows. Apart from the cTypDokBaza call, every seed is
    /// guarded, so a second run on a filled database adds only entries the checks report as
    /// missing. nowaBaza is passed through only to choose the progress caption.
    /// </summary>
    public void SprawdzBazeNowa(bool nowaBaza = false)
    {
        // cCreateDB is disposed as soon as Baza returns, before mDanePodstawowe.mDB.OpenDB is
        // called.
        using (cCreateDB tworzenie = new cCreateDB())
        {
            tworzenie.Baza();
        }

        int _gl2 = 0;
        // The connection is opened ahead of the structure pass and all the seeding calls in this
        // method; SprawdzBaze makes no such call.
        mDanePodstawowe.mDB.OpenDB();
        StrukturaBazy(nowaBaza);
        // Busy-waits about two seconds while Application.DoEvents keeps processing window
        // messages, so the UI keeps repainting during the pause. The first assignment is
        // overwritten straight away.
        DateTime koniecCzekania = DateTime.Now;
        koniecCzekania = DateTime.Now.AddSeconds(2.0);
        while (DateTime.Now < koniecCzekania)
        {
            Application.DoEvents();
        }

        // The version row is written only when czyPoczatek returns true. An existing row is left
        // untouched here, whereas SprawdzBaze updates it.
        cWer wersja = new cWer();
        wersja.Odswiez();
        wersja.nazwa = mDanePodstawowe.wersjaBazyDanych;
        if (wersja.czyPoczatek())
        {
            wersja.Dodaj();
            if (_gl2 != 0)
            {
                _gl2 = 1;
            }
        }

        // This is a second dialog, separate from the one StrukturaBazy closed. Its maximum of 77
        // equals the Step calls below: 56 dictionary entries, 2 mParametry keys, 16 margin keys
        // and 3 closing steps (type seeding, admin user, customer).
        var progresBar = new fProgresBar();
        progresBar.setText("Sprawdzanie podstawowych danych do bazy danych");
        progresBar.SetValue(0);
        progresBar.SetMax(77);
        progresBar.Show();
        // Replaces the shared mParametry instance with a fresh one before the kopii and orginal
        // checks use it.
        mDanePodstawowe.mParametry = new cParametry();
        // One cSlownik object is reused for all 56 entries. A block changes only the fields it
        // assigns; the rest keep the previous block's values. kasa is not assigned for the VAT
        // rates, becomes 1 at got. and 2 from czek onward. wartosc keeps 14 from prz14 through the
        // currencies, units and countries. krajUE is first set at PL.
        cSlownik cSlownik2 = new cSlownik();
        // subTyp groups the entries: 0 for the ten VAT-rate entries (wartosc is the rate as a
        // fraction, 0.23 for 23%), 2 for payment forms, 4 for currencies, 5 for units and 6 for
        // countries.
        cSlownik2.kod = "23%";
        cSlownik2.nazwa = "23%";
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        // Only 23% is saved with domyslny 1; each later rate block resets it to 0.
        cSlownik2.domyslny = 1;
        cSlownik2.wartosc = 0.23m;
        // An entry is added only when CzyJestPoTypie returns less than 1. This guard keeps a rerun
        // from adding an entry again once the check finds it.
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "8%";
        cSlownik2.nazwa = "8%";
        cSlownik2.wartosc = 0.08m;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "5%";
        cSlownik2.nazwa = "5%";
        cSlownik2.wartosc = 0.05m;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "22%";
        cSlownik2.nazwa = "22%";
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        cSlownik2.domyslny = 0;
        cSlownik2.wartosc = 0.22m;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "7%";
        cSlownik2.nazwa = "7%";
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        cSlownik2.wartosc = 0.07m;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "3%";
        cSlownik2.nazwa = "3%";
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        cSlownik2.wartosc = 0.03m;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "0%";
        cSlownik2.nazwa = "0%";
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        cSlownik2.wartosc = 0m;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        // zw, NP and OO close the rate group with wartosc 0, the same as 0%; they differ only in
        // kod and nazwa.
        cSlownik2.kod = "zw";
        cSlownik2.nazwa = "zwolniony";
        cSlownik2.wartosc = 0m;
        cSlownik2.domyslny = 0;
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "NP";
        cSlownik2.nazwa = "Nie podlega";
        cSlownik2.wartosc = 0m;
        cSlownik2.domyslny = 0;
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "OO";
        cSlownik2.nazwa = "Odwrotne obciążenie";
        cSlownik2.wartosc = 0m;
        cSlownik2.domyslny = 0;
        cSlownik2.subTyp = 0;
        cSlownik2.czyUsunac = 1;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        // Switches to the payment forms. czyUsunac drops to 0 and stays 0 for every remaining
        // entry, and subTyp 2 holds until the currencies.
        cSlownik2.czyUsunac = 0;
        cSlownik2.subTyp = 2;
        cSlownik2.kod = "got.";
        cSlownik2.nazwa = "gotówka";
        cSlownik2.wartosc = 0m;
        cSlownik2.domyslny = 0;
        cSlownik2.kasa = 1;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "czek";
        cSlownik2.nazwa = "czek";
        cSlownik2.wartosc = 0m;
        cSlownik2.domyslny = 0;
        cSlownik2.kasa = 2;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "prz7";
        cSlownik2.nazwa = "przelew 7";
        // For the two transfer entries wartosc holds 7 and 14, the same numbers as in their kod
        // and nazwa.
        cSlownik2.wartosc = 7m;
        // prz7 is the default payment entry (domyslny 1); got., czek and prz14 are saved with 0.
        cSlownik2.domyslny = 1;
        cSlownik2.kasa = 2;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "prz14";
        cSlownik2.nazwa = "przelew 14";
        cSlownik2.wartosc = 14m;
        cSlownik2.domyslny = 0;
        cSlownik2.kasa = 2;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "EUR";
        cSlownik2.nazwa = "Euro";
        cSlownik2.subTyp = 4;
        cSlownik2.czyUsunac = 0;
        // Each group gets its own default: EUR among the currencies and k among the units. No
        // country is saved with domyslny 1.
        cSlownik2.domyslny = 1;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "USD";
        cSlownik2.nazwa = "Dolar amerykański";
        cSlownik2.subTyp = 4;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "GBP";
        cSlownik2.nazwa = "Funt szterling";
        cSlownik2.subTyp = 4;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "PLN";
        cSlownik2.nazwa = "Polski złoty";
        cSlownik2.subTyp = 4;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "k";
        cSlownik2.nazwa = "karton";
        cSlownik2.subTyp = 5;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 1;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "zgrz";
        cSlownik2.nazwa = "zgrzewka";
        cSlownik2.subTyp = 5;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "wor";
        cSlownik2.nazwa = "worek";
        cSlownik2.subTyp = 5;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "beczka";
        cSlownik2.nazwa = "beczka";
        cSlownik2.subTyp = 5;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "pal";
        cSlownik2.nazwa = "paleta";
        cSlownik2.subTyp = 5;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "PL";
        cSlownik2.nazwa = "Polska";
        // Every country block sets krajUE explicitly to 1 or 0, so it never carries over between
        // countries. CN, RU, US, GB and UA are saved with 0.
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "AT";
        cSlownik2.nazwa = "Austria";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "BE";
        cSlownik2.nazwa = "Belgia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "BG";
        cSlownik2.nazwa = "Bułgaria";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "CN";
        cSlownik2.nazwa = "Chiny";
        cSlownik2.krajUE = 0;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "CY";
        cSlownik2.nazwa = "Cypr";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "CZ";
        cSlownik2.nazwa = "Czechy";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "DK";
        cSlownik2.nazwa = "Dania";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "EE";
        cSlownik2.nazwa = "Estonia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "FI";
        cSlownik2.nazwa = "Finlandia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "FR";
        cSlownik2.nazwa = "Francja";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "EL";
        cSlownik2.nazwa = "Grecja";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "ES";
        cSlownik2.nazwa = "Hiszpania";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "NL";
        cSlownik2.nazwa = "Holandia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "IE";
        cSlownik2.nazwa = "Irlandia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "LT";
        cSlownik2.nazwa = "Litwa";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "LU";
        cSlownik2.nazwa = "Luksemburg";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "LV";
        cSlownik2.nazwa = "Łotwa";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "MT";
        cSlownik2.nazwa = "Malta";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "DE";
        cSlownik2.nazwa = "Niemcy";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "PT";
        cSlownik2.nazwa = "Portugalia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "RU";
        cSlownik2.nazwa = "Rosja";
        cSlownik2.krajUE = 0;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "RO";
        cSlownik2.nazwa = "Rumunia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "SK";
        cSlownik2.nazwa = "Słowacja";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "SI";
        cSlownik2.nazwa = "Słowenia";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "US";
        cSlownik2.nazwa = "Stany Zjednoczone";
        cSlownik2.krajUE = 0;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "SE";
        cSlownik2.nazwa = "Szwecja";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "HU";
        cSlownik2.nazwa = "Węgry";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "GB";
        cSlownik2.nazwa = "Wielka Brytania";
        cSlownik2.krajUE = 0;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "IT";
        cSlownik2.nazwa = "Włochy";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "HR";
        cSlownik2.nazwa = "Chorwacja";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "UA";
        cSlownik2.nazwa = "Ukraina";
        cSlownik2.krajUE = 0;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        cSlownik2.kod = "XI";
        cSlownik2.nazwa = "Irlandia Północna";
        cSlownik2.krajUE = 1;
        cSlownik2.subTyp = 6;
        cSlownik2.czyUsunac = 0;
        cSlownik2.domyslny = 0;
        if (cSlownik2.CzyJestPoTypie() < 1)
        {
            cSlownik2.Dodaj();
        }

        progresBar.Step();
        // CzyJest returns a string. A null or empty result counts as absent and the default is
        // written, so a stored value, even "0", is never overwritten.
        if (string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("kopii")))
        {
            mDanePodstawowe.mParametry.Zapisz("kopii", 1);
        }

        progresBar.Step();
        // The key strings are the stored names, so they must keep exactly this spelling. orginal
        // defaults to 0 and kopii to 1.
        if (string.IsNullOrEmpty(mDanePodstawowe.mParametry.CzyJest("orginal")))
        {
            mDanePodstawowe.mParametry.Zapisz("orginal", 0);
        }

        progresBar.Step();
        // The sixteen margin keys are lewymargin, prawymargin, goramargin and dolmargin, first
        // without a suffix and then with the suffixes d, r and p. Each defaults to 100 and goes
        // through oSettings rather than mParametry.
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("lewymargin")))
        {
            mDanePodstawowe.oSettings.Zapisz("lewymargin", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("prawymargin")))
        {
            mDanePodstawowe.oSettings.Zapisz("prawymargin", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("goramargin")))
        {
            mDanePodstawowe.oSettings.Zapisz("goramargin", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("dolmargin")))
        {
            mDanePodstawowe.oSettings.Zapisz("dolmargin", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("lewymargind")))
        {
            mDanePodstawowe.oSettings.Zapisz("lewymargind", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("prawymargind")))
        {
            mDanePodstawowe.oSettings.Zapisz("prawymargind", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("goramargind")))
        {
            mDanePodstawowe.oSettings.Zapisz("goramargind", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("dolmargind")))
        {
            mDanePodstawowe.oSettings.Zapisz("dolmargind", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("lewymarginr")))
        {
            mDanePodstawowe.oSettings.Zapisz("lewymarginr", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("prawymarginr")))
        {
            mDanePodstawowe.oSettings.Zapisz("prawymarginr", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("goramarginr")))
        {
            mDanePodstawowe.oSettings.Zapisz("goramarginr", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("dolmarginr")))
        {
            mDanePodstawowe.oSettings.Zapisz("dolmarginr", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("lewymarginp")))
        {
            mDanePodstawowe.oSettings.Zapisz("lewymarginp", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("prawymarginp")))
        {
            mDanePodstawowe.oSettings.Zapisz("prawymarginp", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("goramarginp")))
        {
            mDanePodstawowe.oSettings.Zapisz("goramarginp", 100);
        }

        progresBar.Step();
        if (string.IsNullOrEmpty(mDanePodstawowe.oSettings.CzyJest("dolmarginp")))
        {
            mDanePodstawowe.oSettings.Zapisz("dolmarginp", 100);
        }

        progresBar.Step();
        // oSettings gets one SaveWriter call, after all sixteen margin checks. The mParametry
        // writes above have no matching call here.
        mDanePodstawowe.oSettings.SaveWriter();
        // Unlike the other seeding steps, this call has no existence check in this method; any
        // such check happens inside cTypDokBaza.
        cTypDokBaza.InicjacjaDanychDoBazy();
        progresBar.Step();
        // The admin user is created only when CzyJest returns 0 for nazwa admin. The rights fields
        // take the values as written: 15 for prawaKontrahenci, 7 for several others and 1 for the
        // rest.
        var cUzytkownik2 = new cUzytkownik();
        cUzytkownik2.nazwa = "admin";
        if (cUzytkownik2.CzyJest() == 0)
        {
            cUzytkownik2.czyUsunac = 0;
            cUzytkownik2.nazwisko = "Administrator";
            cUzytkownik2.nazwa = "admin";
            cUzytkownik2.haslo = "";
            cUzytkownik2.admin = 1;
            cUzytkownik2.prawaSprzedaz = 1;
            cUzytkownik2.prawaZakupy = 1;
            cUzytkownik2.prawaKontrahenci = 15;
            cUzytkownik2.prawaTowary = 7;
            cUzytkownik2.prawaFinanse = 7;
            cUzytkownik2.prawaOferty = 7;
            cUzytkownik2.prawaWz = 1;
            cUzytkownik2.prawaCmr = 1;
            cUzytkownik2.prawaNoty = 1;
            cUzytkownik2.prawaHandlowcy = 1;
            cUzytkownik2.prawaKilometrowka = 1;
            cUzytkownik2.prawaPrzelewy = 7;
            cUzytkownik2.prawaKsef = 7;
            cUzytkownik2.Dodaj();
        }

        progresBar.Step();
        // The customer row is written directly to the klienci table as column/value pairs, and
        // only when CzyJestKod finds no kontrahent with detaliczny. The row stores that string in
        // the indeks column. fir ties it to mDanePodstawowe.IDFirmy, which therefore has to be set
        // before this method runs.
        var cKontrahent = new cKontrahent();
        if (!cKontrahent.CzyJestKod("detaliczny"))
        {
            // Each row of the two-dimensional array is one pair: the column name at index 0 and
            // the value at index 1.
            object[,] array =
            {
                { "fir", mDanePodstawowe.IDFirmy },
                { "nazwa", "Klient detaliczny" },
                { "indeks", "detaliczny" },
                { "typ_odbiorca", true },
                { "status", 0 },
                { "osoba_fiz", true }
            };
            mDanePodstawowe.mDB.ZapiszDoBazy("klienci", array);
        }

        progresBar.Step();
        progresBar.Close();
    }

    /// <summary>
    /// Upgrades an existing database. It rebuilds the structure, converts versja to a number, runs
    /// migrations gated on that number, calls every table's Aktualizacja with it, then inserts or
    /// updates the version row. versja is split without a null check, so a null throws after
    /// StrukturaBazy has already run.
    /// </summary>
    public void SprawdzBaze(string versja)
    {
        // Runs with nowaBaza false, so its dialog reads as a modification; that dialog is closed
        // before the integrity dialog below opens. No cCreateDB or OpenDB call comes before it in
        // this method.
        StrukturaBazy();
        int num = 0;
        cWer cWer2 = new cWer();
        cWer2.Odswiez();
        cWer2.nazwa = mDanePodstawowe.wersjaBazyDanych;
        string[] array = versja.Split('.');
        try
        {
            num = Convert.ToInt32(array[0]) * 1000;
            num += Convert.ToInt32(array[1]) * 100;
            num += Convert.ToInt32(array[2]) * 10;
            num += Convert.ToInt32(array[3]);
        }
        catch
        {
        }

        var progresBar = new fProgresBar();
        progresBar.setText("Sprawdzanie integralności bazy danych");
        // 36 covers one step after the config import, one after the sz rescaling, one per
        // Aktualizacja call (33) and one for the version row.
        progresBar.SetMax(36);
        progresBar.SetValue(0);
        progresBar.Show();
        if (num != 0 && num < 1262)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement xmlElement = null;
            cParametry cParametry2 = new cParametry();
            // The path is built from the files directory and the running executable's friendly
            // name plus .cfg.
            string text = mDanePodstawowe.SciezkaDoPlikow() + "/" + AppDomain.CurrentDomain.FriendlyName + ".cfg";
            // When that file is missing, the code builds three alternative paths by swapping the
            // current prefix for an older one. The first alternative that exists is moved to the
            // expected name, and the later ones are not checked. Replace works on the whole path,
            // so nothing is found when the prefix does not appear in it.
            if (!File.Exists(text))
            {
                if (File.Exists(text.Replace("ZaldeVel.", "M2Faktury.")))
                {
                    File.Move(text.Replace("ZaldeVel.", "M2Faktury."), text);
                }
                else if (File.Exists(text.Replace("ZaldeVel.", "MegaFaktury.")))
                {
                    File.Move(text.Replace("ZaldeVel.", "MegaFaktury."), text);
                }
                else if (File.Exists(text.Replace("ZaldeVel.", "faktury.")))
                {
                    File.Move(text.Replace("ZaldeVel.", "faktury."), text);
                }
            }

            // Load errors, including a missing file, are swallowed, so in that case the import
            // simply does not happen.
            try
            {
                xmlDocument.Load(text);
                // Each direct child of the root becomes a parameter, named after the element, with
                // the element's inner text as its value. The writes go through a separate
                // cParametry instance. A child that is not an element, such as an XML comment,
                // fails the cast; the exception is caught, which ends the import with the earlier
                // children already saved.
                for (xmlElement = (XmlElement)xmlDocument.DocumentElement.FirstChild;
                     xmlElement != null;
                     xmlElement = (XmlElement)xmlElement.NextSibling)
                {
                    cParametry2.Zapisz(xmlElement.Name, xmlElement.InnerText);
                }
            }
            catch
            {
            }
        }

        progresBar.Step();
        // Below 2800, each non-empty sz parameter is divided by 3.25, rounded to one decimal
        // through the N1 format and written back: 65 becomes 20.0 and 40 becomes 12.3. Parsing and
        // formatting both use the current culture, so the round trip is consistent. A null from
        // CzyJest also passes the != "" test, and Convert.ToSingle turns null into 0. The values
        // shrink again whenever SprawdzBaze is handed a version below 2800.
        if (num != 0 && num < 2800)
        {
            if (mDanePodstawowe.mParametry.CzyJest("szLp") != "")
            {
                // The mDanePodstawowe field is assigned twice, first with the raw parsed value and
                // then with the rescaled one; only the rescaled value is saved.
                mDanePodstawowe.szLp = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szLp"));
                mDanePodstawowe.szLp = Convert.ToSingle((mDanePodstawowe.szLp / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szLp", mDanePodstawowe.szLp);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szWartosc") != "")
            {
                mDanePodstawowe.szWartosc = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szWartosc"));
                mDanePodstawowe.szWartosc = Convert.ToSingle((mDanePodstawowe.szWartosc / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szWartosc", mDanePodstawowe.szWartosc);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szPkwiu") != "")
            {
                mDanePodstawowe.szPkwiu = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szPkwiu"));
                mDanePodstawowe.szPkwiu = Convert.ToSingle((mDanePodstawowe.szPkwiu / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szPkwiu", mDanePodstawowe.szPkwiu);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szVat") != "")
            {
                mDanePodstawowe.szVat = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szVat"));
                mDanePodstawowe.szVat = Convert.ToSingle((mDanePodstawowe.szVat / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szVat", mDanePodstawowe.szVat);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szRabat") != "")
            {
                mDanePodstawowe.szRabat = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szRabat"));
                mDanePodstawowe.szRabat = Convert.ToSingle((mDanePodstawowe.szRabat / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szRabat", mDanePodstawowe.szRabat);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szJm") != "")
            {
                mDanePodstawowe.szJm = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szJm"));
                mDanePodstawowe.szJm = Convert.ToSingle((mDanePodstawowe.szJm / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szJm", mDanePodstawowe.szJm);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szData") != "")
            {
                mDanePodstawowe.szData = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szData"));
                mDanePodstawowe.szData = Convert.ToSingle((mDanePodstawowe.szData / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szData", mDanePodstawowe.szData);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szNip") != "")
            {
                mDanePodstawowe.szNip = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szNip"));
                mDanePodstawowe.szNip = Convert.ToSingle((mDanePodstawowe.szNip / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szNip", mDanePodstawowe.szNip);
            }

            if (mDanePodstawowe.mParametry.CzyJest("szIlosc") != "")
            {
                mDanePodstawowe.szIlosc = Convert.ToSingle(mDanePodstawowe.mParametry.CzyJest("szIlosc"));
                mDanePodstawowe.szIlosc = Convert.ToSingle((mDanePodstawowe.szIlosc / 3.25f).ToString("N1"));
                mDanePodstawowe.mParametry.Zapisz("szIlosc", mDanePodstawowe.szIlosc);
            }
        }

        progresBar.Step();
        // Every Aktualizacja receives the same num, including 0, after the two migration blocks
        // above. This order differs from the order of the structure calls in StrukturaBazy.
        cKSeFBaza.Aktualizacja(num);
        progresBar.Step();
        cKsefDokumentBaza.Aktualizacja(num);
        progresBar.Step();
        cFirmaBaza.Aktualizacja(num);
        progresBar.Step();
        cCMRBaza.Aktualizacja(num);
        progresBar.Step();
        cCMRPozycjeBaza.Aktualizacja(num);
        progresBar.Step();
        cFinanseBaza.Aktualizacja(num);
        progresBar.Step();
        cFinansePozBaza.Aktualizacja(num);
        progresBar.Step();
        cRaportKasowyBaza.Aktualizacja(num);
        progresBar.Step();
        cDokHandBaza.Aktualizacja(num);
        progresBar.Step();
        cHandlowiecBaza.Aktualizacja(num);
        progresBar.Step();
        cEwidencjaPrzebieguBaza.Aktualizacja(num);
        progresBar.Step();
        cKosztyEksploatacyjneBaza.Aktualizacja(num);
        progresBar.Step();
        cPojazdBaza.Aktualizacja(num);
        progresBar.Step();
        cTrasyBaza.Aktualizacja(num);
        progresBar.Step();
        cBialaListaBaza.Aktualizacja(num);
        progresBar.Step();
        cKontrahentBaza.Aktualizacja(num);
        progresBar.Step();
        cNotaBaza.Aktualizacja(num);
        progresBar.Step();
        cBankiBaza.Aktualizacja(num);
        progresBar.Step();
        cUzytkownikBaza.Aktualizacja(num);
        progresBar.Step();
        cUzytkownikLogBaza.Aktualizacja(num);
        progresBar.Step();
        cPrzelewBaza.Aktualizacja(num);
        progresBar.Step();
        cSlownikBaza.Aktualizacja(num);
        progresBar.Step();
        cTypDokBaza.Aktualizacja(num);
        progresBar.Step();
        cDokBaza.Aktualizacja(num);
        progresBar.Step();
        cPozycjaBaza.Aktualizacja(num);
        progresBar.Step();
        cVatBaza.Aktualizacja(num);
        progresBar.Step();
        cParametryBaza.Aktualizacja(num);
        progresBar.Step();
        cPowiazanieBaza.Aktualizacja(num);
        progresBar.Step();
        cTowaryBaza.Aktualizacja(num);
        progresBar.Step();
        cInwentaryzacjeBaza.Aktualizacja(num);
        progresBar.Step();
        cInwentPozBaza.Aktualizacja(num);
        progresBar.Step();
        cKategorieBaza.Aktualizacja(num);
        progresBar.Step();
        cSzablonBaza.Aktualizacja(num);
        progresBar.Step();
        // Odswiez is called again after the migrations, and nazwa is assigned after it, so any
        // value the refresh left in nazwa is replaced by the current version name. When
        // czyPoczatek is true a new row is added; otherwise the row identified by cWer2.id is
        // saved through Zapisz.
        cWer2.Odswiez();
        cWer2.nazwa = mDanePodstawowe.wersjaBazyDanych;
        if (cWer2.czyPoczatek())
        {
            cWer2.Dodaj();
            if (num != 0)
            {
                num = 1;
            }
        }
        else
        {
            cWer2.Zapisz(cWer2.id);
        }

        // This last step brings the bar to its maximum of 36 just before it closes.
        progresBar.Step();
        progresBar.Close();
    }

}
