/*
 * Names the vat table's columns and exposes them as typed properties for cVat and cVatBaza.
 * Getters read the current daneZBazy record by column name, converting through wartoscDziesietna,
 * wartoscCalkowita, wartoscTekstowa or wartoscData. Setters only fill the protected fields that
 * cVat.Dodaj later writes, so a value set here is never returned by the matching getter.
 */
using System;

namespace ZaldeVel
{
    class cVatPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_IDDOK = "iddok";
        internal const string Pole_VATW = "vatw";
        internal const string Pole_VATNAZWA = "vatnazwa";
        internal const string Pole_NETTO = "netto";
        /// <summary>
        /// "vat" is a column name and, as cVat and cVatBaza use it, also the table name.
        /// </summary>
        internal const string Pole_VAT = "vat";
        internal const string Pole_BRUTTO = "brutto";
        internal const string Pole_BRUTTO_WALUTA = "brutto_waluta";
        internal const string Pole_NETTO_WALUTA = "netto_waluta";
        internal const string Pole_VAT_WALUTA = "vat_waluta";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        protected int _iddok;
        protected decimal _vatStawkaWartosc;
        protected string _vatStawka;
        protected decimal _netto;
        protected decimal _brutto;
        protected decimal _vat;
        protected decimal _vat_waluta;
        protected decimal _netto_waluta;
        protected decimal _brutto_waluta;



        /// <summary>
        /// Read-only; cVat.Dodaj fills this column with the current time itself.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }
        }

        public int idDok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_IDDOK); }
            // Convert.ToInt32 on an int returns it unchanged.
            set { _iddok = Convert.ToInt32(value); }
        }
        public decimal vatStawkaWartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VATW); }
            set { _vatStawkaWartosc = value; }
        }
        public string vatStawka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_VATNAZWA); }
            // The rate name passes through cFunkcje.KonwersjaDoSql before it is kept, unlike the
            // numeric fields.
            set { _vatStawka = cFunkcje.KonwersjaDoSql(value); }
        }
        public decimal netto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO); }
            set { _netto = value; }
        }
        public decimal brutto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO); }
            set { _brutto = value; }
        }
        public decimal vat
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT); }
            set { _vat = value; }
        }

        /// <summary>
        /// netto_waluta, vat_waluta and brutto_waluta are separate decimal columns from netto, vat
        /// and brutto, each with its own backing field.
        /// </summary>
        public decimal vat_waluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_VAT_WALUTA); }
            set { _vat_waluta = value; }
        }
        public decimal netto_waluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_NETTO_WALUTA); }
            set { _netto_waluta = value; }
        }
        public decimal brutto_waluta
        {
            get { return daneZBazy.wartoscDziesietna(Pole_BRUTTO_WALUTA); }
            set { _brutto_waluta = value; }
        }

    }
}
