/*
 * Abstract base for record wrappers that delegate navigation, the record count and the id read to
 * the IZestawRekordowService in daneZBazy. Subclasses must set daneZBazy before these calls; only
 * Close swallows the resulting exception. UsunZTabeli deletes one row through mDanePodstawowe.mDB.
 */
using Devart.Data.MySql;
using System;
using System.Linq;

namespace ZaldeVel
{
    abstract class cDane
    {
        protected IZestawRekordowService daneZBazy;

        internal int _mId;
        internal string _nazwa;

        internal int mId_insert;
        public int id_insert
        {
            get { return mId_insert; }
            set { mId_insert = value; }
        }

        public void Close()
        {
            try
            {
                daneZBazy.Close();
            }
            catch { }
        }

        public int id
        {
            get
            {
                // Reads the id column of the current record from daneZBazy, not the value the
                // setter stores in _mId.
                return daneZBazy.wartoscCalkowita("id");
            }
            set
            {
                _mId = System.Convert.ToInt32(value);
            }
        }


        public void pierwszyRekord()
        {

            daneZBazy.pierwszyRekord();
        }

        public void nastepnyRekord()
        {

            daneZBazy.nastepnyRekord();

        }

        public bool czyPoczatek()
        {

            return daneZBazy.czyKoniec();
        }

        public bool czyKoniec()
        {

            return daneZBazy.czyPoczatek();

        }

        public int IloscRekordow()
        {

            return daneZBazy.Ilosc();
        }

        protected void UsunZTabeli( int nrId, string nazwaTabeli)
        {
            // Example: nrId 5 and table X give "delete from X where id=5".
            string sql = "delete from " + nazwaTabeli + " where id=" + nrId;
            mDanePodstawowe.mDB.querySql(sql);
        }

       
    }
}
