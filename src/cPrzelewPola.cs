/*
 * Holds the column names and write buffers for the przelew table, shared by cPrzelew for data and
 * cPrzelewBaza for schema. Each property is asymmetric: the getter reads the named column of the
 * current daneZBazy record, and the setter stores into a protected field that cPrzelew writes
 * later. String setters pass values through cFunkcje.KonwersjaDoSql before storing them. Decimal,
 * integer and date setters store the raw value, and cPrzelew formats it when writing. nazwa stores
 * into _nazwa, which is inherited from cDane.
 */
using System;

namespace ZaldeVel
{
    internal class cPrzelewPola : cDane
    {
        /// <summary>
        /// These strings are the real column names, used both when creating columns and in
        /// insert/update pairs. Renaming one renames the column in new schemas, but existing data
        /// stays under the old name.
        /// </summary>
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_NAZWA = "nazwa";
        internal const string Pole_RACHUNEK = "rachunek";
        internal const string Pole_KWOTA = "kwota";
        internal const string Pole_PRZELEW = "przelew";
        internal const string Pole_TYP = "typ";
        internal const string Pole_ZLECENIODAWCA = "zleceniodawca";
        internal const string Pole_RACHUNEK_ZLECENIODAWCY = "rachunekzleceniodawcy";
        internal const string Pole_TYTULEM = "tytulem";
        internal const string Pole_DATA = "data";
        internal const string Pole_NIP = "nip";
        internal const string Pole_PESEL = "pesel";
        internal const string Pole_NR_DOWODU = "nrdowodu";
        internal const string Pole_NIP2 = "nip2";
        internal const string Pole_IDENTYFIKATOR = "identyfikator";
        internal const string Pole_UZUPELNIENIE = "uzupelnienie";
        internal const string Pole_ROK = "rok";
        internal const string Pole_OKRES = "okres";
        internal const string Pole_NR = "nr";
        internal const string Pole_SYMBOL = "symbol";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";

        /// <summary>
        /// Fields left unset keep their defaults and are still written by Dodaj. For example, _data
        /// stays DateTime.MinValue and is stored as "0001-01-01" under MySql, and _kwota is written
        /// as 0.
        /// </summary>
        protected int _typ;
        protected string _rachunek;
        protected decimal _kwota;
        protected int _przelew;
        protected string _zlecenidawca;
        protected string _rachunekZleceniodawcy;
        protected string _tytulem;
        protected DateTime _data;
        protected string _nip;
        protected string _nrDowodu;
        protected string _pesel;
        protected string _identyfikator;
        protected string _uzupelnienie;
        protected int _rok;
        protected string _okres;
        protected int _nr;
        protected string _symbol;

        /// <summary>
        /// Read-only. Dodaj and Zapisz write DateTime.Now into this column on every write.
        /// </summary>
        public DateTime aktualizacja { get => daneZBazy.wartoscData(Pole_AKTUALIZACJA); }

        public string nazwa
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NAZWA); }
            // The escaped value goes to _nazwa; cPrzelew skips saving while it is empty.
            set { _nazwa = cFunkcje.KonwersjaDoSql(value); }
        }

        public decimal kwota
        {
            // Getter returns the stored decimal; setter keeps the raw decimal, formatted later per
            // database.
            get { return daneZBazy.wartoscDziesietna(Pole_KWOTA); }
            set { _kwota = value; }
        }

        public int przelew
        {
            // Integer column sharing the table's name.
            get { return daneZBazy.wartoscCalkowita(Pole_PRZELEW); }
            set { _przelew = value; }
        }

        public string zleceniodawca
        {
            get { return daneZBazy.wartoscTekstowa(Pole_ZLECENIODAWCA); }
            // Stored into _zlecenidawca, the field Dodaj and Zapisz pass for the zleceniodawca
            // column.
            set { _zlecenidawca = cFunkcje.KonwersjaDoSql(value); }
        }

        public string rachunekZleceniodawcy
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RACHUNEK_ZLECENIODAWCY); }
            set { _rachunekZleceniodawcy = cFunkcje.KonwersjaDoSql(value); }
        }

        public string tytulem
        {
            get { return daneZBazy.wartoscTekstowa(Pole_TYTULEM); }
            set { _tytulem = cFunkcje.KonwersjaDoSql(value); }
        }

        public DateTime data
        {
            // Setter keeps a DateTime; only the date part is written under MySql.
            get { return daneZBazy.wartoscData(Pole_DATA); }
            set { _data = value; }
        }

        public string nip
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NIP); }
            set { _nip = cFunkcje.KonwersjaDoSql(value); }
        }

        public string pesel
        {
            get { return daneZBazy.wartoscTekstowa(Pole_PESEL); }
            // Written to a varchar(11) column; the setter does no length check.
            set { _pesel = cFunkcje.KonwersjaDoSql(value); }
        }

        public string nrDowodu
        {
            get { return daneZBazy.wartoscTekstowa(Pole_NR_DOWODU); }
            set { _nrDowodu = cFunkcje.KonwersjaDoSql(value); }
        }

        public string identyfikator
        {
            get { return daneZBazy.wartoscTekstowa(Pole_IDENTYFIKATOR); }
            // Written to a varchar(1) column.
            set { _identyfikator = cFunkcje.KonwersjaDoSql(value); }
        }

        public string uzupelnienie
        {
            get { return daneZBazy.wartoscTekstowa(Pole_UZUPELNIENIE); }
            set { _uzupelnienie = cFunkcje.KonwersjaDoSql(value); }
        }

        public string rachunek
        {
            get { return daneZBazy.wartoscTekstowa(Pole_RACHUNEK); }
            set { _rachunek = cFunkcje.KonwersjaDoSql(value); }
        }

        public int rok
        {
            get { return daneZBazy.wartoscCalkowita(Pole_ROK); }
            set { _rok = value; }
        }

        public string okres
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OKRES); }
            // Written to a varchar(8) column.
            set { _okres = cFunkcje.KonwersjaDoSql(value); }
        }

        public int nr
        {
            get { return daneZBazy.wartoscCalkowita(Pole_NR); }
            set { _nr = value; }
        }

        public string symbol
        {
            get { return daneZBazy.wartoscTekstowa(Pole_SYMBOL); }
            // Written to a varchar(7) column.
            set { _symbol = cFunkcje.KonwersjaDoSql(value); }
        }

        public int typ
        {
            // cPrzelew's constructor fills this through the setter.
            get { return daneZBazy.wartoscCalkowita(Pole_TYP); }
            set { _typ = value; }
        }
    }
}
