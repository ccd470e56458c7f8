/*
 * Loads one stored sales, purchase, offer or delivery-note document into this form's header
 * controls, its fields for buyer and recipient data, and its item grid, and sets which controls
 * are shown. WpiszDokument reads the record for m_Id through cDok and takes the document type from
 * it. The type abbreviation or the exchange rate decides currency mode, which is kept in
 * mCzyWalutowy. UstawWidocznoscPolDlaWalutowej then uses that flag to show and lay out the
 * currency row, and the items are loaded last before Przelicz runs. ID must therefore be set
 * before WpiszDokument is called, and the Wywolanie properties hold the caller code and the list
 * forms handed to this form.
 */
using ZaldeVel.Kontrahenci;
using ZaldeVel.Oferty;
using ZaldeVel.Wz;
using ZaldeVel.Zakupy;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fDokument : Form
{
    /// <summary>
    /// Caller codes stored through the Wywolanie property; mWywolanie starts at 0, which equals
    /// Wywolanie_SPRZEDAZ. The numbers do not follow declaration order: purchases are 1, offers 2
    /// and delivery notes 3.
    /// </summary>
    public const int Wywolanie_SPRZEDAZ = 0;

    public const int Wywolanie_WZ = 3;

    public const int Wywolanie_ZAKUPY = 1;

    public const int Wywolanie_OFERTA = 2;

    private cTypDok typyDokumentow;

    private DataTable tTabelap;

    private bool czyBrutto;

    protected bool _czyNowyDokumentNaPodstawie;

    /// <summary>
    /// Id of the document that WpiszDokument reads through CzyJestDokumentPoId; it is set through
    /// ID and must hold the wanted id before WpiszDokument runs.
    /// </summary>
    protected int m_Id;
    protected bool zapisane = false;

    protected fListKontrahentow Lista;

    protected DataTable ds_dane;

    protected cSlownik Slownik;

    protected bool CzyDanePrzepisane = false;

    protected int midK;

    protected int mTyp;

    protected int idDdok;

    protected byte Strony = 0;

    protected int mWywolanie = 0;

    protected fListaDokumentow mWywolanie_dok;

    protected fListaOfert mWywolanie_ofert;

    protected fListaWZ mWywolanie_wz;

    protected fListaDokumentowZakupowych mWywolanie_dokzak;

    protected fListaDokumentowGwarancje mWywolanie_gw;

    /// <summary>
    /// Buyer identity and address values that WpiszDokument copies from the stored document into
    /// fields, not controls, for later use by other members of the form.
    /// </summary>
    protected string _nipPrefixUE = "";

    protected string _pesel;

    private bool _osobaFizyczna = false;

    protected string _nrDowodu;

    protected string _regon;

    protected string mNumeracja;

    protected string _kodPocztowy;

    protected string _miejscowosc;

    protected string _kraj;

    protected int _kraj_id;

    /// <summary>
    /// Recipient data copied from the stored document; the recipient name in _odbiorca also decides
    /// whether chkOdbiorcaNaDokumencie can be ticked when the stored flag is off.
    /// </summary>
    protected string _kodPocztowyOdbiorca;

    protected string _miejscowoscOdbiorca;

    protected string _krajOdbiorca;

    protected int _krajOdbiorcaId;

    protected string _nipOdbiorcy;

    protected string _regonOdbiorcy;

    protected string _odbiorca;

    protected string _odbiorca2;

    protected string _ulicaOdbiorca;

    protected string _nrDomuOdbiorca;

    protected string _nrLokaluOdbiorca;

    protected bool _jst = false;

    protected string mFirmaMiejscowosc;

    protected string _ulica;

    protected string _nrDomu;

    protected string _nrLokalu;

    protected string _GLN;

    protected string _GLNOdbiorca;

    /// <summary>
    /// Stays 0 unless the loaded document is a final invoice or an advance, that is,
    /// cDok.czyKoncowa or cDok.czyZaliczka equals 1.
    /// </summary>
    protected int IdZamowienie = 0;

    protected string IdyWzetek;

    protected string nrFiskalny;

    /// <summary>
    /// Set by WpiszDokument. When true, the gross and net boxes show the currency totals instead of
    /// the base totals, the paid amount is divided by the rate, and the currency row becomes
    /// visible.
    /// </summary>
    protected bool mCzyWalutowy;

    /// <summary>
    /// True only for the FVWOSS and KFVWOSS types.
    /// </summary>
    protected bool mCzyVATwWalucie;

    /// <summary>
    /// True only for the FM and KFM types; when it is set, WpiszDokument selects the margin option
    /// in cbMarza and calls Oznacznie_jpk_marza.
    /// </summary>
    protected bool mCzyMarza;

    protected decimal mKursPoprzedni;

    protected decimal mBrutto_zakup;

    protected decimal mNetto_zakup;

    protected decimal _rabat;

    protected decimal mNetto_cal;

    protected decimal mVat_cal;

    protected decimal mBrutto_cal;

    protected string _cennik;

    protected string _krs;

    private cTypDok typ_Dok;

    private IContainer components = null;

    protected Label Label1;

    protected TextBox txtNrDok;

    protected GroupBox GroupBox1;

    protected TextBoxPlaceholder txtNazwa;

    protected Label Label4;

    protected TextBoxPlaceholder txtKod;

    protected TextBoxPlaceholder txtNip;

    protected Label Label2;

    protected Label Label6;

    protected Label lblPlatnosc;

    protected ComboBox cbPlatnosc;

    protected Label lblTermin;

    protected TextBoxPlaceholder txtOsoba;

    protected Button btAnuluj;

    protected Button btZapisz;

    protected TextBox txtOpis;

    protected Label Label9;

    protected CheckBox cbZaplacone;

    protected Label lblNetto;

    public TextBoxPlaceholder txtNetto;

    public TextBoxPlaceholder txtVat;

    protected Label lblVat;

    public TextBoxPlaceholder txtBrutto;

    protected Label lblBrutto;

    protected Button btDodaj;

    protected Button btZmien;

    protected Button btUsun;

    protected Button btLista;

    protected Label Label13;

    protected ComboBox cbWystawiajacy;

    internal Label Zapłacono;

    internal Label lblPozostalo;

    internal TextBox txtPozostalo;

    public TextBoxWartosc txtZaplacono;

    internal TextBox txtDokDostawcy;

    protected Label lSprzedazy;

    protected Label ldataWplywu;

    internal Label lDokDostawcy;

    internal Label lblHandlowiec;

    protected Label lblWaluta;

    protected Label lblkurs;

    protected Label lblZDnia;

    protected TextBoxWartosc txtKurs;

    protected Label lblBank;

    internal CheckBox chbBezTerminu;

    internal CheckBox cbBezKursu;

    internal CheckBox cbxMc;

    protected DateTimePicker txtDataSp;

    protected DateTimePicker txtDataWy;

    protected DateTimePicker txtWplyw;

    protected DateTimePicker txtTermin;

    protected DateTimePicker txtZdnia;

    protected ComboBox cbMarza;

    protected Label lblMarza;

    internal ComboBox _nettoczybrutto;

    protected TextBoxIntegerBezMinus txtNr;

    protected DataGridView Grid;

    private DataGridViewTextBoxColumn colId;

    private DataGridViewTextBoxColumn colV;

    private DataGridViewTextBoxColumn colLp;

    private DataGridViewTextBoxColumn colNazwa;

    private DataGridViewTextBoxColumn colKod;

    private DataGridViewTextBoxColumn colIlosc;

    private DataGridViewTextBoxColumn colJm;

    private DataGridViewTextBoxColumn colCena;

    private DataGridViewTextBoxColumn colCenaB;

    private DataGridViewTextBoxColumn colVat;

    private DataGridViewTextBoxColumn colRabat;

    private DataGridViewTextBoxColumn colSprzedaz;

    private DataGridViewTextBoxColumn colSprzedazB;

    private DataGridViewTextBoxColumn colWartosc;

    private DataGridViewTextBoxColumn colWartoscB;

    private DataGridViewTextBoxColumn colPkwiu;

    private DataGridViewTextBoxColumn colKorekta;

    private DataGridViewTextBoxColumn colCenab_zakup;

    private DataGridViewTextBoxColumn colBrutto_zakup;

    private DataGridViewTextBoxColumn colIlosc_old;

    private DataGridViewTextBoxColumn colEAN;

    private DataGridViewTextBoxColumn colKosztowy;

    private ContextMenuStrip contextMenuStrip1;

    private ToolStripMenuItem poprawZapłaconoToolStripMenuItem;

    private DataGridViewTextBoxColumn colPolowavat;

    private DataGridViewTextBoxColumn colPodzielnaplatnosc;

    protected Button btRabatCalosciowy;

    protected Label Label3;

    protected Button btNotatka;

    private ToolTip toolTip1;

    protected ComboBox cbWaluta;

    protected Button btKurs;

    protected Label lblOdbiorca;

    protected Button btPlatnosci;

    private Panel panelPlatnosci;

    private Label label8;

    internal DataGridView tabelkaPlatnosci;

    protected Button btSprawdzVat;

    protected CheckBox cbPodzielonaPlat;

    private DataGridViewTextBoxColumn colGtu;

    protected CheckBox cbDokumentFiskalny;

    private LinkLabel lblOznacznieJPK;

    protected CheckBox cbIMP;

    protected Button btZaliczki;

    private Panel panelZaliczki;

    private Label label10;

    internal DataGridView tabelkaZaliczki;

    private DataGridViewTextBoxColumn id;

    private DataGridViewTextBoxColumn numer;

    private DataGridViewTextBoxColumn data;

    private DataGridViewTextBoxColumn kwota;

    private DataGridViewTextBoxColumn opis;

    private DataGridViewTextBoxColumn rejestr;

    private DataGridViewTextBoxColumn idZaliczka;

    private DataGridViewTextBoxColumn numerZaliczka;

    private DataGridViewTextBoxColumn dataZaliczka;

    private DataGridViewTextBoxColumn terminZaliczka;

    private DataGridViewTextBoxColumn nettoZaliczka;

    private DataGridViewTextBoxColumn bruttoZaliczka;

    private DataGridViewTextBoxColumn walutaZaliczka;

    protected CheckedComboBox ccBanki;

    internal CheckBox chkOdbiorcaNaDokumencie;

    protected string mNotatka = "";

    protected string mDOKzDOKZ = "";

    protected string mOznaczenie_jpk_vat = "";

    /// <summary>
    /// Has 29 JPK marking slots, indexed by mDanePodstawowe constants; WpiszDokument writes "1" or
    /// "0" into the jpk_MPP slot and reads the jpk_IMP slot for purchase invoices.
    /// </summary>
    protected string[] aOznaczenie_jpk_vat = new string[29];

    public int Wywolanie
    {
        get
        {
            return mWywolanie;
        }
        set
        {
            mWywolanie = value;
        }
    }

    internal fListaDokumentow Wywolanie_dok
    {
        get
        {
            return mWywolanie_dok;
        }
        set
        {
            mWywolanie_dok = value;
        }
    }

    public fListaOfert Wywolanie_ofert
    {
        get
        {
            return mWywolanie_ofert;
        }
        set
        {
            mWywolanie_ofert = value;
        }
    }

    public fListaWZ Wywolanie_wz
    {
        get
        {
            return mWywolanie_wz;
        }
        set
        {
            mWywolanie_wz = value;
        }
    }

    internal fListaDokumentowZakupowych Wywolanie_dokzak
    {
        get
        {
            return mWywolanie_dokzak;
        }
        set
        {
            mWywolanie_dokzak = value;
        }
    }

    public fListaDokumentowGwarancje Wywolanie_gw
    {
        get
        {
            return mWywolanie_gw;
        }
        set
        {
            mWywolanie_gw = value;
        }
    }

    public string DOKzDOKZ
    {
        set
        {
            mDOKzDOKZ = value;
        }
    }

    public int Typ
    {
        get
        {
            return mTyp;
        }
        set
        {
            mTyp = value;
        }
    }

    public int idK
    {
        get
        {
            return midK;
        }
        set
        {
            midK = value;
        }
    }

    public bool Zapisane
    {
        get
        {
            return zapisane;
        }
        set
        {
            zapisane = value;
        }
    }

    public int ID
    {
        get
        {
            return m_Id;
        }
        set
        {
            m_Id = value;
        }
    }

    /// <summary>
    /// Fills the whole form from the document whose id is m_Id. It takes the type from the stored
    /// record, not from the Typ value the form had before. It sets the flags for margin, VAT in
    /// currency and currency mode. It then copies header, buyer, recipient, payment and total
    /// values, loads the items and recalculates. The method is virtual, so a derived form can
    /// replace it.
    /// </summary>
    protected virtual void WpiszDokument()
    {
        // These two calls run before any value is loaded, so whatever they set on the same
        // controls is overwritten by the loaded values below.
        StylTabeli();
        NoweDane();
        cDok cDok = new cDok();
        cDok.CzyJestDokumentPoId(m_Id);
        // The cTypDok built from the stored type supplies Skrot, pokazKod and rodzaj, which drive
        // most of the visibility choices below.
        Typ = cDok.typ;
        typ_Dok = new cTypDok(Typ);
        if (typ_Dok.pokazKod == 1)
        {
            Grid.Columns["colKod"].Visible = true;
        }
        else
        {
            Grid.Columns["colKod"].Visible = false;
        }
        // Currency mode and the fiscal checkbox are reset first, so a flag left over from an
        // earlier load cannot carry into this document.
        mCzyWalutowy = false;
        cbDokumentFiskalny.Checked = false;
        if (typ_Dok.Skrot == "FM" || typ_Dok.Skrot == "KFM")
        {
            mCzyMarza = true;
        }
        else
        {
            mCzyMarza = false;
        }
        if (typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS")
        {
            mCzyVATwWalucie = true;
        }
        else
        {
            mCzyVATwWalucie = false;
        }
        // Currency mode is decided in this order: the WDT and KWDT types, then the listed currency
        // invoice, offer and receipt types, and then any stored rate other than 0 or 1. For
        // example, an FV with a rate of 4.3215 is treated as a currency document, while a rate of
        // 1.0 or 0 keeps it in the base currency.
        if (typ_Dok.Skrot == "WDT" || typ_Dok.Skrot == "KWDT")
        {
            mCzyWalutowy = true;
        }
        else if (typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "FVWOSS" || typ_Dok.Skrot == "KFVWOSS" || typ_Dok.Skrot == "OFW" || typ_Dok.Skrot == "PFW" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW")
        {
            mCzyWalutowy = true;
        }
        else if (cDok.kurs != 0.0m && cDok.kurs != 1.0m)
        {
            mCzyWalutowy = true;
        }
        cSlownik cSlownik = new cSlownik(cSlownikPola.TYP_WALUTA);
        // num counts dictionary records from 1, so a match on the third record selects combo index
        // 2. This works only while cbWaluta lists the currencies in dictionary order. Any
        // exception ends the search and leaves the selection unchanged.
        int num = 0;
        if (mCzyWalutowy)
        {
            try
            {
                cSlownik.Odswiez();
                cSlownik.pierwszyRekord();
                num = 1;
                while (!cSlownik.czyPoczatek())
                {
                    if (cSlownik.nazwa == cDok.waluta)
                    {
                        cbWaluta.SelectedIndex = num - 1;
                        break;
                    }
                    num++;
                    cSlownik.nastepnyRekord();
                }
            }
            catch
            {
            }
        }
        // This call must come after mCzyWalutowy is decided, because that flag alone chooses
        // whether the currency controls are shown.
        UstawWidocznoscPolDlaWalutowej();
        // The split-payment box is shown for the listed invoice and advance types. The import box
        // is shown only for FZ and KFZ, and it is hidden for every other type.
        if (typ_Dok.Skrot == "FV" || typ_Dok.Skrot == "KFV" || typ_Dok.Skrot == "FVW" || typ_Dok.Skrot == "KFVW" || typ_Dok.Skrot == "ZAL" || typ_Dok.Skrot == "KZAL" || typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
        {
            cbPodzielonaPlat.Visible = true;
        }
        else
        {
            cbPodzielonaPlat.Visible = false;
        }
        if (typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
        {
            cbPodzielonaPlat.Visible = true;
            cbIMP.Visible = true;
        }
        else
        {
            cbIMP.Visible = false;
        }
        txtNrDok.Text = cDok.nazwa;
        txtNr.Text = cDok.Nr.ToString();
        mNumeracja = Convert.ToString(cDok.Nr);
        // In currency mode the totals come from the currency amounts of the record, so net and
        // gross are in the same currency as the paid amount computed below.
        if (!mCzyWalutowy)
        {
            txtBrutto.Text = Convert.ToString(cDok.brutto);
        }
        else
        {
            txtBrutto.Text = Convert.ToString(cDok.bruttoWaluta);
        }
        idK = cDok.idKontrahent;
        txtKod.Text = cDok.indeksKontrahent;
        _kodPocztowy = cDok.kodPocztowy;
        _miejscowosc = cDok.miasto;
        _kraj = cDok.kraj;
        _kraj_id = cDok.kraj_id;
        mFirmaMiejscowosc = cDok.miejsce;
        _odbiorca = cDok.odbiorca;
        _odbiorca2 = cDok.odbiorca2;
        chkOdbiorcaNaDokumencie.Checked = cDok.odbiorcaNaDokumencie;
        // When the stored flag is set, the checkbox is ticked, enabled and shown. Otherwise it is
        // unticked and enabled only if a recipient name exists, and its visibility is left as it
        // was.
        if (chkOdbiorcaNaDokumencie.Checked)
        {
            chkOdbiorcaNaDokumencie.Checked = true;
            chkOdbiorcaNaDokumencie.Enabled = true;
            chkOdbiorcaNaDokumencie.Visible = true;
        }
        else
        {
            chkOdbiorcaNaDokumencie.Checked = false;
            if (string.IsNullOrEmpty(_odbiorca))
            {
                chkOdbiorcaNaDokumencie.Enabled = false;
            }
            else
            {
                chkOdbiorcaNaDokumencie.Enabled = true;
            }
        }
        _jst = cDok.jst;
        _ulicaOdbiorca = cDok.ulicaOdbiorca;
        _nrDomuOdbiorca = cDok.nrDomuOdbiorca;
        _nrLokaluOdbiorca = cDok.nrLokaluOdbiorca;
        _kodPocztowyOdbiorca = cDok.kodPocztowyOdbiorca;
        _miejscowoscOdbiorca = cDok.miejscowoscOdbiorca;
        _krajOdbiorca = cDok.krajOdbiorca;
        _krajOdbiorcaId = cDok.krajIdOdbiorca;
        _nipOdbiorcy = cDok.nipOdbiorca;
        _regonOdbiorcy = cDok.regonOdbiorca;
        _GLNOdbiorca = cDok.GLNOdbiorca;
        _GLN = cDok.GLN;
        txtNazwa.Text = cDok.nazwaKontrahent;
        mNotatka = cDok.notatka;
        cbPodzielonaPlat.Checked = cDok.podzielonaPlatnosc;
        // The jpk_MPP slot is taken from the split-payment flag before the stored marking text is
        // assigned and the read and write helpers run. After them, cbIMP is taken from the jpk_IMP
        // slot for purchase invoices.
        if (cbPodzielonaPlat.Checked)
        {
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "1";
        }
        else
        {
            aOznaczenie_jpk_vat[mDanePodstawowe.jpk_MPP] = "0";
        }
        mOznaczenie_jpk_vat = cDok.oznaczenieJpkVAT;
        Oznaczenie_jpk_vat_odczyt();
        Oznaczenie_jpk_vat_zapis();
        if (typ_Dok.Skrot == "FZ" || typ_Dok.Skrot == "KFZ")
        {
            if (aOznaczenie_jpk_vat[mDanePodstawowe.jpk_IMP] == "1")
            {
                cbIMP.Checked = true;
            }
            else
            {
                cbIMP.Checked = false;
            }
        }
        cbDokumentFiskalny.Checked = cDok.dokumentFiskalizowany;
        // A non-empty note switches the note button to its edit icon; an empty note shows the
        // plain icon.
        if (mNotatka != "")
        {
            btNotatka.Image = ZaldeVel.Properties.Resources.icon_notatka_edit;
        }
        else
        {
            btNotatka.Image = ZaldeVel.Properties.Resources.icon_notatka;
        }
        if (!mCzyWalutowy)
        {
            txtNetto.Text = Convert.ToString(cDok.netto);
        }
        else
        {
            txtNetto.Text = Convert.ToString(cDok.nettoWaluta);
        }
        txtNip.Text = cDok.nip;
        _nipPrefixUE = cDok.nipPrefixUE;
        _pesel = cDok.pesel;
        _osobaFizyczna = cDok.osobaFizyczna;
        _nrDowodu = cDok.nrDowodu;
        _regon = cDok.Regon;
        _krs = cDok.krs;
        txtOpis.Text = cDok.opis;
        txtOsoba.Text = cDok.osoba;
        cRozszerzenia.ZaznaczWybraneBanki(ccBanki, cDok.bank, false);
        cbPlatnosc.Text = cDok.platnosc;
        try
        {
            // If a date cannot be converted or assigned, the exception is swallowed and the picker
            // keeps its previous value.
            txtDataSp.Text = cDok.sprz.ToShortDateString();
            txtTermin.Text = cDok.termin.ToShortDateString();
        }
        catch
        {
        }
        _ulica = cDok.ulica;
        _nrDomu = cDok.nrDomu;
        _nrLokalu = cDok.nrLokalu;
        txtVat.Text = Convert.ToString(cDok.vat);
        try
        {
            txtDataWy.Text = cDok.wyst.ToShortDateString();
        }
        catch
        {
        }
        cbWystawiajacy.Text = cDok.wystawil;
        cbZaplacone.Checked = cDok.zaplacony;
        // The stored flag becomes the combo index. For index 1 (gross) the gross sale price column
        // is shown and the net one hidden; for any other index it is the reverse. The other four
        // price and value columns are shown in both cases.
        _nettoczybrutto.SelectedIndex = Convert.ToInt32(cDok.nettoCzyBrutto);
        if (_nettoczybrutto.SelectedIndex == 1)
        {
            Grid.Columns["colCena"].Visible = true;
            Grid.Columns["colCenaB"].Visible = true;
            Grid.Columns["colSprzedaz"].Visible = false;
            Grid.Columns["colSprzedazB"].Visible = true;
            Grid.Columns["colWartosc"].Visible = true;
            Grid.Columns["colWartoscB"].Visible = true;
        }
        else
        {
            Grid.Columns["colCena"].Visible = true;
            Grid.Columns["colCenaB"].Visible = true;
            Grid.Columns["colSprzedaz"].Visible = true;
            Grid.Columns["colSprzedazB"].Visible = false;
            Grid.Columns["colWartosc"].Visible = true;
            Grid.Columns["colWartoscB"].Visible = true;
        }
        // In currency mode the stored paid amount is divided by the rate and shown with two
        // decimals. For example, 430.00 paid at a rate of 4.30 shows 100.00. A rate of 0 shows the
        // stored amount unconverted, which avoids a division by zero.
        if (mCzyWalutowy)
        {
            if (cDok.kurs != 0.0m)
            {
                txtZaplacono.Text = (cDok.zaplacono / cDok.kurs).ToString("0.00");
            }
            else
            {
                txtZaplacono.Text = cDok.zaplacono.ToString("0.00");
            }
        }
        else
        {
            txtZaplacono.Text = Convert.ToString(cDok.zaplacono);
        }
        chbBezTerminu.Checked = Convert.ToBoolean(cDok.bezTerminu);
        cbBezKursu.Checked = Convert.ToBoolean(cDok.bezKursu);
        // When there is no payment term, the term label and picker are hidden. For WZ documents
        // their visibility is left unchanged in both branches.
        if (chbBezTerminu.Checked)
        {
            if (typ_Dok.Skrot != "WZ")
            {
                lblTermin.Visible = false;
                txtTermin.Visible = false;
            }
        }
        else if (typ_Dok.Skrot != "WZ")
        {
            lblTermin.Visible = true;
            txtTermin.Visible = true;
        }
        cbxMc.Checked = Convert.ToBoolean(cDok.miesieczna);
        // Remaining amount = gross minus paid, both parsed back from the text boxes. Any text that
        // fails to parse counts as 0.
        decimal result;
        result = default(decimal);
        try
        {
            result = Convert.ToDecimal(txtZaplacono.Text);
        }
        catch
        {
            result = default(decimal);
        }
        decimal result2;
        result2 = default(decimal);
        try
        {
            if (mCzyWalutowy)
            {
                // The gross text has the currency-name suffix, or " zł", removed. It is then
                // rounded to two decimals by formatting and parsing it again. For example, 123.456
                // becomes 123.46, and with 100.00 paid, 23.46 remains.
                result2 = Convert.ToDecimal(Convert.ToDecimal(txtBrutto.Text.Replace(" " + cbWaluta.Text, "")).ToString("0.00"));
            }
            else
            {
                result2 = Convert.ToDecimal(Convert.ToDecimal(txtBrutto.Text.Replace(" zł", "")).ToString("0.00"));
            }
        }
        catch
        {
            result2 = default(decimal);
        }
        txtPozostalo.Text = (result2 - result).ToString("0.00");
        // The receipt date and the supplier's document number are loaded only for types with
        // rodzaj 1 and for ZAM.
        if (typ_Dok.rodzaj == 1 || typ_Dok.Skrot == "ZAM")
        {
            try
            {
                txtWplyw.Text = cDok.dataOtrzymania.ToShortDateString();
            }
            catch
            {
            }
            txtDokDostawcy.Text = cDok.nrDokDostawcy;
        }
        // The rate is shown with four decimals and group separators; for example, 4.3215 stays
        // "4.3215". A currency-name match by exact text then sets the combo selection again, and
        // no match (-1) leaves the earlier choice in place.
        if (mCzyWalutowy)
        {
            // This overwrites the default "1" that UstawWidocznoscPolDlaWalutowej may have put in
            // the rate box earlier in this method.
            txtKurs.Text = cDok.kurs.ToString("#,####0.0000");
            txtZdnia.Text = cDok.zDnia.ToShortDateString();
            int num2 = cbWaluta.FindStringExact(cDok.waluta);
            if (num2 != -1)
            {
                cbWaluta.SelectedIndex = num2;
            }
        }
        if (mCzyMarza)
        {
            // The stored margin option is 1-based, so a value of 2 selects index 1; a value of 0
            // gives -1, which leaves no option selected.
            cbMarza.SelectedIndex = Convert.ToInt32(cDok.marza) - 1;
            Oznacznie_jpk_marza();
        }
        // The order link is kept only for a final invoice or an advance.
        if (cDok.czyKoncowa == 1 || cDok.czyZaliczka == 1)
        {
            IdZamowienie = cDok.idZam;
        }
        nrFiskalny = cDok.nrFiskalny;
        cbDokumentFiskalny.Checked = cDok.dokumentFiskalizowany;
        // Items are loaded by the document id only after the header is filled, so Przelicz runs
        // with the items and header values already in place.
        WpiszPozycjeDokument(cDok.id.ToString());
        btUsun.Enabled = true;
        btZmien.Enabled = true;
        btDodaj.Enabled = true;
        Przelicz();
        txtDataSp.Focus();
    }

    /// <summary>
    /// Shows or hides the eight controls of the currency row according to mCzyWalutowy. In currency
    /// mode it also sets an empty or "0" rate to "1". It places the currency combo at the X
    /// position of txtDataWy, its label to the left, and each following control to the right of the
    /// previous one with a 6-pixel gap.
    /// </summary>
    private void UstawWidocznoscPolDlaWalutowej()
    {
        if (mCzyWalutowy)
        {
            lblWaluta.Visible = true;
            cbWaluta.Visible = true;
            btKurs.Visible = true;
            lblkurs.Visible = true;
            txtKurs.Visible = true;
            lblZDnia.Visible = true;
            txtZdnia.Visible = true;
            cbBezKursu.Visible = true;
            if (string.IsNullOrEmpty(txtKurs.Text) || txtKurs.Text == "0")
            {
                txtKurs.Text = "1";
            }
            // The gap is scaled by the form's scale factor and cut to an int; a factor of 1.5
            // gives 9 pixels and 1.25 gives 7. With a factor of exactly 1, the else branch gives
            // the same 6-pixel layout.
            float num = mDanePodstawowe.CalculateScaleFactor(this);
            if (num != 1f)
            {
                cbWaluta.Location = new Point(txtDataWy.Location.X, cbWaluta.Location.Y);
                // Each position depends on the one placed just before it, so these assignments
                // must stay in this order.
                lblWaluta.Location = new Point(txtDataWy.Location.X - lblWaluta.Width - (int)(6f * num), lblWaluta.Location.Y);
                lblkurs.Location = new Point(cbWaluta.Location.X + cbWaluta.Width + (int)(6f * num), lblkurs.Location.Y);
                txtKurs.Location = new Point(lblkurs.Location.X + lblkurs.Width + (int)(6f * num), txtKurs.Location.Y);
                btKurs.Location = new Point(txtKurs.Location.X + txtKurs.Width + (int)(6f * num), btKurs.Location.Y);
                lblZDnia.Location = new Point(btKurs.Location.X + btKurs.Width + (int)(6f * num), lblZDnia.Location.Y);
                txtZdnia.Location = new Point(lblZDnia.Location.X + lblZDnia.Width + (int)(6f * num), txtZdnia.Location.Y);
                cbBezKursu.Location = new Point(txtZdnia.Location.X + txtZdnia.Width + (int)(6f * num), cbBezKursu.Location.Y);
            }
            else
            {
                cbWaluta.Location = new Point(txtDataWy.Location.X, cbWaluta.Location.Y);
                lblWaluta.Location = new Point(txtDataWy.Location.X - lblWaluta.Width - 6, lblWaluta.Location.Y);
                lblkurs.Location = new Point(cbWaluta.Location.X + cbWaluta.Width + 6, lblkurs.Location.Y);
                txtKurs.Location = new Point(lblkurs.Location.X + lblkurs.Width + 6, txtKurs.Location.Y);
                btKurs.Location = new Point(txtKurs.Location.X + txtKurs.Width + 6, btKurs.Location.Y);
                lblZDnia.Location = new Point(btKurs.Location.X + btKurs.Width + 6, lblZDnia.Location.Y);
                txtZdnia.Location = new Point(lblZDnia.Location.X + lblZDnia.Width + 6, txtZdnia.Location.Y);
                cbBezKursu.Location = new Point(txtZdnia.Location.X + txtZdnia.Width + 6, cbBezKursu.Location.Y);
            }
        }
        else
        {
            lblWaluta.Visible = false;
            cbWaluta.Visible = false;
            btKurs.Visible = false;
            lblkurs.Visible = false;
            txtKurs.Visible = false;
            lblZDnia.Visible = false;
            txtZdnia.Visible = false;
            cbBezKursu.Visible = false;
        }
    }
}
