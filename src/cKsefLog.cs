/*
 * Reads and adds ksef_log entries tied to one document, limited to the current firm and KSeF
 * environment from mDanePodstawowe. OdswiezDlaIDDok loads a document's entries into daneZBazy and
 * moves to the first one. Dodaj writes a new entry from _id_dok and _opis, stamped with the
 * current time.
 */
using ZaldeVel.Class;
using System;
using System.Data;

namespace ZaldeVel;
class cKSeFLog : cKSeFLogPola
{
    public void OdswiezDlaIDDok(int id)
    {
        daneZBazy = new ZestawRekordowService(PobierzDlaIdDok(id));
        pierwszyRekord();
    }


    public DataTable PobierzDlaIdDok(int id)
    {
        try
        {

            // Rows are ordered by id, so after OdswiezDlaIDDok the first record is the document's
            // lowest id.
            string select = "select * from ksef_log " +
                            "where srodowisko=" + mDanePodstawowe.SrodowiskoKSeF +
                            " and fir=" + mDanePodstawowe.IDFirmy +
                            " and id_dok=" + id +
                            " order by id";

            return mDanePodstawowe.mDB.rs_datatabel(select, 0);

        }
        catch (Exception e)
        {
            // A failure is logged through cLogiBledow and reported as null rather than thrown.
            cLogiBledow.BladInny(e.Message);
            return null;
        }
    }

    public void Dodaj()
    {
        object[,] tabNazwaPole =
        {
                {Pole_FIRMA, mDanePodstawowe.IDFirmy},
                {Pole_ID_DOK, _id_dok},
                {Pole_SRODOWISKO, mDanePodstawowe.SrodowiskoKSeF},
                {Pole_DATA, null},
                {Pole_OPIS, _opis}
            };
        tabNazwaPole[3, 1] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");


        mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("ksef_log", tabNazwaPole, "");
    }
}
