/*
 * Maps one row of the KSeF documents table onto typed properties and holds values waiting to be
 * written. Each getter reads its column from the current record of daneZBazy. Each setter only
 * stores into a protected field, so a value just assigned is not what the getter returns until the
 * row has been written and reloaded. Column names are internal constants, so code outside this
 * class can name the same columns. The xml property keeps its text compressed through cKompresja,
 * and a few setters pass input through cFunkcje.KonwersjaDoSql before keeping it.
 */
using System;
using ZaldeVel.Class;

namespace ZaldeVel;

class cKsefDokumentPola : cDane
{
    #region public constants

    /// <summary>
    /// The table name is taken from TABELA.KSEF_DOKUMENTY at compile time, so a change there
    /// changes it here too.
    /// </summary>
    internal const string Table = TABELA.KSEF_DOKUMENTY;
    /// <summary>
    /// Pole_FIRMA has neither a property nor a backing field in this class; it only names the
    /// column.
    /// </summary>
    internal const string Pole_FIRMA = "fir";
    internal const string Pole_TYP = "typ";
    /// <summary>
    /// The environment and seller NIP columns are read-only here: srodowiskoKsef and nipSprzedawca
    /// have getters but no setters or fields.
    /// </summary>
    internal const string Pole_SRODOWISKO_KSEF = "srodowisko";
    internal const string Pole_NIP_SPRZEDAWCY = "nip_sprzedawcy";
    internal const string Pole_ID_DOK = "id_dok";
    internal const string Pole_NUMER_DOK = "numer_dok";
    internal const string Pole_invoiceNumber = "invoiceReferenceNumber";
    internal const string Pole_ksefNumber = "ksefReferenceNumber";
    internal const string Pole_invoicingDate = "invoicingDate";
    internal const string Pole_issueDate = "issueDate";
    internal const string Pole_acquisitionDate = "acquisitionTimestamp";
    internal const string Pole_permanentStorageDate = "permanentStorageDate";
    internal const string Pole_nip = "nip";
    internal const string Pole_Nazwa = "nazwa";
    /// <summary>
    /// The column names subjectBy and subjectByK differ from the property names seller and buyer,
    /// so search by constant rather than by column text.
    /// </summary>
    internal const string Pole_seller = "subjectBy";
    internal const string Pole_buyer = "subjectByK";
    /// <summary>
    /// Constants ending in _OLD still back live properties (subjectTo_OLD, subjectToKList_OLD,
    /// faP17Annotation_OLD), so removing them breaks those getters and setters.
    /// </summary>
    internal const string Pole_subjectTo_OLD = "subjectTo";
    internal const string Pole_subjectToKList_OLD = "subjectToKList";
    internal const string Pole_thirdSubjects = "subjectsOtherList";
    internal const string Pole_authorizedSubject = "subjectsAuthorizedList";
    internal const string Pole_netAmount = "net";
    internal const string Pole_vatAmount = "vat";
    internal const string Pole_grossAmount = "gross";
    internal const string Pole_currency = "waluta";
    internal const string Pole_invoicingMode = "invoicingMode";
    /// <summary>
    /// This column holds the text produced by cKompresja.Kompresja, as the xml property below
    /// shows.
    /// </summary>
    internal const string Pole_XML = "xml";
    internal const string Pole_NOTATKA = "notatka";
    internal const string Pole_FA_P17_ANNOTATION_OLD = "faP17Annotation";

    internal const string Pole_invoiceType = "invoiceType";
    internal const string Pole_formCode = "formCode";
    internal const string Pole_schemaVersion = "schemaVersion";
    internal const string Pole_systemCode = "systemCode";
    internal const string Pole_isSelfInvoicing = "isSelfInvoicing";
    internal const string Pole_hasAttachment = "hasAttachment";
    internal const string Pole_invoiceHash = "invoiceHash";
    internal const string Pole_hashOfCorrectedInvoice = "hashOfCorrectedInvoice";


    #endregion

    #region private constants

    /// <summary>
    /// These are values waiting to be written: each setter fills one of them, while the getters
    /// ignore them and read daneZBazy.
    /// </summary>
    protected int _typ;
    protected int _idDok;
    protected string _numerDok;
    protected string _invoiceNumber;
    protected string _ksefNumber;
    protected DateTime _invoicingDate;
    protected DateTime _issueDate;
    protected DateTime _acquisitionDate;
    protected DateTime _permanentStorageDate;
    protected string _nip;
    protected string _seller;
    protected string _buyer;

    protected string _subjectTo_OLD;
    protected string _subjectToKList_OLD;
    protected string _thirdSubjects;
    protected string _authorizedSubject;
    protected decimal _netAmount;
    protected decimal _vatAmount;
    protected decimal _grossAmount;
    protected string _currency;
    protected string _invoicingMode;
    /// <summary>
    /// Holds the already compressed XML, not the text the caller assigned.
    /// </summary>
    protected string _xml;
    protected string _notatka;
    protected bool _faP17Annotation_OLD;


    protected string _invoiceType;
    protected string _formCode;
    protected string _schemaVersion;
    protected string _systemCode;
    protected bool _isSelfInvoicing;
    protected bool _hasAttachment;
    protected string _invoiceHash;
    protected string _hashOfCorrectedInvoice;


    #endregion


    #region public properties

    /// <summary>
    /// Reads the current record's integer, so assigning typ does not change what this returns until
    /// the row is written and reloaded.
    /// </summary>
    public int typ
    {
        get => daneZBazy.wartoscCalkowita(Pole_TYP);
        set => _typ = value;
    }

    /// <summary>
    /// Read-only, with no field or setter, so the environment can only come from the stored row.
    /// </summary>
    public int srodowiskoKsef
    {
        get => (daneZBazy.wartoscCalkowita(Pole_SRODOWISKO_KSEF));
    }

    public string nipSprzedawcy
    {
        get => (daneZBazy.wartoscTekstowa(Pole_NIP_SPRZEDAWCY));
    }


    public int idDok
    {
        get => daneZBazy.wartoscCalkowita(Pole_ID_DOK);
        set => _idDok = value;
    }

    public string numerDok
    {
        get => daneZBazy.wartoscTekstowa(Pole_NUMER_DOK);
        // Unlike the ksefNumber or nip setters, this one passes the value through
        // cFunkcje.KonwersjaDoSql first, so _numerDok holds the converted text; invoiceNumber and
        // nazwa do the same.
        set => _numerDok = cFunkcje.KonwersjaDoSql(value);
    }

    public string invoiceNumber
    {
        get => daneZBazy.wartoscTekstowa(Pole_invoiceNumber);
        set => _invoiceNumber = cFunkcje.KonwersjaDoSql(value);
    }

    public string ksefNumber
    {
        get => daneZBazy.wartoscTekstowa(Pole_ksefNumber);
        set => _ksefNumber = value;
    }

    public DateTime invoicingDate
    {
        get => daneZBazy.wartoscData(Pole_invoicingDate);
        set => _invoicingDate = value;
    }

    public DateTime issueDate
    {
        get => daneZBazy.wartoscData(Pole_issueDate);
        set => _issueDate = value;
    }

    public DateTime acquisitionDate
    {
        get => daneZBazy.wartoscData(Pole_acquisitionDate);
        set => _acquisitionDate = value;
    }

    public DateTime permanentStorageDate
    {
        get => daneZBazy.wartoscData(Pole_permanentStorageDate);
        set => _permanentStorageDate = value;
    }

    public string invoiceHash
    {
        get => daneZBazy.wartoscTekstowa(Pole_invoiceHash);
        set => _invoiceHash = value;
    }

    public string hashOfCorrectedInvoice
    {
        get => daneZBazy.wartoscTekstowa(Pole_hashOfCorrectedInvoice);
        set => _hashOfCorrectedInvoice = value;
    }

    public string nip
    {
        get => daneZBazy.wartoscTekstowa(Pole_nip);
        set => _nip = value;
    }

    public string nazwa
    {
        get => daneZBazy.wartoscTekstowa(Pole_Nazwa);
        // _nazwa is not declared in this class; like daneZBazy, it comes from the cDane hierarchy.
        set => _nazwa = cFunkcje.KonwersjaDoSql(value);
    }

    public string seller
    {
        get => daneZBazy.wartoscTekstowa(Pole_seller);
        set => _seller = value;
    }

    public string buyer
    {
        get => daneZBazy.wartoscTekstowa(Pole_buyer);
        set => _buyer = value;
    }

    public string subjectTo_OLD
    {
        get => daneZBazy.wartoscTekstowa(Pole_subjectTo_OLD);
        set => _subjectTo_OLD = value;
    }

    public string subjectToKList_OLD
    {
        get => daneZBazy.wartoscTekstowa(Pole_subjectToKList_OLD);
        set => _subjectToKList_OLD = value;
    }

    public string thirdSubjects
    {
        get => daneZBazy.wartoscTekstowa(Pole_thirdSubjects);
        set => _thirdSubjects = value;
    }

    public string authorizedSubject
    {
        get => daneZBazy.wartoscTekstowa(Pole_authorizedSubject);
        set => _authorizedSubject = value;
    }

    public decimal netAmount
    {
        get => daneZBazy.wartoscDziesietna(Pole_netAmount);
        set => _netAmount = value;
    }

    public decimal vatAmount
    {
        get => daneZBazy.wartoscDziesietna(Pole_vatAmount);
        set => _vatAmount = value;
    }

    public decimal grossAmount
    {
        get => daneZBazy.wartoscDziesietna(Pole_grossAmount);
        set => _grossAmount = value;
    }

    public string currency
    {
        get => daneZBazy.wartoscTekstowa(Pole_currency);
        set => _currency = value;
    }

    public string invoicingMode
    {
        get => daneZBazy.wartoscTekstowa(Pole_invoicingMode);
        set => _invoicingMode = value;
    }

    public string xml
    {
        // The getter decompresses the stored column text, and the setter compresses the assigned
        // text into _xml, so XML written through this setter is stored compressed.
        get => cKompresja.DeKompresja(daneZBazy.wartoscTekstowa(Pole_XML));
        set => _xml = cKompresja.Kompresja(value);
    }

    public string notatka
    {
        get => daneZBazy.wartoscTekstowa(Pole_NOTATKA);
        set => _notatka = value;
    }

    public bool faP17Annotation_OLD
    {
        get => daneZBazy.wartoscLogiczna(Pole_FA_P17_ANNOTATION_OLD);
        set => _faP17Annotation_OLD = value;
    }

    public string invoiceType
    {
        get => daneZBazy.wartoscTekstowa(Pole_invoiceType);
        set => _invoiceType = value;
    }

    public string formCode
    {
        get => daneZBazy.wartoscTekstowa(Pole_formCode);
        set => _formCode = value;
    }

    public string schemaVersion
    {
        get => daneZBazy.wartoscTekstowa(Pole_schemaVersion);
        set => _schemaVersion = value;
    }

    public string systemCode
    {
        get => daneZBazy.wartoscTekstowa(Pole_systemCode);
        set => _systemCode = value;
    }

    public bool isSelfInvoicing
    {
        get => daneZBazy.wartoscLogiczna(Pole_isSelfInvoicing);
        set => _isSelfInvoicing = value;
    }

    public bool hasAttachment
    {
        get => daneZBazy.wartoscLogiczna(Pole_hasAttachment);
        set => _hasAttachment = value;
    }
    #endregion
}
