/*
 * Holds the finanse_poz column names and the values of one line. The getters read the current row
 * of daneZBazy, which a query such as CzyJest fills. The setters only fill the protected fields
 * that Dodaj and Zapisz write, so a value that has been set is not seen by its getter until it is
 * saved and read back.
 */
using System;

namespace ZaldeVel
{
    class cFinansePozPola : cDane
    {
        /// <summary>
        /// These column names are used in every SQL statement and in the ZapiszDoBazy name/value
        /// pairs, so changing one changes the column referenced everywhere.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_F_ID = "poz_f_id";
        internal const string Pole_DOK_ID = "dok_id";
        internal const string Pole_KOSZT_ID = "koszt_id";
        internal const string Pole_KWOTA = "poz_kwota";
        internal const string Pole_KWOTA_WALUTA = "poz_kwota_waluta";
        internal const string Pole_TERMIN = "poz_termin";
        internal const string Pole_DATA = "poz_data";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_SUMA_ODSETEK = "poz_suma_odsetek";
        internal const string Pole_SUMA_ODSETEK_WALUTA = "poz_suma_odsetek_waluta";
        internal const string Pole_ROZLICZONO = "poz_rozliczono";
        internal const string Pole_ROZLICZONO_WALUTA = "poz_rozliczono_waluta";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        protected int _poz_f_id;
        protected int _dok_id;
        protected int _koszt_id;
        protected decimal _kwota;
        protected decimal _kwota_waluta;
        protected DateTime _termin;
        protected DateTime _data;
        protected decimal _sumaOdsetek;//'' akumulacja sumy odsetek
        protected decimal _sumaOdsetek_waluta;
        /// <summary>
        /// _rozliczono drives dok.zaplacono in Dodaj and Zapisz; purchase lines carry it with the
        /// opposite sign.
        /// </summary>
        protected decimal _rozliczono;
        protected decimal _rozliczono_waluta;

        public string nazwa
        {
            get => daneZBazy.wartoscTekstowa(Pole_NAZWA);
            // The value passes through KonwersjaDoSql and is cut to 255 characters before it is
            // stored in _nazwa, which Dodaj and Zapisz require to be non-empty.
            set => _nazwa = cRozszerzenia.PrzytnijTekst(cFunkcje.KonwersjaDoSql(value), 255);
        }
        public DateTime aktualizacja
        {
            get => daneZBazy.wartoscData(Pole_AKTUALIZACJA);
        }
        public DateTime termin
        {
            get => daneZBazy.wartoscData(Pole_TERMIN);
            set => _termin = value;
        }
        public DateTime data
        {
            get => daneZBazy.wartoscData(Pole_DATA);
            set => _data = value;
        }
        public int poz_f_id
        {
            get => daneZBazy.wartoscCalkowita(Pole_F_ID);
            set => _poz_f_id = value;
        }
        public int dok_id
        {
            get => daneZBazy.wartoscCalkowita(Pole_DOK_ID);
            set => _dok_id = value;
        }
        public decimal kwota
        {
            get => daneZBazy.wartoscDziesietna(Pole_KWOTA);
            set => _kwota = value;
        }
        public decimal kwota_Waluta
        {
            get => daneZBazy.wartoscDziesietna(Pole_KWOTA_WALUTA);
            set => _kwota_waluta = value;
        }
        public decimal suma_odsetek_Waluta
        {
            get => daneZBazy.wartoscDziesietna(Pole_SUMA_ODSETEK_WALUTA);
            set => _sumaOdsetek_waluta = value;
        }
        public decimal suma_odsetek
        {
            get => daneZBazy.wartoscDziesietna(Pole_SUMA_ODSETEK);
            set => _sumaOdsetek = value;
        }
        public decimal rozliczono
        {
            get => daneZBazy.wartoscDziesietna(Pole_ROZLICZONO);
            set => _rozliczono = value;
        }
        public decimal rozliczono_Waluta
        {
            get => daneZBazy.wartoscDziesietna(Pole_ROZLICZONO_WALUTA);
            set => _rozliczono_waluta = value;
        }
        public int koszt_id //'' nr wpis_id dokumentu zakupu
        {
            get => daneZBazy.wartoscCalkowita(Pole_KOSZT_ID);
            set => _koszt_id = value;
        }

    }


}
