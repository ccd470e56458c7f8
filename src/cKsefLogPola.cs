/*
 * Maps a ksef_log row onto properties: getters read the current record of daneZBazy, and setters
 * fill the fields that cKSeFLog.Dodaj writes.
 */
using System;

namespace ZaldeVel;

class cKSeFLogPola : cDane
{
    #region public constants

    internal const string Pole_FIRMA = "fir";
    internal const string Pole_ID_DOK = "id_dok";
    internal const string Pole_SRODOWISKO = "srodowisko";
    internal const string Pole_DATA = "data";
    internal const string Pole_OPIS = "opis";

    #endregion

    #region protected constants

    protected int _id_dok;
    protected string _opis;

    #endregion

    #region public properties

    public int id_dok
    {
        get => daneZBazy.wartoscCalkowita(Pole_ID_DOK);
        set => _id_dok = value;
    }

    /// <summary>
    /// srodowisko and data are read-only because Dodaj takes the environment from mDanePodstawowe
    /// and the date from the clock, so neither has a field.
    /// </summary>
    public int srodowisko
    {
        get => daneZBazy.wartoscCalkowita(Pole_SRODOWISKO);
    }

    public DateTime data
    {
        get => daneZBazy.wartoscData(Pole_DATA);
    }

    public string opis
    {
        get => daneZBazy.wartoscTekstowa(Pole_OPIS);
        set => _opis = value;
    }

    #endregion
}
