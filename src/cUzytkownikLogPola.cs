/*
 * Declares the uzytkownik_log column names shared by the log classes. It also holds the protected
 * fields that cUzytkownikLog fills before writing, and read-only properties that read the same
 * columns from the current row of daneZBazy.
 */
using System;

namespace ZaldeVel
{
    class cUzytkownikLogPola : cDane
    {
        #region "Pola"
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_UZYTKOWNIK_ID = "uzytkownik_id";
        internal const string Pole_URZADZENIE = "urzadzenie";
        internal const string Pole_IP = "ip";
        internal const string Pole_DATA_LOGOWANIA = "data_logowania";
        internal const string Pole_DATA_WYLOGOWANIA = "data_wylogowania";
        #endregion

        #region "Atrybuty tabeli"
        protected int _uzytkownik_id;
        protected string _urzadzenie;
        protected string _ip;
        protected System.DateTime _data_logowania;
        protected System.DateTime _data_wylogowania;
        #endregion

        #region "Wlasciwosci"
        /// <summary>
        /// Reads from daneZBazy, not from _uzytkownik_id, so it shows the loaded row rather than
        /// the value the constructor captured.
        /// </summary>
        public int uzytkownik_id
        {
            get { return daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK_ID); }
        }

        public string urzadzenie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_URZADZENIE); }
        }

        public string ip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_IP); }
        }

        public DateTime data_logowania
        {
            get { return daneZBazy.wartoscData(Pole_DATA_LOGOWANIA); }
        }

        public DateTime data_wylogowania
        {
            get { return daneZBazy.wartoscData(Pole_DATA_WYLOGOWANIA); }
        }

        #endregion

    }
}
