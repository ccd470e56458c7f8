/*
 * Column names and write buffers for raport_kasowy. Getters read the current daneZBazy record, and
 * setters fill protected fields that cRaportKasowy writes. Only nazwa is escaped through
 * cFunkcje.KonwersjaDoSql; decimals, the date and typ are stored raw.
 */
using System;

namespace ZaldeVel
{
    internal class cRaportKasowyPola : cDane
    {
        /// <summary>
        /// Real column names; the table name itself is the literal "raport_kasowy" in the other
        /// classes.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_TYP = "typ";
        internal const string Pole_DATA = "data";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_SALDO = "saldo";
        internal const string Pole_OTWARCIA = "otwarcia";
        internal const string Pole_ZAMKNIECIA = "zamkniecia";
        internal const string Pole_WPLATY = "wplaty";
        internal const string Pole_WYPLATY = "wyplaty";

        /// <summary>
        /// Unset fields keep defaults (0, DateTime.MinValue) and are written as such.
        /// </summary>
        protected DateTime _data;
        protected decimal _saldo;
        protected decimal _otwarcia;
        protected decimal _zamkniecia;
        protected decimal _wplaty;
        protected decimal _wyplaty;
        protected int _typ;

        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // Stored into _nazwa from cDane.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        public DateTime data
        {
            get { return daneZBazy.wartoscData(Pole_DATA); }
            set { _data = value; }
        }

        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }

        /// <summary>
        /// The getter reads the saved saldo; a value set here is not visible until a fresh read.
        /// </summary>
        public decimal saldo
        {
            get { return daneZBazy.wartoscDziesietna(Pole_SALDO); }
            set { _saldo = value; }
        }

        public decimal otwarcia
        {
            get { return daneZBazy.wartoscDziesietna(Pole_OTWARCIA); }
            set { _otwarcia = value; }
        }

        public decimal zamkniecia
        {
            get { return daneZBazy.wartoscDziesietna(Pole_ZAMKNIECIA); }
            set { _zamkniecia = value; }
        }

        public decimal wplaty
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WPLATY); }
            set { _wplaty = value; }
        }

        public decimal wyplaty
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WYPLATY); }
            set { _wyplaty = value; }
        }
    }
}
