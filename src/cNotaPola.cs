/*
 * Maps a nota row onto typed properties and is the base of both cNota and cNotaBaza. Every getter
 * reads the current record of daneZBazy. Every setter only fills a protected field that Dodaj and
 * Zapisz later write, so a getter returns the stored value, not the one just assigned. Every text
 * setter passes input through cFunkcje.KonwersjaDoSql before storing it, while integer and date
 * setters store the value as given.
 */
using ZaldeVel.Class;
using System;

namespace ZaldeVel;
class cNotaPola : cDane
{
    #region stałe

    //Tabela
    internal const string Pole_FIRMA = "fir";
    /// <summary>
    /// nazwa has no backing field or property here; cNota reads and writes _nazwa, which is
    /// declared outside this class.
    /// </summary>
    internal const string Pole_NAZWA = "nazwa";
    internal const string Pole_NR = "nr";
    internal const string Pole_TYP = "typ";
    internal const string Pole_NABYWCA = "nabywca";
    internal const string Pole_ULICA = "ulica";
    internal const string Pole_NRDOMU = "nrdomu";
    internal const string Pole_NRLOKALU = "nrlokalu";
    internal const string Pole_KOD = "kod";
    internal const string Pole_MIASTO = "miasto";
    internal const string Pole_KRAJ = "kraj";
    /// <summary>
    /// kraj_id and krajs_id are integer ids kept next to the text names in kraj and krajs.
    /// </summary>
    internal const string Pole_KRAJ_ID = "kraj_id";
    internal const string Pole_NIP = "nip";
    internal const string Pole_PESEL = "pesel";
    internal const string Pole_NRDOWODU = "nrdowodu";
    internal const string Pole_SPRZEDAWCA = "sprzedawca";
    internal const string Pole_ULICAS = "ulicas";
    internal const string Pole_NRDOMUS = "nrdomus";
    internal const string Pole_NRLOKALUS = "nrlokalus";
    internal const string Pole_KODS = "kods";
    internal const string Pole_MIASTOS = "miastos";
    internal const string Pole_KRAJS = "krajs";
    internal const string Pole_KRAJS_ID = "krajs_id";
    internal const string Pole_NIPS = "nips";
    internal const string Pole_MIEJSCE = "miejsce";
    internal const string Pole_DATA = "data";
    internal const string Pole_NUMER = "numer";
    internal const string Pole_SPRZEDAZ = "sprzedaz";
    internal const string Pole_WYSTAWIENIE = "wystawienie";
    /// <summary>
    /// The constant names and column names cross over: Pole_TRESC_K is tresck and backs
    /// trescKorygowana, while Pole_TRESC_P is plain tresc and backs trescPoprawna.
    /// </summary>
    internal const string Pole_TRESC_K = "tresck";
    internal const string Pole_TRESC_P = "tresc";
    /// <summary>
    /// aktualizacja has no property or field; cNota fills it with the current time in both Dodaj
    /// and Zapisz.
    /// </summary>
    internal const string Pole_AKTUALIZACJA = "aktualizacja";

    #endregion

    #region protected  funkcje

    /// <summary>
    /// These hold values waiting to be written; no getter reads them, and cNota passes them to
    /// ZapiszDoBazy.
    /// </summary>
    protected int _typ;
    /// <summary>
    /// Dodaj's number check overwrites _nr, so a value set through nr is kept only by Zapisz.
    /// </summary>
    protected int _nr;
    protected string _nabywca;
    protected string _ulica;
    protected string _nrDomu;
    protected string _nrLokalu;
    protected string _kodPocztowy;
    protected string _miasto;
    protected string _kraj;
    protected int _kraj_id;
    protected string _nip;
    protected string _pesel;
    protected string _nrDowodu;
    protected string _sprzedawca;
    protected string _ulicaSprzedawca;
    protected string _nrDomuSprzedawca;
    protected string _nrLokaluSprzedwaca;
    protected string _kodSprzedawca;
    protected string _miastoSprzedwaca;
    protected string _krajSprzedawca;
    protected int _krajSprzedawca_id;
    protected string _nipSprzedawca;
    protected string _miejsce;
    /// <summary>
    /// cNota formats the three dates when it writes them, not here.
    /// </summary>
    protected DateTime _data;
    protected string _numer;
    protected DateTime _sprzedaz;
    protected DateTime _wystawienie;
    protected string _trescPoprawna;
    protected string _trescKorygowana;

    #endregion

    #region właściwości

    /// <summary>
    /// Returns the loaded row's type; cNota.Usun relies on this to roll back numbering for the
    /// deleted document.
    /// </summary>
    public int typ
    {
        get => daneZBazy.wartoscCalkowita(Pole_TYP);
        set => _typ = value;
    }

    public int nr
    {
        get => daneZBazy.wartoscCalkowita(Pole_NR);
        set => _nr = value;
    }

    public string nabywca
    {
        get => daneZBazy.wartoscTekstowa(Pole_NABYWCA);
        // Converted on assignment, so the field holds KonwersjaDoSql's output rather than the
        // caller's text.
        set => _nabywca = cFunkcje.KonwersjaDoSql(value);
    }

    public string ulica
    {
        get => daneZBazy.wartoscTekstowa(Pole_ULICA);
        set => _ulica = cFunkcje.KonwersjaDoSql(value);
    }

    public string nrDomu
    {
        get => daneZBazy.wartoscTekstowa(Pole_NRDOMU);
        set => _nrDomu = cFunkcje.KonwersjaDoSql(value);
    }

    public string nrLokalu
    {
        get => daneZBazy.wartoscTekstowa(Pole_NRLOKALU);
        set => _nrLokalu = cFunkcje.KonwersjaDoSql(value);
    }

    public string kodPocztowy
    {
        get => daneZBazy.wartoscTekstowa(Pole_KOD);
        set => _kodPocztowy = cFunkcje.KonwersjaDoSql(value);
    }

    public string miasto
    {
        get => daneZBazy.wartoscTekstowa(Pole_MIASTO);
        set => _miasto = cFunkcje.KonwersjaDoSql(value);
    }

    public string kraj
    {
        get => daneZBazy.wartoscTekstowa(Pole_KRAJ);
        set => _kraj = cFunkcje.KonwersjaDoSql(value);
    }

    public int kraj_id
    {
        get => daneZBazy.wartoscCalkowita(Pole_KRAJ_ID);
        set => _kraj_id = value;
    }

    public string nip
    {
        get => daneZBazy.wartoscTekstowa(Pole_NIP);
        set => _nip = cFunkcje.KonwersjaDoSql(value);
    }

    public string pesel
    {
        get => daneZBazy.wartoscTekstowa(Pole_PESEL);
        set => _pesel = cFunkcje.KonwersjaDoSql(value);
    }

    public string nrDowodu
    {
        get => daneZBazy.wartoscTekstowa(Pole_NRDOWODU);
        set => _nrDowodu = cFunkcje.KonwersjaDoSql(value);
    }

    public string sprzedawca
    {
        get => daneZBazy.wartoscTekstowa(Pole_SPRZEDAWCA);
        set => _sprzedawca = cFunkcje.KonwersjaDoSql(value);
    }

    public string ulicaSprzedawca
    {
        get => daneZBazy.wartoscTekstowa(Pole_ULICAS);
        set => _ulicaSprzedawca = cFunkcje.KonwersjaDoSql(value);
    }

    public string nrDomuSprzedawca
    {
        get => daneZBazy.wartoscTekstowa(Pole_NRDOMUS);
        set => _nrDomuSprzedawca = cFunkcje.KonwersjaDoSql(value);
    }

    /// <summary>
    /// The property and its field share the spelling nrLokaluSprzedwaca, as miastoSprzedwaca does,
    /// so search for that spelling, not the one the other seller fields use.
    /// </summary>
    public string nrLokaluSprzedwaca
    {
        get => daneZBazy.wartoscTekstowa(Pole_NRLOKALUS);
        set => _nrLokaluSprzedwaca = cFunkcje.KonwersjaDoSql(value);
    }

    public string kodSprzedawca
    {
        get => daneZBazy.wartoscTekstowa(Pole_KODS);
        set => _kodSprzedawca = cFunkcje.KonwersjaDoSql(value);
    }

    public string miastoSprzedwaca
    {
        get => daneZBazy.wartoscTekstowa(Pole_MIASTOS);
        set => _miastoSprzedwaca = cFunkcje.KonwersjaDoSql(value);
    }

    public string krajSprzedawca
    {
        get => daneZBazy.wartoscTekstowa(Pole_KRAJS);
        set => _krajSprzedawca = cFunkcje.KonwersjaDoSql(value);
    }

    public int krajSprzedawca_id
    {
        get => daneZBazy.wartoscCalkowita(Pole_KRAJS_ID);
        set => _krajSprzedawca_id = value;
    }

    public string nipSprzedawca
    {
        get => daneZBazy.wartoscTekstowa(Pole_NIPS);
        set => _nipSprzedawca = cFunkcje.KonwersjaDoSql(value);
    }

    public string miejsce
    {
        get => daneZBazy.wartoscTekstowa(Pole_MIEJSCE);
        set => _miejsce = cFunkcje.KonwersjaDoSql(value);
    }

    public DateTime data
    {
        get => daneZBazy.wartoscData(Pole_DATA);
        // Stored as given; cNota.Dodaj also hands _data to KolejnyNumerNota, so it affects
        // numbering as well as the stored date.
        set => _data = value;
    }

    public string numer
    {
        get => daneZBazy.wartoscTekstowa(Pole_NUMER);
        set => _numer = cFunkcje.KonwersjaDoSql(value);
    }

    public DateTime sprzedaz
    {
        get => daneZBazy.wartoscData(Pole_SPRZEDAZ);
        set => _sprzedaz = value;
    }

    public DateTime wystawienie
    {
        get => daneZBazy.wartoscData(Pole_WYSTAWIENIE);
        set => _wystawienie = value;
    }

    //POprawnie
    public string trescPoprawna
    {
        get => daneZBazy.wartoscTekstowa(Pole_TRESC_P);
        set => _trescPoprawna = cFunkcje.KonwersjaDoSql(value);
    }

    //pierwotna
    public string trescKorygowana
    {
        get => daneZBazy.wartoscTekstowa(Pole_TRESC_K);
        set => _trescKorygowana = cFunkcje.KonwersjaDoSql(value);
    }

    #endregion
}
