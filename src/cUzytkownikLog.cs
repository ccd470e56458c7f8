/*
 * Records logins and logouts in uzytkownik_log, one row per session identified by user id, machine
 * name and IP address. The constructor captures those values once, so each method on an instance
 * works with the current machine and the logged-in user.
 */
using System;
using System.Net;

namespace ZaldeVel
{
    class cUzytkownikLog : cUzytkownikLogPola
    {
        public cUzytkownikLog()
        {
            _urzadzenie = Environment.MachineName;
            // Takes the first address the host name resolves to, so with several addresses the
            // recorded IP follows their DNS order.
            _ip = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
            _uzytkownik_id = mDanePodstawowe.idUzytkownik;
        }

        /// <summary>
        /// Inserts a login dated today, date only for MySQL, and returns its id. The row stores
        /// _uzytkownik_id from the constructor, while idUzytkownik selects the sessions to close.
        /// </summary>
        public int Dodaj(int idUzytkownik)
        {
            object[,] pola ={
        {Pole_FIRMA, mDanePodstawowe.IDFirmy},
        {Pole_UZYTKOWNIK_ID, _uzytkownik_id},
        {Pole_URZADZENIE, _urzadzenie},
        {Pole_IP, _ip}, 
        {Pole_DATA_LOGOWANIA, mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd") : System.DateTime.Now.ToString()}
        };

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", pola, "");
            WylogujInneSesje(idUzytkownik);
            return mId_insert;

        }

        public void Wylogowanie(int idUzytkownik)
        {
            object[,] pola ={
        {Pole_DATA_WYLOGOWANIA, mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd") : System.DateTime.Now.ToString()}
        };

            string warunek = " ";
            if (mDanePodstawowe.MySql == 1)
                warunek += Pole_DATA_WYLOGOWANIA + " is null ";
            else
                warunek += Pole_DATA_WYLOGOWANIA + " is  null ";
            warunek += " and "+ Pole_URZADZENIE + "='" + _urzadzenie + "'";
            warunek += " and "+Pole_IP + "='" + _ip + "'";
            warunek += " and " + Pole_UZYTKOWNIK_ID + "=" + idUzytkownik;
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", pola, warunek);

        }

        /// <summary>
        /// For example, user 5 with open rows from machines A and B logs in again on A: the B row
        /// gets a logout date and A's rows stay open.
        /// </summary>
        public void WylogujInneSesje(int idUzytkownik)
        {
            string warunek =
                $"{Pole_UZYTKOWNIK_ID}={idUzytkownik} AND ({Pole_URZADZENIE}<>'{_urzadzenie}' OR {Pole_IP}<>'{_ip}') AND {Pole_DATA_WYLOGOWANIA} IS NULL";

            object[,] pola =
            {
        {Pole_DATA_WYLOGOWANIA, mDanePodstawowe.MySql == 1 ? System.DateTime.Now.ToString("yyyy-MM-dd") : System.DateTime.Now.ToString()}
        }; 
            mDanePodstawowe.mDB.ZapiszDoBazy("uzytkownik_log", pola, warunek);
        }
    }
}
