/*
 * Maps a row of the KSeF table onto typed properties. Getters read the current record of
 * daneZBazy, and setters only store values in protected fields. Column names are internal
 * constants, including names marked old; the session token is still read and written through its
 * _old column. The upo property keeps its value compressed through cKompresja in both directions.
 */
using System;
using ZaldeVel.Class;

namespace ZaldeVel;

class cKSeFPola : cDane
{
    #region public constants

    internal const string Nazwa_Tabela = TABELA.KSEF;
    internal const string Pole_ID = "id";
    internal const string Pole_FIRMA = "fir";
    internal const string Pole_UZYTKOWNIK_ID = "uzytkownik_id";
    /// <summary>
    /// Old misspelt column, renamed to Pole_UZYTKOWNIK_ID by Aktualizacja5026.
    /// </summary>
    internal const string Pole_UZYTKOWNIK_ID_old = "urzytkownik_id";
    /// <summary>
    /// Despite the _old suffix, this column still backs the tokenSesji property.
    /// </summary>
    internal const string Pole_TOKEN_SESJA_old = "tokensessia";
    internal const string Pole_DATA_OTWARCIA = "dataotwarcia";
    internal const string Pole_ZAMKNIETY = "zamkniety";
    internal const string Pole_REFERENCE_NUMBER = "referencenumber";
    internal const string Pole_UPO_REFERENCE_NUMBER = "uporeferencenumber";
    internal const string Pole_DATA_WAZNOSCI = "datawaznosci";
    internal const string Pole_STATUS_CODE = "statuscode";
    /// <summary>
    /// Old column, copied into Pole_STATUS_CODE and dropped by Aktualizacja6980.
    /// </summary>
    internal const string Pole_STATUS_CODE_old = "processingcode";
    internal const string Pole_STATUS_DESCRIPTION = "statusdescription";
    internal const string Pole_UPO = "upo";

    #endregion

    #region protected constants

    /// <summary>
    /// These hold values waiting to be written; none of the getters read them.
    /// </summary>
    protected int _uzytkownik_id;
    protected string _tokenSesja_old;
    protected DateTime _dataOtwarcia;
    protected DateTime _dataWaznosci;
    protected string _referenceNumber;
    protected string _upoReferenceNumber;
    protected string _upo;

    protected int _statusCode;
    protected string _statusDescription;

    #endregion

    #region public properties

    public int uzytkownik_id
    {
        get => daneZBazy.wartoscCalkowita(Pole_UZYTKOWNIK_ID);
        set => _uzytkownik_id = value;
    }


    /// <summary>
    /// The property name differs from its constant and field: tokenSesji reads Pole_TOKEN_SESJA_old
    /// and stores into _tokenSesja_old.
    /// </summary>
    public string tokenSesji
    {
        get => daneZBazy.wartoscTekstowa(Pole_TOKEN_SESJA_old);
        set => _tokenSesja_old = value;
    }

    public string referenceNumber
    {
        get => daneZBazy.wartoscTekstowa(Pole_REFERENCE_NUMBER);
        set => _referenceNumber = value;
    }

    public string upoReferenceNumber
    {
        get => daneZBazy.wartoscTekstowa(Pole_UPO_REFERENCE_NUMBER);
        set => _upoReferenceNumber = value;
    }

    public DateTime dataOtwarcia
    {
        get => daneZBazy.wartoscData(Pole_DATA_OTWARCIA);
        set => _dataOtwarcia = value;
    }

    public DateTime dataWaznosci
    {
        get => daneZBazy.wartoscData(Pole_DATA_WAZNOSCI);
        set => _dataWaznosci = value;
    }

    /// <summary>
    /// Read-only: zamkniety has no backing field or setter.
    /// </summary>
    public int zamkniety
    {
        get => daneZBazy.wartoscCalkowita(Pole_ZAMKNIETY);
    }

    public int statusCode
    {
        get => daneZBazy.wartoscCalkowita(Pole_STATUS_CODE);
        set => _statusCode = value;
    }

    public string statusDescription
    {
        get => (daneZBazy.wartoscTekstowa(Pole_STATUS_DESCRIPTION));
        set => _statusDescription = value;
    }

    public string upo
    {
        // The getter decompresses the stored text, and the setter compresses the assigned text
        // into _upo, as the xml property of the documents class does.
        get => cKompresja.DeKompresja(daneZBazy.wartoscTekstowa(Pole_UPO));
        set => _upo = cKompresja.Kompresja(value);
    }



    #endregion
}
