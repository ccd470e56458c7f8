/*
 * Shows sales documents in a grid and lets the user add, delete and re-open them. NoweDane builds
 * one query in either MySQL syntax or the IIF/& dialect used otherwise, runs it, binds the result
 * to Grid, applies the Szukaj filter and reselects a document by id. Every add path goes through
 * DodajDokument with a type code. Deletion in UsunC runs a fixed series of blocking checks before
 * asking for confirmation. Successful changes end in Odswiez, which reloads everything through
 * NoweDane, so ds_dane and aktualnyCzas always describe the last load.
 */
#pragma warning disable CA1416

using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ZaldeVel.Class;
using ZaldeVel.Handlowcy;
using ZaldeVel.Class.Okresy;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fListaDokumentow : Form
{
    private fDokHand mDokHand;

    private bool Sz;

    /// <summary>
    /// Table from the last NoweDane call and the grid's data source: query columns plus four image
    /// columns that are empty when loaded.
    /// </summary>
    private DataTable ds_dane;

    private cTypDok typyDokumentow;

    private fKorekta korekta;

    /// <summary>
    /// Set just before each query runs in NoweDane, so it marks when the rows in ds_dane were read.
    /// </summary>
    private DateTime aktualnyCzas;

    private fwNadrukNaPaczke Przelew;

    private DataTable tTabela;

    private bool czyMoznaSzukaj;

    private int zaznaczonyIdPrzedSortowaniem;

    private IContainer components;

    internal ToolStripMenuItem mnuNadanie;

    internal ToolStripMenuItem menuNieProformy;

    internal ToolStripMenuItem mnuFaktura;

    internal ToolStripMenuItem mnuWplataBank;

    internal ToolStripSeparator mnuPasek;

    internal ToolStripMenuItem mnuOplac;

    internal ToolStripMenuItem mnuZamowienie;

    internal ToolStripMenuItem mnuZamowienienaPostawie;

    internal Button btDrukuj;

    internal Button btEdycja;

    internal Button btDodaj;

    internal Button btUsun;

    internal ToolStripSeparator MenuItem6;

    internal ToolStripMenuItem mnuDrukujDokument;

    internal ToolStripMenuItem mnuDrukujDuplikat;

    internal Button btKorekta;

    internal ToolStripMenuItem mnuDrukujOK;

    internal ToolStripSeparator MenuItem11;

    internal ToolStripMenuItem mnuWydrukNaPaczki;

    internal ContextMenuStrip mnuKontekstowe;

    internal ToolStripMenuItem mnuWplataKasa;

    internal ToolStripMenuItem mnuDoPdf;

    internal System.Windows.Forms.Timer czas;

    internal Button btWiecej;

    internal ContextMenuStrip menuDokumenty;

    internal ToolStripMenuItem mnuProforma;

    internal ToolStripMenuItem mnuWyslij;

    internal ToolStripSeparator MenuItem20;

    internal ToolStripMenuItem mnuGwarancja;

    internal ToolStripSeparator MenuItem21;

    internal ToolStripMenuItem mnuNadruknakoperte;

    internal ToolStripMenuItem mnuProwizje;

    internal ToolStripMenuItem mnuWDT;

    internal TextBox lblSzukaj;

    internal Label Label1;

    internal ToolStripMenuItem mnuEtykieta;

    internal ToolStripMenuItem mnuDrukowanieSeryjne;

    internal ToolStripMenuItem mnuKopertySer;

    internal DataView DataView1;

    internal ToolStripMenuItem mnuFVW;

    internal ToolStripMenuItem mnuFVWOSS;

    internal ToolStripMenuItem menuProformaNaPodstawie;

    internal ToolStripMenuItem mnuParagon;

    internal ToolStripMenuItem menuRachunekUproszczony;

    internal ToolStripMenuItem menuRachunek;

    internal ToolStripSeparator MenuItem19;

    internal ToolStripMenuItem menuMarza;

    internal ToolStripMenuItem menuKopia;

    internal ToolStripMenuItem menuZestawieniProform;

    internal ToolStripMenuItem menuRachuneknapodstawie;

    internal ToolStripMenuItem menuWDTnaPodstawie;

    internal ToolStripMenuItem menuRUPnaPodstawie;

    internal ToolStripMenuItem menuFVWnaPodstawie;

    internal ToolStripMenuItem menuFMnaPodstawie;

    internal ToolStripMenuItem mnuNierozliczoneDokumenty;

    internal ToolStripSeparator MenuItem4;

    internal ToolStripMenuItem mnuSprzedazZaOkres;

    internal ToolStripSeparator MenuItem2;

    internal ToolStripMenuItem mnuPodglad;

    internal ContextMenuStrip menuWydruki;

    internal ToolTip ToolTip1;

    private Panel panelPrzyciski;

    private SplitContainer spliter;

    private Button btMinMax;

    private DataGridView Grid;

    private ComboBox cbTypyDokomentow;

    private ComboBox cbOkresy;

    private CheckBox cbNieRozliczone;

    private Panel panelSumowania;

    private ToolStripMenuItem mnuFakturaKoncowa;

    private Button btReload;

    private ToolStripMenuItem mnuZestawienieParagonow;

    internal ToolStripMenuItem mnuRejestry;

    private ToolStripMenuItem mnuRejestParagonow;

    private ToolStripSeparator menuItem3;

    private ToolStripMenuItem mnuKonPodgladwydruku;

    private ToolStripMenuItem mnuFakturaZaliczkowa;

    private System.Windows.Forms.Timer timer1;

    private ToolStripMenuItem mnuWezwanieDoZaplaty;

    private ToolStripMenuItem mnuPonaglenie;

    private ToolStripMenuItem mnuWezwanie;

    private ToolStripMenuItem mnuNotaOdsetkowa;

    private ToolStripMenuItem mnuWZnapostawie;

    private ToolStripSeparator mnuWzPasek;

    private ToolStripMenuItem mnuNotatka;

    internal DataGridView gridRazem;

    private DataGridViewTextBoxColumn rcolRazem;

    private DataGridViewTextBoxColumn rcolNetto;

    private DataGridViewTextBoxColumn rcolVat;

    private DataGridViewTextBoxColumn rcolBrutto;

    private DataGridViewTextBoxColumn rcolDozaplaty;

    private ToolStripMenuItem mnuKonDrukuj;

    private ToolStripMenuItem mnuKonWyslij;

    private ToolStripMenuItem mnuProfromawWalucie;

    private ToolStripMenuItem mnuProWalnapodstawie;

    private ToolStripMenuItem mnuFiskalizuj;

    private ToolStripMenuItem menuItem1;

    private ToolStripSeparator menuItem8;

    private ToolStripSeparator menuItem5;

    private ToolStripMenuItem mnuRachunekwWalucienapostawie;

    private ToolStripMenuItem mnuProformaRachuneknapodstawie;

    private ToolStripMenuItem mnuRachunekwWalucie;

    private ToolStripMenuItem mnuProformaRachunek;

    private ToolStripSeparator mnuWZ_ofe;

    private ToolStripMenuItem mnuWznapostawie2;

    private ToolStripMenuItem mnuOfertanapodstawie;

    private ToolStripMenuItem mnuCMR;

    private ToolStripMenuItem menuFakturaVatNaPodstawie;

    private ToolStripMenuItem mnuParagonNaPodstawie;

    private ToolStripMenuItem mnuFaktKoncowa;

    private ToolStripMenuItem mnuRejestrOss;

    private ToolStripMenuItem mnuFVWOSSnaPodstawie;

    private ToolStripMenuItem mnuWyslijDoKSeF;

    private ToolStripSeparator mnuPasekKSeF;

    private ToolStripMenuItem mnueFaktura;

    private ToolStripMenuItem mnuEfakturaWproawdzNrKsef;

    private SaveFileDialog saveFileDialog;

    private ToolStripMenuItem mnuPotwierdzenieWywozuNaPodstawie;

    private ToolStripSeparator mnuPasekSprawdzVat;

    private ToolStripMenuItem mnuSprawdzPodatnikaVIES;

    private ToolStripMenuItem mnueFakturaWlacz;

    private ToolStripMenuItem mnuFaktZaliczkowa;

    private Button btSprawdzWKSeF;

    internal Button btWyslijDoKsef;

    private ToolStripMenuItem mnueFaktura3;

    /// <summary>
    /// UsunC and NoweDane find a document by this cell; a value of 0 is treated as no document.
    /// </summary>
    private DataGridViewTextBoxColumn colId;

    private DataGridViewTextBoxColumn colNazwa;

    private DataGridViewTextBoxColumn colStatusCode;

    private DataGridViewTextBoxColumn colOpisKSeF;

    private DataGridViewTextBoxColumn colCzykorekta;

    private DataGridViewImageColumn colCzyDok;

    private DataGridViewImageColumn colCzyDruk;

    private DataGridViewImageColumn colCzyEmail;

    private DataGridViewImageColumn colCzyNota;

    private DataGridViewTextBoxColumn colData;

    private DataGridViewTextBoxColumn colDataZapisu;

    private DataGridViewTextBoxColumn colTermin;

    private DataGridViewTextBoxColumn colIndeks;

    private DataGridViewTextBoxColumn colKontrahent;

    private DataGridViewTextBoxColumn colNip;

    private DataGridViewTextBoxColumn colNetto;

    private DataGridViewTextBoxColumn colWaluta;

    /// <summary>
    /// Non-zero means a correcting document exists, and the value is used as that document's id
    /// when UsunC reports it.
    /// </summary>
    private DataGridViewTextBoxColumn colKorekta;

    private DataGridViewTextBoxColumn colSkorygowany;

    private DataGridViewTextBoxColumn colPozostalo;

    private DataGridViewTextBoxColumn colPesel;

    private DataGridViewTextBoxColumn colBrutto;

    private DataGridViewTextBoxColumn colTyp;

    private DataGridViewTextBoxColumn colSkrot;

    private DataGridViewTextBoxColumn colCzyDoKSeF;

    private DataGridViewTextBoxColumn colDataDruk;

    private DataGridViewTextBoxColumn colDataEmail;

    private DataGridViewTextBoxColumn colIsKoncowa;

    private DataGridViewTextBoxColumn netto_r;

    private DataGridViewTextBoxColumn brutto_r;

    private DataGridViewTextBoxColumn vat_r;

    /// <summary>
    /// Referenced by this exact name, without the col prefix, when UsunC checks whether a document
    /// was fiscalized.
    /// </summary>
    private DataGridViewTextBoxColumn nrfiskalny;

    private DataGridViewTextBoxColumn coldataDok;

    private DataGridViewTextBoxColumn colNrKsef;

    private DataGridViewTextBoxColumn colDataWysylkiKSeF;

    private DataGridViewTextBoxColumn colDrataPotwierdzeniaKSeF;

    private DataGridViewTextBoxColumn colReferenceNumberKSeF;

    private DataGridViewTextBoxColumn colKsefStatusDetails;

    private DataGridViewTextBoxColumn colKsefOffline;

    private DataGridViewTextBoxColumn colCzyNotatka;

    private DataGridViewTextBoxColumn colIdZam;
    /// <summary>
    /// Fills every slot with a fresh new T(), so no element is left at its default; a length of 0
    /// gives an empty array.
    /// </summary>
    private T[] InitializeArray<T>(int length) where T : new()
	{
		T[] array = new T[length];
		for (int i = 0; i < length; i++)
		{
			array[i] = new T();
		}
		return array;
	}

	/// <summary>
	/// Reloads the whole list. If idD is positive, that document is selected after the reload.
	/// Otherwise the id of the row that was current before the reload is kept and selected again,
	/// if that row still passes the search filter.
	/// </summary>
	private void NoweDane(int idD = 0)
	{
		Cursor.Current = Cursors.WaitCursor;
		new OleDbDataAdapter();
		string przedzialCzasowy = "";
		// The period chosen in cbOkresy becomes a text fragment on the wyst column, pasted as is
		// into the where clause right after the type condition.
		cOkresy cOkresy = new cOkresy("wyst");
		przedzialCzasowy = cOkresy.dajPrzedzialCzasowyDla(Convert.ToInt32(cbOkresy.SelectedValue));
		string kolumnaKsefNr = "ksef_nr";
		string kolumnaKsefDataWysylki = "ksef_data_wysylki";
		string kolumnaKsefDataPotwierdzenia = "ksef_data_potwierdzenia";
		string kolumnaKsefReferenceNumber = "ksef_reference_number";
		string kolumnaKsefStatusDetails = "ksef_status_details";
		string kolumnaKsefStatusDescription = "ksef_status_description";
		string kolumnaKsefStatusCode = "ksef_status_code";
		string kolumnaKsefOffline = "ksef_offline";
		// Picks which set of KSeF columns is read. Value 1 adds _test and value 2 adds _demo to
		// all eight names; any other value keeps the base names. For example, ksef_nr becomes
		// ksef_nr_test when the value is 1.
		if (mDanePodstawowe.SrodowiskoKSeF == 1)
		{
			kolumnaKsefNr += "_test";
			kolumnaKsefDataWysylki += "_test";
			kolumnaKsefDataPotwierdzenia += "_test";
			kolumnaKsefReferenceNumber += "_test";
			kolumnaKsefStatusDetails += "_test";
			kolumnaKsefStatusDescription += "_test";
			kolumnaKsefStatusCode += "_test";
			kolumnaKsefOffline += "_test";
		}
		else if (mDanePodstawowe.SrodowiskoKSeF == 2)
		{
			kolumnaKsefNr += "_demo";
			kolumnaKsefDataWysylki += "_demo";
			kolumnaKsefDataPotwierdzenia += "_demo";
			kolumnaKsefReferenceNumber += "_demo";
			kolumnaKsefStatusDetails += "_demo";
			kolumnaKsefStatusDescription += "_demo";
			kolumnaKsefStatusCode += "_demo";
			kolumnaKsefOffline += "_demo";
		}
		string zapytanie;
		// Both branches return the same column aliases so the grid columns bind either way; only
		// the SQL dialect differs: if/CONCAT here, IIF with & concatenation below.
		if (mDanePodstawowe.MySql == 1)
		{
			// Worked values: korekta 5, skorygowany 0 and a non-empty nrfiskalny give czykorekta
			// "KF". A status code of 200 shows the KSeF number in opisksef; any other code shows
			// the status description. czydoksef is 1 only when finanse is 1 and rejestr_oss is 0.
			// datadok holds up to three D letters, one for each kind of link found. Rows are
			// sorted by issue date newest first, then by id and nr descending.
			zapytanie = $"select " + $" {"dok"}.id as id," + $" {"dok"}.{"nazwa"} as nazwa," + $" {kolumnaKsefStatusCode} as statuscode," + $" if({kolumnaKsefStatusCode}=200, {kolumnaKsefNr}, {kolumnaKsefStatusDescription}) as opisksef, " + $" CONCAT (if({"korekta"}>0,'K',''),if({"skorygowany"}>0,'S','') , if({"nrfiskalny"}<>'','F','') ) as czykorekta," + $" if({"notatka"}<>'','N','') as czynotatka," + $" {"wyst"} as data," + $" {"wyst_ksef"} as dataZapisu," + $" {"termin"}," + $" {"indeks"}," + $" {"nazwak"} as kontrahent," + $" concat({"nip2"},{"nip"}) as nip," + $" IF({"netto_waluta"}<>0,{"netto_waluta"},{"netto"}) as netto_d ," + $" IF({"brutto_waluta"}<>0,{"brutto_waluta"},{"brutto"}) as brutto_d," + $" IF({"waluta"}<>'',{"waluta"},'PLN') as waluta_d," + $" {"korekta"}," + $" {"skorygowany"}," + $" {"pesel"}," + $" ROUND({"brutto"}+0.00001,2)-ROUND({"zaplacono"}+0.00001,2) as pozostalo," + $" {"typ"}," + $" {"skrot"}," + $" IF({"finanse"}=1 and {"rejestr_oss"}=0,1,0) as czydoksef," + $" {"datadruk"}," + $" {"dataemail"}," + $" {"iskoncowa"}," + $" {"netto"} as netto_r," + $" {"brutto"} as brutto_r," + $" {"vat"} as vat_r ," + $" {"nrfiskalny"} ," + $" CONCAT (if( EXISTS ( SELECT 1   FROM {"powiazanie"}  WHERE {"dok_id"} = {"dok"}.id and {"typ"}=0) ,'D',''), if( EXISTS ( SELECT 1   FROM {"powiazanie"}  WHERE {"dokz_id"} = {"dok"}.id and {"typz"}=0) ,'D',''), if( EXISTS ( SELECT 1   FROM {"dok"} as dzam  WHERE dzam.{"idzam"} = {"dok"}.id ) ,'D','')  )  as datadok ," + $" {"idzam"}," + $" {kolumnaKsefNr} as nrksef ," + $" {kolumnaKsefDataWysylki} as datawysylkiksef ," + $" {kolumnaKsefDataPotwierdzenia} as datapotwierdzeniaksef ," + $" {kolumnaKsefReferenceNumber} as referencenumberksef, " + $" {kolumnaKsefStatusDetails} as ksefstatusdetails, " + $" {kolumnaKsefOffline} as ksefoffline " + $" from {"dok"}   " + $" LEFT JOIN {"typdok"} ON {"dok"}.{"typ"} = {"typdok"}.id " + $" where {"typ"} in ({cTypDokZapytanieSelect.Sprzedazowe}) {przedzialCzasowy} " + $" order by {"dok"}.{"wyst"} desc," + $" {"dok"}.id desc, " + $" {"dok"}.{"nr"} desc  ";
		}
		else
		{
			// pozostalo rounds both amounts after adding 0.00001, so a value stored just under a
			// half grosz still rounds up. For example, brutto 123.455 and zaplacono 100 give
			// 123.46 − 100.00 = 23.46.
			zapytanie = $"select " + $" {"dok"}.id as id," + $" {"dok"}.{"nazwa"} as nazwa," + $" {kolumnaKsefStatusCode} as statuscode," + $" IIF([{kolumnaKsefStatusCode}]=200, [{kolumnaKsefNr}], [{kolumnaKsefStatusDescription}]) as opisksef, " + $" (IIf([{"korekta"}]>0,'K','') &  IIf([{"skorygowany"}]>0,'S','') & IIf([{"nrfiskalny"}]<>'','F','') ) as czykorekta," + $" IIf([{"notatka"}]<>'','N','') as czynotatka," + $" {"wyst"} as data," + $" {"wyst_ksef"} as dataZapisu," + $" {"termin"}," + $" {"indeks"}," + $" {"nazwak"} as kontrahent, " + $" {"nip2"} & {"dok"}.{"nip"} as nip," + $" IIF([{"netto_waluta"}]<>0,{"netto_waluta"},{"netto"}) as netto_d," + $" IIF([{"brutto_waluta"}]<>0,{"brutto_waluta"},{"brutto"}) as brutto_d," + $" IIF([{"waluta"}]<>'',{"waluta"},'PLN') as waluta_d ," + $" {"korekta"}," + $" {"skorygowany"}," + $" {"pesel"}," + $" ROUND({"brutto"}+0.00001,2)-ROUND({"zaplacono"}+0.00001,2) as pozostalo," + $" {"typ"}," + $" {"skrot"}," + $" IIF( ([{"finanse"}]=1) and ([{"rejestr_oss"}]=0),1,0) as czydoksef," + $" {"datadruk"}," + $" {"dataemail"}," + $" {"iskoncowa"}," + $" {"netto"} as netto_r," + $" {"brutto"} as brutto_r," + $" {"vat"} as vat_r ," + $" {"nrfiskalny"} ," + $"  (IIf(EXISTS (SELECT 1 FROM {"powiazanie"} WHERE {"dok_id"} = dok.id AND {"typ"}=0) ,'D','') & IIf(EXISTS (SELECT 1 FROM {"powiazanie"} WHERE {"dokz_id"} = dok.id AND {"typz"}=0) ,'D','') & IIf(EXISTS (SELECT 1 FROM {"dok"} as dzam WHERE dzam.{"idzam"} = dok.id) ,'D','')) as datadok, " + $" {"idzam"}," + $" {kolumnaKsefNr} as nrksef ," + $" {kolumnaKsefDataWysylki} as datawysylkiksef ," + $" {kolumnaKsefDataPotwierdzenia} as datapotwierdzeniaksef ," + $" {kolumnaKsefReferenceNumber} as referencenumberksef, " + $" {kolumnaKsefStatusDetails} as ksefstatusdetails, " + $" {kolumnaKsefOffline} as ksefoffline " + $" from {"dok"} " + $" LEFT JOIN {"typdok"} ON {"dok"}.{"typ"} = {"typdok"}.id " + $" where {"typ"} in ({cTypDokZapytanieSelect.Sprzedazowe}) {przedzialCzasowy} order by {"dok"}.{"wyst"} desc," + $" {"dok"}.id desc, " + $" {"dok"}.{"nr"} desc  ";
		}
		// The poll mark is the moment of this load; a search only filters the loaded rows.
		aktualnyCzas = DateTime.Now;
		ds_dane = mDanePodstawowe.mDB.rs_datatabel(zapytanie, 0);
		// These image columns are not part of the query, so every cell starts empty.
		ds_dane.Columns.Add("czydok", typeof(Image));
		ds_dane.Columns.Add("czydruk", typeof(Image));
		ds_dane.Columns.Add("czyemail", typeof(Image));
		ds_dane.Columns.Add("czynota", typeof(Image));
		int num = 0;
		if (idD > 0)
		{
			num = idD;
		}
		else
		{
			// The current id has to be read before DataSource is replaced, because rebinding moves
			// the current row. With no current row the read throws, the error is swallowed and num
			// stays 0.
			try
			{
				if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) != 0)
				{
					num = Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value);
				}
			}
			catch
			{
			}
		}
		Grid.DataSource = ds_dane;
		// Filtering runs after binding, so the id search below only sees rows that pass the search
		// text.
		Szukaj();
		// If the id is not among the visible rows, the selection stays where binding left it.
		if (num > 0)
		{
			int rowCount = Grid.RowCount;
			for (int i = 0; i < rowCount; i++)
			{
				if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == num)
				{
					// The loop only runs when there are rows, so Rows[0] exists here; clearing it
					// removes the default first-row selection.
					Grid.Rows[0].Selected = false;
					Grid.Rows[i].Selected = true;
					Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
					// Any error while scrolling is ignored, and the row stays selected and
					// current.
					try
					{
						Grid.FirstDisplayedScrollingRowIndex = i;
					}
					catch
					{
					}
					break;
				}
			}
		}
		// An image column's default NullValue draws a placeholder image; setting it to null leaves
		// empty cells blank.
		try
		{
			((DataGridViewImageColumn)Grid.Columns["colCzyDruk"]).DefaultCellStyle.NullValue = null;
			((DataGridViewImageColumn)Grid.Columns["colCzyEmail"]).DefaultCellStyle.NullValue = null;
			((DataGridViewImageColumn)Grid.Columns["colCzyDok"]).DefaultCellStyle.NullValue = null;
			((DataGridViewImageColumn)Grid.Columns["colCzyNota"]).DefaultCellStyle.NullValue = null;
		}
		catch
		{
		}
		WidocznoscPrzyciskuSprawdzWKSeF();
		Grid.EnableDoubleBuffering();
		Cursor.Current = Cursors.Default;
	}

    private void btDrukuj_Click(object sender, EventArgs e)
	{
		// The offset is relative to the clicked button's top-left corner, so the print menu opens
		// below the button and slightly to its left.
		Point location = new Point(-20, 42);
		menuWydruki.Show((Control)sender, location);
	}

    /// <summary>
    /// Maps the configured default type code to the matching add routine. An unknown code, or null,
    /// falls through to a standard invoice (FV).
    /// </summary>
    private void dodajDomyslyDokument()
	{
		switch (mDanePodstawowe.DomyslnyDokument)
		{
		case "FV":
			DodajFakture();
			break;
		case "FPV":
			DodajProforme();
			break;
		case "FM":
			DodajFakturaMarza();
			break;
		case "RUP":
			DodajRachunekUproszczony();
			break;
		case "PAR":
			DodajParagon();
			break;
		case "FVW":
			DodajFakturaWalutowa();
			break;
		case "PFW":
			DodajProformawWalucie();
			break;
		case "WDT":
			DodajWewnarzwspolnotowa();
			break;
		case "RAC":
			DodajRachunek();
			break;
		case "RAW":
			DodajRachunekwWalucie();
			break;
		case "PRR":
			DodajProformaRachunek();
			break;
		case "ZAM":
			DodajZamowienie();
			break;
		default:
			DodajFakture();
			break;
		}
	}

	private void btDodaj_Click(object sender, EventArgs e)
	{
		dodajDomyslyDokument();
	}

    private void DodajFakture()
	{
		DodajDokument("FV");
	}

    private void DodajProforme()
	{
		DodajDokument("FPV");
	}

    private void DodajZamowienie()
	{
		DodajDokument("ZAM");
	}

    private void DodajProformawWalucie()
	{
		DodajDokument("PFW");
	}

    /// <summary>
    /// Id 0 asks OtwarcieOknaFaktura for a new document of the given type rather than an existing
    /// one.
    /// </summary>
    private void DodajDokument(string typDokumentu)
	{
		OtwarcieOknaFaktura(0, typDokumentu);
	}

    private void DodajProformaRachunek()
	{
		DodajDokument("PRR");
	}

    private void DodajWewnarzwspolnotowa()
	{
		DodajDokument("WDT");
	}

    private void DodajFakturaWalutowa()
	{
		DodajDokument("FVW");
	}

    private void DodajFakturaWalutowaOSS()
	{
		DodajDokument("FVWOSS");
	}

    private void DodajParagon()
	{
		DodajDokument("PAR");
	}

    private void btUsun_Click(object sender, EventArgs e)
	{
		UsunC();
	}

    /// <summary>
    /// Checks run in this order, and the first one that fails shows a warning and stops: order with
    /// follow-up documents, fiscalized, has a correction, KSeF status set, KSeF number or reference
    /// present. Only then is the user asked to confirm.
    /// </summary>
    private void UsunC()
	{
		// An empty grid or a row whose id is 0 has no document to delete, so nothing happens.
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) == 0)
		{
			return;
		}
		bool zamMaJuzDokument = false;

        var typ = new cTypDok("ZAM").id;

        var dokument = new cDok();
        // Loads the selected document into dokument; its type and ksefStatus are used by the
        // checks below.
        dokument.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
        // For an order, any row in dok whose idzam points at it blocks deletion; the warning calls
        // these advance or final invoices.
        if (dokument.typ == typ)
        {
            var zapytanieSql = "select id from dok where idzam=" + dokument.id;

            if (((IZestawRekordowService)new ZestawRekordowService(zapytanieSql)).Ilosc() > 0)
            {
                zamMaJuzDokument = true;
            }
        }

        if (zamMaJuzDokument)
		{
			cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow!.Index].Cells["colNazwa"].Value.ToString() + "'." + "\nZostały wystawione faktury zaliczkowe lub faktura końcowa.");
			return;
		}
		// A NULL cell holds DBNull, whose ToString is empty, so documents without a fiscal number
		// pass this check.
		if (Grid.Rows[Grid.CurrentRow!.Index].Cells["nrfiskalny"].Value.ToString() != "")
		{
			cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow!.Index].Cells["colNazwa"].Value.ToString() + "'." + "\nDokument został zafiskalizowany.");
			return;
		}
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colKorekta"].Value) != 0)
		{
			// dokument is overwritten with the correcting document here only to show its name; the
			// method returns right after.
			dokument.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colKorekta"].Value));
			cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow!.Index].Cells["colNazwa"].Value.ToString() + "'." + "\nIstnieje dla niego dokument korygujący '" + dokument.nazwa + "'.");
			return;
		}
		if (dokument.ksefStatus > 0)
		{
			cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow!.Index].Cells["colNazwa"].Value.ToString() + "'." + "\nZostał wysłany do KSeF.");
			return;
		}
		// This checks the grid's KSeF columns for the active environment, on top of the ksefStatus
		// check above.
		if (Grid.Rows[Grid.CurrentRow!.Index].Cells["colNrKSeF"].Value.ToString() != "" || Grid.Rows[Grid.CurrentRow!.Index].Cells["colReferenceNumberKSeF"].Value.ToString() != "")
		{
			cFunkcje.OknoWiadomosciOstrzezenie("Nie można usunąć dokumentu '" + Grid.Rows[Grid.CurrentRow!.Index].Cells["colNazwa"].Value.ToString() + "'." + "\nZostał wysłany w KSeF.");
			return;
		}
		var pytanie = "Czy jesteś pewien, że chcesz NIEODWRACALNIE usunąć dokument '" + Grid.Rows[Grid.CurrentRow!.Index].Cells["colNazwa"].Value?.ToString() + "'?";

        if (cFunkcje.OknoWiadomosciPytanie(pytanie) == DialogResult.Yes)
		{
			// Reloads the selected document so that its skorygowany value is read just before
			// deleting.
			dokument.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
			// A non-zero value marks this document as a correction of that id. The original's
			// korekta is reset to 0 first, so it no longer shows as corrected once this one is
			// gone.
			if (dokument.skorygowany != 0)
			{
				string sql = null;
				sql = "update dok set korekta='" + 0 + "' ";
				sql = sql + " where id=" + dokument.skorygowany;
				mDanePodstawowe.mDB.querySql(sql);
				// The list is reloaded only when Usun reports success; after a failed delete the
				// grid is left as it was.
				if (dokument.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value)))
				{
					Odswiez();
				}
			}
			else if (dokument.Usun(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value)))
			{
				Odswiez();
			}
		}
	}

	/// <summary>
	/// Public entry point for reloading the list. Pass a document id to select that document
	/// afterwards; pass 0 to keep the current row.
	/// </summary>
	public void Odswiez(int idD = 0)
	{
		NoweDane(idD);
	}

    private void btEdycja_Click(object sender, EventArgs e)
	{
		EdytujC();
	}

    /// <summary>
    /// Opens the advance-payment window for the current document with mode 1. It waits until the
    /// window closes, then reloads so the changes show with the same row reselected.
    /// </summary>
    private void EdytujZAL()
	{
		new fZaliczka(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value), 1).ShowDialog();
		Odswiez();
	}

    /// <summary>
    /// The typ argument is passed unchanged to the correction window. The list is reloaded after
    /// the window closes, and the current row is found again by id.
    /// </summary>
    private void KorygujZAL(int typ = 0)
	{
		new fZaliczkaKorekta(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value), typ).ShowDialog();
		Odswiez();
	}
}
