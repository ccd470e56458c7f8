/*
 * Exposes the columns of a samochod row as typed properties. Getters read the current record of
 * daneZBazy, and setters stage values in protected fields, converting text through
 * cFunkcje.KonwersjaDoSql.
 */
using System;

namespace ZaldeVel
{
    internal class cPojazdPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_NRREJ = "nrrej";
        internal const string Pole_POJEMNOSC = "pojemnosc";
        internal const string Pole_CENA = "cena";
        internal const string Pole_TYP = "typ";
        internal const string Pole_WLASCICIEL = "wlasciciel";
        internal const string Pole_MARKA = "marka";

        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Named values 0 to 3 stored in the typ column.
        /// </summary>
        internal const int TYP_DO_900 = 0;
        internal const int TYP_POWYZEJ_900 = 1;
        internal const int TYP_MOTOCYKL = 2;
        internal const int TYP_MOTOROWER = 3;

        protected string _nrRej;
        protected int _pojemnosc;
        protected decimal _wartosc;
        protected int _typ;
        protected int _wlasciciel;
        protected string _marka;
        /// <summary>
        /// Hides the base nazwa with new and stores the converted value in the inherited _nazwa
        /// field.
        /// </summary>
        public new string nazwa
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NAZWA); }
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Read-only: the aktualizacja column has no setter and no backing field here.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return (daneZBazy).wartoscData(Pole_AKTUALIZACJA); }
        }
        public string nrRej
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_NRREJ); }
            set { _nrRej = cFunkcje.KonwersjaDoSql(value); }
        }
        public int pojemnosc
        {
            get { return (daneZBazy).wartoscCalkowita(Pole_POJEMNOSC); }
            // Convert.ToInt32 on an int returns it unchanged, so this setter stores the value as
            // given.
            set { _pojemnosc = Convert.ToInt32(value); }
        }
        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = Convert.ToInt32(value); }
        }
        public string marka
        {
            get { return (daneZBazy).wartoscTekstowa(Pole_MARKA); }
            set { _marka = cFunkcje.KonwersjaDoSql(value); }
        }
        /// <summary>
        /// The property is named wartosc, but it reads column cena through wartoscDziesietna.
        /// </summary>
        public decimal wartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA); }
            set { _wartosc = value; }
        }

        public int wlasciciel
        {
            get { return daneZBazy.wartoscCalkowita(Pole_WLASCICIEL); }
            set { _wlasciciel = value; }
        }
    }
}
