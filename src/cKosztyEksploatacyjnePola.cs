/*
 * Holds the column names, staged fields and properties of paliwo rows. Getters read the current
 * row of daneZBazy, and setters only stage values in the protected fields that
 * cKosztyEksploatacyjne.Dodaj and Zapisz write.
 */
using System;

namespace ZaldeVel
{
    class cKosztyEksploatacyjnePola : cDane
    {


        #region Stale
        /// <summary>
        /// Reached elsewhere as cKosztyEksploatacyjneBaza.Pole_ID through inheritance, and used in
        /// every id condition.
        /// </summary>
        internal const string Pole_ID = "id";
        internal const string Pole_FIRMA = "fir";
        internal const string Pole_ID_SAM = "idsam";
        internal const string Pole_NR_FAKT = "nrfak";
        internal const string Pole_OPIS = "opis";
        internal const string Pole_CENA = "cena";
        internal const string Pole_DATA_ZAK = "datazak";
        internal const string Pole_AKTUALIZACJA = "aktualizacja";
        #endregion

        #region Zmienne
        protected string _opis;
        protected string _nrFakt;
        protected decimal _cena;
        protected DateTime _dataZak;
        protected int _idSam;
        #endregion

        #region get i set
        public string opis
        {
            get { return daneZBazy.wartoscTekstowa(Pole_OPIS); }
            // The two text setters, opis and nrFakt, pass through cFunkcje.KonwersjaDoSql. cena,
            // dataZak and idSam are staged as given.
            set { _opis = cFunkcje.KonwersjaDoSql(value); }
        }

        public DateTime aktualizacja
        {
            // Has no setter, because Dodaj and Zapisz fill this column with DateTime.Now.
            get { return daneZBazy.wartoscData(Pole_AKTUALIZACJA); }


        }

        public string nrFakt
        {
            get
            {
                return daneZBazy.wartoscTekstowa(Pole_NR_FAKT);
            }

            set { _nrFakt = cFunkcje.KonwersjaDoSql(value); }
        }

        public DateTime dataZak
        {
            get
            {
                return daneZBazy.wartoscData(Pole_DATA_ZAK);
            }

            set
            {
                _dataZak = value;
            }
        }

        public int idSam
        {
            get
            {
                return daneZBazy.wartoscCalkowita(Pole_ID_SAM);
            }

            set
            {
                _idSam = value;
            }
        }

        /// <summary>
        /// Read with wartoscDziesietna. When written on MySql, the staged value has its separator
        /// replaced, as Dodaj shows.
        /// </summary>
        public decimal cena
        {
            get
            {
                return daneZBazy.wartoscDziesietna(Pole_CENA);
            }

            set
            {
                _cena = value;
            }
        }

      
        #endregion
    }
}
