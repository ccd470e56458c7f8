using System;

namespace ZaldeVel
{
    /// <summary>
    /// Column names and buffered values of the bialalista table: results of checking a
    /// contractor's account number against the ministry's VAT payer list.
    /// </summary>
    internal class cBialaListaPola : cDane
    {
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_KLIENT_ID = "klient_id";
        internal const string Pole_IDENTYFIKATOR = "identyfikator";
        internal const string Pole_NUMER = "numer";
        internal const string Pole_POZYTYWNY = "pozytywny";
        internal const string Pole_DATA = "data";

        protected int _klient_id;
        protected string _identyfikator;
        protected string _numer;
        protected bool _pozytywny;
        protected DateTime _data;

        /// <summary>
        /// identyfikator kontrahenta
        /// </summary>
        public int klient_id { get { return daneZBazy.wartoscCalkowita(Pole_KLIENT_ID); } set { _klient_id = value; } }

        /// <summary>
        /// identyfikator zapytania (requestId)
        /// </summary>
        public string identyfikator { get { return daneZBazy.wartoscTekstowa(Pole_IDENTYFIKATOR); } set { _identyfikator = value; } }

        /// <summary>
        /// sprawdzany numer rachunku
        /// </summary>
        public string numer { get { return daneZBazy.wartoscTekstowa(Pole_NUMER); } set { _numer = value; } }

        /// <summary>
        /// rachunek jest w wykazie
        /// </summary>
        public bool pozytywny { get { return daneZBazy.wartoscLogiczna(Pole_POZYTYWNY); } set { _pozytywny = value; } }

        /// <summary>
        /// data sprawdzenia (requestDateTime)
        /// </summary>
        public DateTime data { get { return daneZBazy.wartoscData(Pole_DATA); } set { _data = value; } }
    }
}
