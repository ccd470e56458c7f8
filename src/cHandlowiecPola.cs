/*
 * Column names and property wrappers for handlowiec rows. Getters read the current record of the
 * inherited daneZBazy, and setters only fill protected fields that cHandlowiec later writes.
 */
using System;


namespace ZaldeVel
{
    class cHandlowiecPola : cDane
    {
        /// <summary>
        /// id firmy do multifirmowosci
        /// </summary>
        internal const string Pole_FIRMA = "fir";

        /// <summary>
        /// Skrot
        /// </summary>
        internal const string Pole_SKROT = "skrot";

        /// <summary>
        /// Nazwa handlowca
        /// </summary>
        internal const string Pole_NAZWA = "nazwa";

        /// <summary>
        /// Procent
        /// </summary>
        internal const string Pole_PROCENT = "procent";

        /// <summary>
        /// Aktualizacja
        /// </summary>
        internal const string Pole_AKTUALIZACJA = "aktualizacja";



        #region "Pola prywatne do zmiennych publicznych"

        protected string _skrot;
        /// <summary>
        /// Kept as decimal; cHandlowiec turns it into text when saving, with its own separator
        /// handling for MySql.
        /// </summary>
        protected decimal _procent;

        #endregion

        #region "Pola publiczne"

        public string nazwa
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_NAZWA)); }
            // Stores into _nazwa from the base class, and Dodaj and Zapisz skip saving when it is
            // empty.
            set { this._nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        /// <summary>
        /// Read-only here, because cHandlowiec sets this column from DateTime.Now on every save.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return (daneZBazy.wartoscData(Pole_AKTUALIZACJA)); }
        }

        public string skrot
        {
            get { return (daneZBazy.wartoscTekstowa(Pole_SKROT)); }
            set { this._skrot = cFunkcje.KonwersjaDoSql(value); }
        }

        public decimal procent
        {
            get { return (daneZBazy.wartoscDziesietna(Pole_PROCENT)); }
            set { this._procent = value; }
        }

        #endregion
    }
}
