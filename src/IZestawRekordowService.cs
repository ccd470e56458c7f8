/*
 * Declares a record-set contract: field reads by name as int, DateTime, decimal, bool or string,
 * first/last/next/previous and offset moves, start and end checks, Close, and Szukaj returning
 * System.Data rows.
 */
using System.Data;

namespace ZaldeVel
{
    internal interface IZestawRekordowService
    {
        int Ilosc();

        int wartoscCalkowita(string nazwaPola);

        DateTime wartoscData(string nazwaPola);

        decimal wartoscDziesietna(string nazwaPola);

        bool wartoscLogiczna(string nazwaPola);

        string wartoscTekstowa(string nazwaPola);

        bool czyPoczatek();

        bool czyKoniec();

        void pierwszyRekord();

        void ostatniRekord();

        void nastepnyRekord();

        void poprzedniRekord();

        void przesuniecieRekordowO(int ilosc);

        void Close();

        DataRow[] Szukaj(string s);
    }
}
