/*
 * Holds the column names and properties of dokhand rows that cDokHand and cDokHandBaza share.
 * Getters read the record currently loaded in daneZBazy. Setters fill protected fields, which
 * cDokHand.Dodaj and Zapisz write out. Reading a property after setting it therefore still returns
 * the loaded value, not the assigned one.
 */
using System;

namespace ZaldeVel
{
    class cDokHandPola : cDane
    {
        /// <summary>
        /// These column names are used for reading here, for writing in cDokHand and for building
        /// the schema in cDokHandBaza, so a rename affects all three.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_ID_DOK = "iddok";
        internal const string Pole_ID_HAND = "idhand";
        internal const string Pole_PROCENT = "procent";
        internal const string Pole_DATA_SP = "datasp";
        internal const string Pole_DATA_ZP = "datazp";
        internal const string Pole_DATA_ROZ = "dataroz";
        internal const string Pole_WARTOSC = "wartosc";
        internal const string Pole_KOSZT = "koszt";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        protected int _idDok;
        protected decimal _wartosc;
        protected DateTime _dataSP;
        protected DateTime _dataZP;
        protected DateTime _dataRoz;
        protected decimal _procent;
        protected int _idHand;
        protected decimal _koszt;

        /// <summary>
        /// This property is read-only: it has no setter, and neither Dodaj nor Zapisz writes this
        /// column.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }
        }

        public int idDok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ID_DOK); }
            set { _idDok = value; }
        }

        public int idHand
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ID_HAND); }
            set { _idHand = value; }
        }

        public string nazwa
        {
            // Nazwa is not one of the dokhand columns defined here; it is filled by the dok join
            // in cDokHand.CzyJest.
            get { return daneZBazy.wartoscTekstowa("Nazwa"); }
            // Unlike the CMR item setter, this one converts the value but applies no length limit.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        public decimal wartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WARTOSC); }
            set { _wartosc = value; }
        }

        public DateTime dataSP
        {
            // cDokHand writes each of the three dates as yyyy-MM-dd for MySQL and as the default
            // DateTime text otherwise.
            get { return daneZBazy.wartoscData(Pole_DATA_SP); }
            set { _dataSP = value; }
        }

        public DateTime dataZP
        {
            get { return daneZBazy.wartoscData(Pole_DATA_ZP); }
            set { _dataZP = value; }
        }

        public DateTime dataRoz
        {
            get { return daneZBazy.wartoscData(Pole_DATA_ROZ); }
            set { _dataRoz = value; }
        }

        public decimal procent
        {
            // Read through the decimal accessor, so any fractional part stored in the column is
            // kept when it is read.
            get { return daneZBazy.wartoscDziesietna(Pole_PROCENT); }
            set { _procent = value; }
        }

        public decimal koszt
        {
            get { return daneZBazy.wartoscDziesietna(Pole_KOSZT); }
            set { _koszt = value; }
        }

    }
}
