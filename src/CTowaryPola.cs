/*
 * Describes one row of the "towar" product table. It holds the column name constants used by the
 * schema and migration code, the kind codes for goods and services, and a property per column.
 * Each getter reads its column from the current record of daneZBazy, while each setter only stores
 * the value in a protected field. A getter never returns that stored value, so a set followed by a
 * get still yields the database value. Nothing in this class writes the stored fields to the
 * database.
 */
using System;

namespace ZaldeVel
{
    class cTowaryPola : cDane
    {
        /// <summary>
        /// Kind codes stored in the rodzaj column: 0 for goods and 1 for services. Migrations use
        /// Rodza_TOWAR both to fill empty rodzaj values and to choose which products get a purchase
        /// price.
        /// </summary>
        internal const int Rodza_TOWAR = 0;

        internal const int Rodza_USLUGA = 1;

        // kolumny tabel dane i dok czytane przy zapisie ceny zakupu
        internal const string Tabela_DANE = TABELA.POZYCJE;
        internal const string Tabela_DOK = TABELA.DOK;
        internal const string Pole_DANE_NRDOK = cPozycjaPola.Pole_NRDOK;
        internal const string Pole_DANE_IDTOW = cPozycjaPola.Pole_IDTOW;
        internal const string Pole_DANE_FLAGAZAKUP = cPozycjaPola.Pole_FZ;
        internal const string Pole_WYST = cDokPola.Pole_WYSTAWIENIA;

        internal const string Pole_FIRMA = "fir";

        internal const string Pole_NAZWA = "nazwa";

        internal const string Pole_INDEKS = "indeks";

        internal const string Pole_EAN = "ean";

        internal const string Pole_TYP = "typ";

        internal const string Pole_JM = "jm";

        internal const string Pole_VAT = "vat";

        internal const string Pole_CENA = "cena";

        internal const string Pole_CENA2 = "cena2";

        internal const string Pole_CENA3 = "cena3";

        internal const string Pole_CENA4 = "cena4";

        internal const string Pole_CENAB = "cenab";

        internal const string Pole_CENAB2 = "cenab2";

        internal const string Pole_CENAB3 = "cenab3";

        internal const string Pole_CENAB4 = "cenab4";

        internal const string Pole_CENA_ZAKUPU = "cenazakupu";

        internal const string Pole_PKWIU = "pkwiu";

        internal const string Pole_NAZWA_DLUGA = "nazwa_dluga";

        internal const string Pole_ILOSC = "ilosc";

        internal const string Pole_GW = "gw";

        internal const string Pole_RODZAJ = "rodzaj";

        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        internal const string Pole_OBCY = "obcy";

        internal const string Pole_STATUS = "status";

        internal const string Pole_STAN = "stan";

        internal const string Pole_NOTATKA = "notatka";

        internal const string Pole_KOSZTOWY = "kosztowy";

        internal const string Pole_POLOWAVAT = "polowavat";

        internal const string Pole_PODZIELNAPLATNOSC = "podzielnaplatnosc";

        internal const string Pole_GTU = "gtu";

        /// <summary>
        /// These two names are not among the towar columns that StrukturaBazy creates.
        /// vatStawkaWartosc and vatStawka therefore depend on the loaded record set carrying such
        /// columns.
        /// </summary>
        internal const string Pole_WARTOSCS = "wartoscs";

        internal const string Pole_KODS = "kods";


        //----------------------------------------------------------

        protected int _typ;
        /// <summary>
        /// Values staged by the property setters; no getter in this class reads them back.
        /// </summary>
        protected string _indeks;

        protected string _jm;      
        protected int _vat;

        protected decimal _cena;
        protected decimal _cena2;

        protected decimal _cena3;
        protected decimal _cena4;

        protected decimal _cenaBrutto;
        protected decimal _cenaBrutto2;

        protected decimal _cenaBrutto3;
        protected decimal _cenaBrutto4;

        protected decimal _cenaZakupu;
        protected decimal _stan;
        protected decimal _stan_old;

        protected string _pkwiu;

        protected string _ean;
        protected string _nazwa_dluga;

        protected string _gw;
        protected string _notatka;

        protected int _rodzaj;
        protected int _gtu;

        protected bool _kosztowy;
        protected bool _polowaVat;

        protected bool _podzielnaPlatnosc;
        protected int _obcy;

        protected int _status;

        public int obcy
        {
            get { return daneZBazy.wartoscCalkowita(Pole_OBCY); }
            set { _obcy = System.Convert.ToInt32(value); }
        }

        /// <summary>
        /// Read-only here, so callers cannot stage a new timestamp through this class. Migration
        /// 1245 sets the column for all rows.
        /// </summary>
        public DateTime aktualizacja
        {
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }
        }

        public decimal vatStawkaWartosc
        {
            get { return daneZBazy.wartoscDziesietna(Pole_WARTOSCS); }
        }

        public string vatStawka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_KODS); }
        }

        /// <summary>
        /// Returns whichever of nazwa and nazwa_dluga is longer, and nazwa on a tie. For example,
        /// "Drill" against a 300-character long name returns the long name.
        /// </summary>
        public string nazwa
        {
            get
            {
                string wartoscOryg = daneZBazy.wartoscTekstowa(Pole_NAZWA);
                string wartoscNowa = daneZBazy.wartoscTekstowa(Pole_NAZWA_DLUGA);

                if (wartoscOryg.Length < wartoscNowa.Length)
                {
                    return wartoscNowa;
                }
                else
                {
                    return wartoscOryg;
                }
            }
            set
            {
                // The short name is cut to at most 255 characters, matching its varchar(255)
                // column, while the full text goes to _nazwa_dluga. Setting a name also resets the
                // staged status to 0.
                _nazwa = cRozszerzenia.PrzytnijTekst(value, 255);
                _nazwa_dluga = value;
                _status = 0;
            }
        }

        public string indeks
        {
            get { return daneZBazy.wartoscTekstowa(Pole_INDEKS); }
            set { _indeks = value; }
        }

        public string notatka
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NOTATKA); }
            set { _notatka = value; }
        }

        public string gw
        {
            get { return daneZBazy.wartoscTekstowa(Pole_GW); }
            set { _gw = value; }
        }

        public int rodzaj
        {
            get { return daneZBazy.wartoscCalkowita(Pole_RODZAJ); }
            set { _rodzaj = System.Convert.ToInt32(value); }
        }

        public decimal stan
        {
            get {  return daneZBazy.wartoscDziesietna(Pole_STAN); }
            set { _stan = value; }
        }

        /// <summary>
        /// Reads the same stan column as stan, so both getters return the stored stock. Only their
        /// setters keep separate values.
        /// </summary>
        public decimal stan_old
        {
            get { return daneZBazy.wartoscDziesietna(Pole_STAN); }
            set { _stan_old = value; }
        }

        public int status
        {
            get { return daneZBazy.wartoscCalkowita(Pole_STATUS); }
            set { _status = System.Convert.ToInt32(value); }
        }

        public int typ
        {
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = System.Convert.ToInt32(value); }
        }

        public string pkwiu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PKWIU); }
            set { _pkwiu = value; }
        }

        public string ean
        {
            get { return daneZBazy.wartoscTekstowa(Pole_EAN); }
            set { _ean = value; }
        }

        public decimal cena
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA); }
            set { _cena = value; }
        }

        public decimal cena2
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA2); }
            set { _cena2 = value; }
        }

        public decimal cena3
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA3); }
            set { _cena3 = value; }
        }

        public decimal cena4
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA4); }
            set { _cena4 = value; }
        }

        /// <summary>
        /// The four gross prices pair with cena to cena4. Migration 1251 derives each one as the
        /// net price times (1 + VAT rate) where cenab is 0.
        /// </summary>
        public decimal cenaBrutto
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENAB); }
            set { _cenaBrutto = value; }
        }

        public decimal cenaBrutto2
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENAB2); }
            set { _cenaBrutto2 = value; }
        }

        public decimal cenaBrutto3
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENAB3); }
            set { _cenaBrutto3 = value; }
        }

        public decimal cenaBrutto4
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENAB4); }
            set { _cenaBrutto4 = value; }
        }

        public decimal cenaZakupu
        {
            get { return daneZBazy.wartoscDziesietna(Pole_CENA_ZAKUPU); }
            set { _cenaZakupu = value; }
        }

        /// <summary>
        /// Holds the id of a slownik row, which migration 1251 joins on to get the rate; it is not
        /// a percentage.
        /// </summary>
        public int vat
        {
            get { return daneZBazy.wartoscCalkowita(Pole_VAT); }
            set { _vat = value; }
        }

        public string jm
        {
            get { return daneZBazy.wartoscTekstowa(Pole_JM); }
            set { _jm = value; }
        }

        /// <summary>
        /// This flag, PolowaVat and podzielnaPlatnosc map to the taknie columns from StrukturaBazy
        /// and are read with wartoscLogiczna.
        /// </summary>
        public bool kosztowy
        {
            get { return daneZBazy.wartoscLogiczna(Pole_KOSZTOWY); }
            set { _kosztowy = value; }
        }

        public bool PolowaVat
        {
            get { return daneZBazy.wartoscLogiczna(Pole_POLOWAVAT); }
            set { _polowaVat = value; }
        }

        public bool podzielnaPlatnosc
        {
            get { return daneZBazy.wartoscLogiczna(Pole_PODZIELNAPLATNOSC); }
            set { _podzielnaPlatnosc = value; }
        }

        public int gtu
        {
            get { return daneZBazy.wartoscCalkowita(Pole_GTU); }
            set { _gtu = System.Convert.ToInt32(value); }
        }
    }
}
