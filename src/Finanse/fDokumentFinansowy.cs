/*
 * Edits one finance document for a counterparty and spreads its amount over that counterparty's
 * unpaid documents. The caller sets Typ, idDokument and Wywolanie and then calls Odpal. With id 0,
 * Odpal builds an empty grid table, asks for a counterparty and assigns a number; otherwise
 * WpiszDokument loads the saved header and positions. In both cases Platnosci then appends
 * still-open documents to the same DataTable bound to Tabelka. Grid edits, checkbox clicks and
 * amount keystrokes all go through Przelicz, which keeps the settled total, the remaining total
 * and the settled checkbox in step. Saving runs through ZapiszKlik to either Zapisz or ZapiszNowy,
 * each inside one database transaction; amounts are shown positive but stored negated when the
 * type's rejestr is 1.
 */
using ZaldeVel.Class;
using ZaldeVel.Sprzedaz.Numeracja;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Finanse
{
        internal partial class fDokumentFinansowy : System.Windows.Forms.Form
        {
                /// <summary>
                /// Form that opened this one. ZapiszKlik calls its Odswiez right after a successful
                /// save and Close, so it has to be assigned before the user can save.
                /// </summary>
                private fListaFinanse mWywolanie;
                internal fListaFinanse Wywolanie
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

                /// <summary>
                /// Selects the save path in ZapiszKlik. The existing record is updated only when
                /// this is 0 and idDokument is nonzero; any other combination inserts a new
                /// document. Odpal resets it to 0 on every start.
                /// </summary>
                private int m_Faktura;

                /// <summary>
                /// Document type code. It is passed to cTypDok, whose rejestr picks the query in
                /// Platnosci and the sign used when saving, and to the numbering classes. It must
                /// be set before Odpal. For an existing document, WpiszDokument replaces it with
                /// the stored type.
                /// </summary>
                private int mTyp;
                internal int Typ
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

                /// <summary>
                /// 0 means a new document is being created; any other value is the id of the record
                /// being edited. Several handlers check it: the NIP, name and code lookups, and
                /// date-driven renumbering, run only while it is 0.
                /// </summary>
                private int m_IdDokument;

                /// <summary>
                /// Counterparty picker dialog. It starts out null. Odpal and btLista_Click create a
                /// fresh instance in their catch blocks whenever the existing one cannot be used,
                /// and they read the chosen id from its mId_ after ShowDialog returns.
                /// </summary>
                private ZaldeVel.Kontrahenci.fListKontrahentow Lista;
                /// <summary>
                /// Data source of Tabelka. Its column names match the grid columns'
                /// DataPropertyName values. The save methods loop up to tTabela.Rows.Count but read
                /// the values through Tabelka.Rows at the same index, so grid rows are taken to
                /// line up one-to-one with table rows.
                /// </summary>
                private System.Data.DataTable tTabela;
                private cSlownik Slownik;

                /// <summary>
                /// Id of the chosen counterparty; 0 means none. Platnosci filters open documents by
                /// it. ZapiszKlik saves nothing while it is 0, and the form stays open.
                /// </summary>
                private int midKontrahent;
                internal int idKontrahent
                {
                        get
                        {
                                return midKontrahent;
                        }
                        set
                        {
                                midKontrahent = value;
                        }
                }

                /// <summary>
                /// Result flag for the caller. btAnuluj_Click sets it to false before closing.
                /// </summary>
                private bool mZapisane;
                internal bool Zapisane
                {
                        get
                        {
                                return mZapisane;
                        }
                        set
                        {
                                mZapisane = value;
                        }
                }

                /// <summary>
                /// Id of the document just inserted by ZapiszNowy. It is the parent id of the
                /// inserted positions and the record that PodgladKP previews.
                /// </summary>
                private int idD;
                private byte Strony;
                /// <summary>
                /// Note text kept in memory until the document is saved. An empty string selects
                /// the plain note icon; any other text selects the edit icon. Both save paths write
                /// it to the record.
                /// </summary>
                private string mNotatka = "";

                /// <summary>
                /// Current sequence number as text. WpiszDokument loads it and
                /// KolejnyNumerDokumentu replaces it. Zapisz converts it to int for the updated
                /// record, while ZapiszNowy reads txtNr instead.
                /// </summary>
                private string mNumeracja;
                /// <summary>
                /// mKodPoczt through mRegon cache the counterparty's address and identifiers. They
                /// are filled by WpiszDokument from the stored document or by Przepisz from the
                /// counterparty record, and are written back only by Zapisz; ZapiszNowy re-reads
                /// the counterparty from the database.
                /// </summary>
                private string mKodPoczt;
                private string mMiejscowosc;
                private string mKraj;

                private int mKraj_id;

                /// <summary>
                /// Place of issue loaded with an existing document. Only Zapisz writes it back; for
                /// new documents ZapiszNowy takes the place from cFirma.
                /// </summary>
                private string mFirmaMiejscowosc;

                private string mUlica;
                private string mNrDomu;
                private string mNrLokalu;
                private string mNIp2;
                private string mKrs;
                private string mPesel;
                private string mNrDowodu;
                private string mRegon;

                /// <summary>
                /// Length of the lookup box text after ZnajdzKontrahenta fills in a match. It is
                /// used to select the completed tail of the text.
                /// </summary>
                private int dCalosc;

                internal int idDokument
                {
                        get
                        {
                                return m_IdDokument;
                        }

                        set
                        {
                                // The value is already an int, so the conversion leaves it
                                // unchanged; 0 switches the form into new-document mode for Odpal.
                                m_IdDokument = Convert.ToInt32(value);
                        }

                }

                /// <summary>
                /// Loads an existing document into the form. NoweDane runs first, so the grid
                /// starts from an empty table before the saved positions are added; Odpal then
                /// calls Platnosci to append open documents after them.
                /// </summary>
                private void WpiszDokument()
                {
                        // Recreates tTabela and rebinds the grid, so rows from a previous load are
                        // not carried over.
                        NoweDane();
                        cFinanse dokument = new cFinanse();
                        // cFinanse looks the record up by id and exposes its header fields as
                        // properties, which are copied below into the boxes and cached fields.
                        dokument.CzyJest(m_IdDokument);
                        txtNrDok.Text = dokument.nazwa;
                        mNumeracja = dokument.nr.ToString();
                        txtNr.Text = dokument.nr.ToString();
                        idKontrahent = dokument.idK;
                        txtKod.Text = dokument.kodK;
                        mKodPoczt = dokument.kodPoczt;
                        mMiejscowosc = dokument.miasto;
                        mKraj = dokument.kraj;
                        mKraj_id = dokument.krajId;
                        mFirmaMiejscowosc = dokument.miejsce;
                        txtNazwa.Text = dokument.nazwaK;
                        // Documents with subTyp 1 are stored negated and flipped back here for
                        // display. For example, a stored -150 is shown as 150; subTyp 0 values are
                        // shown as stored.
                        txtRozliczone.Text = (dokument.subTyp == 1 ? (-dokument.rozliczono).ToString() : dokument.rozliczono.ToString());
                        txtDoRoliczenia.Text = (dokument.subTyp == 1 ? (-dokument.doRozliczenia).ToString() : dokument.doRozliczenia.ToString());
                        txtNip.Text = dokument.nip;
                        mNIp2 = dokument.nipPrefixUE;
                        mKrs = dokument.krs;
                        mPesel = dokument.pesel;
                        mNrDowodu = dokument.nrDowodu;
                        mRegon = dokument.regon;
                        mUlica = dokument.ulica;
                        mNrDomu = dokument.nrDomu;
                        mNrLokalu = dokument.nrLokalu;

                        mNotatka = dokument.notatka;
                        // Picks the note button icon from whether the loaded note is empty.
                        if (mNotatka != "")
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                        }
                        else
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka");
                        }

                        // Formats the amount with two decimals, so a stored -150 with subTyp 1
                        // becomes "150.00". The culture-aware format matches the Convert.ToDecimal
                        // calls that parse it again later.
                        txtKwota.Text = (dokument.subTyp == 1 ? (-dokument.kwota).ToString("0.00") : dokument.kwota.ToString("0.00"));
                        cbRozliczona.Checked = dokument.rozlicz;
                        txtOpis.Text = dokument.opis;
                        try
                        {
                                // An unparsable or out-of-range date is swallowed, and the picker
                                // keeps its previous value.
                                txtDataSp.Text = dokument.data.ToShortDateString();
                        }

                        catch { }
                        
                        // Replaces the type the caller set, so Platnosci and the save paths use
                        // the stored type's rejestr.
                        Typ = dokument.typ;

                        cbWystawiajacy.Text = dokument.wystawil;

                        // Saved positions of this document. The loop runs until czyPoczatek
                        // reports true, moving with nastepnyRekord, and each position becomes a
                        // grid row.
                        cFinansePoz pozycje = new cFinansePoz();
                        pozycje.poz_f_id = m_IdDokument;
                        pozycje.CzyJest();
                        int IdNr = 1;
                        DataRow Wpis;
                        while (!pozycje.czyPoczatek())
                        {
                                Wpis = tTabela.NewRow();
                                // Saved positions start checked, so a later save keeps them when
                                // their settled amount is above 0.
                                Wpis["id2"] = true;
                                Wpis["poz_termin"] = pozycje.termin;
                                Wpis["poz_data"] = pozycje.data;
                                Wpis["nazwa"] = pozycje.nazwa;                                
                                // Same sign rule as the header: subTyp 1 positions are stored
                                // negated and shown positive.
                                Wpis["poz_kwota"] = (dokument.subTyp == 1 ? (-pozycje.kwota) : pozycje.kwota);
                                Wpis["rozliczono"] = (dokument.subTyp == 1 ? (-pozycje.rozliczono) : pozycje.rozliczono);        
                                // The row id takes the position's dok_id, matching the dok_id
                                // column.
                                Wpis["id"] = pozycje.dok_id;
                                Wpis["dok_id"] = pozycje.dok_id;
                                Wpis["koszt_id"] = pozycje.koszt_id;
                                tTabela.Rows.Add(Wpis);
                                pozycje.nastepnyRekord();
                                IdNr++;
                        }

                        txtKwota.Focus();
                        // The grid is usable only with a nonzero amount; with 0, nothing can be
                        // allocated.
                        if (Convert.ToDecimal(txtKwota.Text) != 0)
                        {
                                Tabelka.Enabled = true;
                        }
                        else
                        {
                                Tabelka.Enabled = false;
                        }
                }

                /// <summary>
                /// Runs once when the form loads. It restores the saved window placement, enforces
                /// a minimum size, zeroes the totals, fills the issuer list and widens grid columns
                /// for high DPI.
                /// </summary>
                private void fDokumentFinansowy_Load(object sender, EventArgs e)
                {
                        // ObslugaFormy stores and restores this form's placement under the key in
                        // nazwaFormy; FormClosed saves it under the same key.
                        ObslugaFormy of = new ObslugaFormy(this, nazwaFormy);
                        of.OdczytaniePozycji();

                        UstawMinimalnyRozmiarOkna();

                        // Gives the amount boxes a numeric text, so the Convert.ToDecimal calls in
                        // other handlers have something to parse.
                        txtKwota.Text = "0";
                        txtDoRoliczenia.Text = "0";
                        txtRozliczone.Text = "0";

                        // Builds the issuer list: the current user first when non-empty, then each
                        // comma-separated name from the company's osoba field. For example, with
                        // user X and osoba "X,Y,Z", X is skipped inside the loop and the list is
                        // X, Y, Z. The last segment after the final comma is added after the loop
                        // without the comparison.
                        cFirma Firma = new cFirma();
                        string Osoby = Firma.osoba;
                        string WystImie = cbWystawiajacy.Text;
                        try
                        {
                                ArrayList LV = new ArrayList();
                                try
                                {
                                        // Both conditions are evaluated because of &, but
                                        // comparing a null string with "" does not throw, so a
                                        // null user just skips the entry.
                                        if (mDanePodstawowe.pUzytkownik != "" & mDanePodstawowe.pUzytkownik is not null)
                                                LV.Add(new ListValues(mDanePodstawowe.pUzytkownik, "0"));
                                }
                                catch
                                {
                                }
                                try
                                {
                                        // Each pass cuts the text before the first comma, adds it
                                        // unless it equals the current user, and keeps the rest.
                                        // The loop ends when no comma remains.
                                        while (Osoby.IndexOf(",") > -1)
                                        {
                                                int Przec = Osoby.IndexOf(",");
                                                if (mDanePodstawowe.pUzytkownik != Osoby.Substring(0, Przec))
                                                {
                                                        LV.Add(new ListValues(Osoby.Substring(0, Przec), "0"));
                                                }

                                                Osoby = Osoby.Substring(Przec + 1);
                                        }

                                        LV.Add(new ListValues(Osoby, "0"));
                                        // Every entry carries "0" as its value. The combo is used
                                        // by text: save paths read cbWystawiajacy.Text and
                                        // WpiszDokument sets it by text.
                                        cbWystawiajacy.DataSource = LV;
                                        cbWystawiajacy.DisplayMember = "LongName";
                                        cbWystawiajacy.ValueMember = "ShortName";
                                }
                                catch
                                {
                                }
                        }

                        catch { }

                        // Column widths come from the designer at 96 DPI. When the factor is not 1
                        // they are multiplied, for example 80 × 1.25 = 100, truncated to int.
                        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                        if (scaleFactor != 1f) // Tylko dla wyższego Dpi niż Windows standardowa
                        {
                                for (int i = 0; i < Tabelka.Columns.Count; i++)
                                        Tabelka.Columns[i].Width = (int)(Tabelka.Columns[i].Width * scaleFactor);
                        }
                }

                /// <summary>
                /// Repairs a restored window that is too small. Width at or below 200 scaled pixels
                /// becomes 686 scaled, and height at or below 50 scaled becomes 456 scaled. At
                /// factor 1.5, a width of 250 is under 300, so it becomes 1029.
                /// </summary>
                private void UstawMinimalnyRozmiarOkna()
                {
                        float scaleFactor = mDanePodstawowe.CalculateScaleFactor(this);
                        if (this.Width <= (int)(200 * scaleFactor))
                                this.Width = (int)(686 * scaleFactor);
                        if (this.Height <= (int)(50 * scaleFactor))
                                this.Height = (int)(456 * scaleFactor);
                }

                /// <summary>
                /// Recomputes the settled and remaining totals from the grid. typ picks how the
                /// settled checkbox is updated: 1 unchecks it, 2 checks it only when amount equals
                /// the sum, 0 checks or unchecks by that equality, and any other value (3 from
                /// CheckedChanged) leaves it as it is. Changing the checkbox raises CheckedChanged,
                /// which re-enters with 3 and computes the same totals.
                /// </summary>
                private void Przelicz(int typ)
                {
                        decimal roz;
                        decimal Kwota;
                        roz = 0m;
                        if (string.IsNullOrEmpty(txtKwota.Text))
                        {
                                Kwota = 0;
                        }
                        else
                        {
                                // A failed parse leaves Kwota at 0, which also disables the grid
                                // below.
                                decimal.TryParse(txtKwota.Text, out Kwota);
                        }

                        roz = 0;
                        int i = 0;
                        for (i = 0; i <= Tabelka.RowCount - 1; i++)
                        {
                                try
                                {
                                        // Cells holding DBNull or unparsable text throw in
                                        // Convert.ToDecimal; the catch makes them count as 0.
                                        roz = roz + Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value);
                                }
                                catch
                                {
                                }
                        }

                        // Rounds the sum to two decimals through a formatted string, so the
                        // equality test below compares the same precision the boxes display.
                        roz = Convert.ToDecimal(roz.ToString("0.00"));


                        if (typ == 1)
                        {
                                cbRozliczona.Checked = false;

                        }
                        else if (typ == 2)
                        {
                                // With typ 2 the checkbox is only ever set here, never cleared. A
                                // partial allocation after a checkbox click leaves an earlier
                                // checked state in place.
                                if (Kwota == roz)
                                {
                                        cbRozliczona.Checked = true;
                                }
                        }
                        else if (typ == 0)
                        {
                                if (Kwota == roz)
                                {
                                        cbRozliczona.Checked = true;
                                }
                                else
                                {
                                        cbRozliczona.Checked = false;
                                }
                        }

                        // A checked box shows the whole amount as settled regardless of the grid.
                        // For example, amount 100 with rows 30 and 40 shows 100.00 and 0.00 when
                        // checked, and 70.00 and 30.00 when not.
                        if ((cbRozliczona.Checked == true))
                        {
                                txtRozliczone.Text = Kwota.ToString("0.00");
                                txtDoRoliczenia.Text = (0).ToString("0.00");
                        }
                        else
                        {
                                txtRozliczone.Text = roz.ToString("0.00");
                                txtDoRoliczenia.Text = (Kwota - roz).ToString("0.00");
                        }


                        // Same rule as elsewhere: allocation is possible only with a nonzero
                        // amount.
                        if (Kwota != 0)
                        {
                                Tabelka.Enabled = true;
                        }
                        else
                        {
                                Tabelka.Enabled = false;
                        }
                }

                /// <summary>
                /// Entry point the caller runs after setting Typ, idDokument and Wywolanie. It
                /// chooses between creating and loading, locks or unlocks the number and
                /// counterparty controls, and finally lists open documents through Platnosci.
                /// </summary>
                internal void Odpal()
                {
                        m_Faktura = 0;
                        string Wyst = null;

                        if (m_IdDokument == 0)
                        {
                                // The new document's date is today; NowyNumerDokumemtu below
                                // parses this text to pick the number series.
                                txtDataSp.Text = DateTime.Now.Date.ToShortDateString();

                                // A new document starts with an empty table, which Platnosci fills
                                // after a counterparty is known.
                                NoweDane();
                                try
                                {
                                        // On the first call Lista is still null, so this access
                                        // throws and the catch creates and shows a fresh picker
                                        // instead.
                                        if (Lista.IsDisposed)
                                        {
                                                Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                                        }

                                        Lista.Uzyj = true;
                                        Lista.ShowDialog(this);
                                        txtKwota.Focus();
                                }
                                catch
                                {
                                        Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                                        Lista.Uzyj = true;
                                        Lista.ShowDialog(this);
                                }

                                // A counterparty id of 0 after the dialog means no data is copied;
                                // the open-documents query then filters by 0.
                                idKontrahent = Lista.mId_;

                                if (idKontrahent != 0)
                                {
                                        Przepisz();
                                        txtKwota.Focus();
                                }

                                try
                                {
                                        // Selects the first issuer; with an empty list the setter
                                        // throws and the catch keeps the text as it is.
                                        cbWystawiajacy.SelectedIndex = 0;
                                }

                                catch { }

                                // Assigns the next number for the type and date, and fills both
                                // the full document number and the numeric part.
                                NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text));
                                // Only new documents may have their number edited; txtNr_Leave
                                // validates what is typed.
                                txtNr.Enabled = true;
                        }
                        else
                        {
                                txtNr.Enabled = false;
                                if (!string.IsNullOrEmpty(Wyst))
                                {
                                        cbWystawiajacy.Text = Wyst;
                                }

                                // Loads the stored document, including its type and saved
                                // positions.
                                WpiszDokument();
                        }

                        if (m_IdDokument == 0)
                        {
                                // The picker button appears only for new documents. Existing ones
                                // have the counterparty boxes disabled, so their counterparty
                                // cannot change.
                                btLista.Visible = true;
                        }
                        else
                        {
                                txtNazwa.Enabled = false;
                                txtNip.Enabled = false;
                                txtKod.Enabled = false;
                        }

                        // Appends the counterparty's open documents after any rows already
                        // present. For an existing document, saved positions come first and open
                        // documents follow.
                        Platnosci();
                }

                /// <summary>
                /// Lists unpaid documents of idKontrahent as unchecked rows with nothing settled.
                /// Which documents qualify depends on the type's rejestr: 0 takes positive
                /// sales-type and negative purchase-type documents, 1 takes positive purchase-type
                /// documents and negative sales-type corrections. Any other rejestr adds no rows.
                /// It does not clear tTabela, so callers clear it first when rebuilding.
                /// </summary>
                private void Platnosci()
                {
                        IZestawRekordowService zestaw;
                        cTypDok clTypDok = new cTypDok(Typ);
                        // lista faktur

                        if (clTypDok.rejestr == 0) // jeżeli KP otrzymana
                        {
                                string strSql;
                                // Two spellings of the same query: MySQL uses if(), the other
                                // engine uses IIF(). bruttocal is brutto_cal for margin documents
                                // (marza 1) and brutto otherwise.
                                if (mDanePodstawowe.MySql == 1) // jest MySQL
                                {
                                        strSql = "select id,termin,wyst,nrdokdos,nazwa,if(marza=1,brutto_cal,brutto) as bruttocal,zaplacono ,otrz from dok where " +
                                             " idkontr=" + idKontrahent.ToString() + " and " +
                                             " brutto<>0 and zaplacony=0 and " +
                                                           "((if(marza=1,brutto_cal,brutto)>0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + ")) or " +
                                                           "(brutto<0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + ")) )";


                                }
                                else
                                {
                                        strSql = "select id,termin,wyst,nrdokdos,nazwa,IIF([marza]=1,brutto_cal,brutto) as bruttocal,zaplacono ,otrz from dok where " +
                                             " idkontr=" + idKontrahent.ToString() + " and " +
                                             " brutto<>0 and zaplacony=0 and " +
                                                        "((IIF([marza]=1,brutto_cal,brutto) >0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanse + " )) or " +
                                                        "(brutto<0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + " )) )";


                                }

                                // The record set is read from the first row until czyKoniec
                                // reports the end.
                                zestaw = new ZestawRekordowService(strSql);

                                DataRow dataRow = null;
                                while (zestaw.czyKoniec() != true)
                                {
                                        dataRow = tTabela.NewRow();
                                        dataRow["id"] = zestaw.wartoscCalkowita("id");
                                        dataRow["id2"] = false;
                                        dataRow["poz_termin"] = zestaw.wartoscData("termin");
                                        dataRow["poz_data"] = zestaw.wartoscData("wyst");
                                        // Rows show "nrdokdos (nazwa)" when an external number
                                        // exists, and only nazwa otherwise.
                                        dataRow["nazwa"] = (string.IsNullOrEmpty(zestaw.wartoscTekstowa("nrdokdos")) ? zestaw.wartoscTekstowa("nazwa") : zestaw.wartoscTekstowa("nrdokdos") + " (" + zestaw.wartoscTekstowa("nazwa") + ")");
                                        // Open amount as a positive number, so negative documents
                                        // can be allocated the same way. For example, bruttocal
                                        // -200 with zaplacono -50 gives 150, and 300 with 100 paid
                                        // gives 200.
                                        dataRow["poz_kwota"] = Math.Abs(zestaw.wartoscDziesietna("bruttocal") - zestaw.wartoscDziesietna("zaplacono"));
                                        dataRow["rozliczono"] = 0m;                                       
                                        // Documents without an otrz date, or with one before 1980,
                                        // are referenced through dok_id; the rest through
                                        // koszt_id. The saved position keeps whichever id is set
                                        // and 0 in the other.
                                        if (string.IsNullOrEmpty(zestaw.wartoscTekstowa("otrz")) || zestaw.wartoscData("otrz") < Convert.ToDateTime("1980-01-01"))
                                            {
                                                dataRow["dok_id"] = zestaw.wartoscCalkowita("id");
                                                dataRow["koszt_id"] = 0;
                                        }
                                        else
                                        {
                                                dataRow["dok_id"] = 0;
                                                dataRow["koszt_id"] = zestaw.wartoscCalkowita("id");
                                        }

                                        tTabela.Rows.Add(dataRow);
                                        zestaw.nastepnyRekord();
                                }

                        }
                        // Outgoing variant. Only the sign tests and type lists differ from the
                        // branch above.
                        if (clTypDok.rejestr == 1) // jeżeli KP wydana
                        {
                                string Strzal = "";
                                if (mDanePodstawowe.MySql == 1) // jest MySQL
                                {
                                        Strzal = "select id,termin,wyst,nrdokdos,nazwa,if(marza=1,brutto_cal,brutto) as bruttocal,zaplacono,otrz " +
                                                  "from dok where idkontr=" + idKontrahent.ToString() + " and " +
                                             " brutto<>0 and zaplacony=0 and " +
                                             "((brutto>0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + ")) or " +
                                             "(if(marza=1,brutto_cal,brutto)<0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseTylkoKorekty + ")))";

                                }
                                else
                                {
                                        Strzal = "select id,termin,wyst,nrdokdos,nazwa,IIF([marza]=1,brutto_cal,brutto) as bruttocal,zaplacono,otrz " +
                                                 "from dok where idkontr=" + idKontrahent.ToString() + " and " +
                                             " brutto<>0 and zaplacony=0 and " +
                                                        "((brutto>0 and typ in (" + cTypDokZapytanieSelect.ZakupoweRozliczanychPrzezFinanse + " )) or " +
                                                        "( IIF([marza]=1,brutto_cal,brutto)<0 and typ in (" + cTypDokZapytanieSelect.SprzedazoweRozliczanychPrzezFinanseTylkoKorekty + ") ) )";

                                }




                                zestaw = new ZestawRekordowService(Strzal);

                                DataRow dataRow = null;
                                while (zestaw.czyKoniec() != true)
                                {
                                        dataRow = tTabela.NewRow();
                                        dataRow["id"] = zestaw.wartoscCalkowita("id");
                                        dataRow["id2"] = false;
                                        dataRow["poz_termin"] = zestaw.wartoscData("termin");
                                        dataRow["poz_data"] = zestaw.wartoscData("wyst");
                                        dataRow["nazwa"] = (string.IsNullOrEmpty(zestaw.wartoscTekstowa("nrdokdos")) ? zestaw.wartoscTekstowa("nazwa") : zestaw.wartoscTekstowa("nrdokdos") + " (" + zestaw.wartoscTekstowa("nazwa") + ")");
                                        dataRow["poz_kwota"] = Math.Abs(zestaw.wartoscDziesietna("bruttocal") - zestaw.wartoscDziesietna("zaplacono"));
                                        dataRow["rozliczono"] = 0m;
                                        // Here only an empty otrz text sends the id to dok_id; any
                                        // non-empty otrz puts it in koszt_id.
                                        if (string.IsNullOrEmpty(zestaw.wartoscTekstowa("otrz")))
                                        {
                                                dataRow["dok_id"] = zestaw.wartoscCalkowita("id");
                                                dataRow["koszt_id"] = 0;
                                        }
                                        else
                                        {
                                                dataRow["dok_id"] = 0;
                                                dataRow["koszt_id"] = zestaw.wartoscCalkowita("id");
                                        }

                                        tTabela.Rows.Add(dataRow);
                                        zestaw.nastepnyRekord();
                                }
                        }
                }

                /// <summary>
                /// Closes without saving; positions and counterparty changes are discarded.
                /// </summary>
                private void btAnuluj_Click(object sender, EventArgs e)
                {
                        Zapisane = false;
                        Close();
                }

                /// <summary>
                /// Replaces tTabela with an empty table and binds it to the grid, dropping any
                /// earlier rows.
                /// </summary>
                private void NoweDane()
                {
                        // Tworzenie tabel.
                        tTabela = new DataTable("Customers");

                        // Tworzenie kolumn i dodanie ich do tabeli.
                        var idColumn = new DataColumn("id", typeof(int));
                        // Created without a type, so the column holds strings: assigning true
                        // stores "True", which Convert.ToBoolean reads back as true on save.
                        var id2Column = new DataColumn("id2");
                        var poz_terminColumn = new DataColumn("poz_termin", typeof(DateTime));
                        var poz_dataColumn = new DataColumn("poz_data", typeof(DateTime));
                        var opisColumn = new DataColumn("nazwa");
                        var poz_kwotaColumn = new DataColumn("poz_kwota", typeof(decimal));
                        var rozliczoColumn = new DataColumn("rozliczono", typeof(decimal));
                        var dok_idColumn = new DataColumn("dok_id", typeof(int));
                        var koszt_idColumn = new DataColumn("koszt_id", typeof(int));

                        // Dodaj kolumny do DataTable.
                        tTabela.Columns.Add(idColumn);
                        tTabela.Columns.Add(id2Column);
                        tTabela.Columns.Add(poz_terminColumn);
                        tTabela.Columns.Add(poz_dataColumn);
                        tTabela.Columns.Add(opisColumn);
                        tTabela.Columns.Add(poz_kwotaColumn);
                        tTabela.Columns.Add(rozliczoColumn);
                        tTabela.Columns.Add(dok_idColumn);
                        tTabela.Columns.Add(koszt_idColumn);

                        // Przypisz DataTable jako DataSource dataGridView1.
                        Tabelka.DataSource = tTabela;
                }

                /// <summary>
                /// Filters date typing to digits, '-', '.', backspace and the Ctrl+V, Ctrl+A and
                /// Ctrl+X control codes (22, 1, 24). Enter is swallowed and moves focus to the
                /// amount; any other key is dropped.
                /// </summary>
                private void txtDataSp_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if ((e.KeyChar < '0' | e.KeyChar > '9'))
                        {
                                if ((e.KeyChar != '-' & e.KeyChar != '.' & e.KeyChar != (char)(8) & e.KeyChar != (char)(22) & e.KeyChar != (char)(1) & e.KeyChar != (char)(24)))
                                {
                                        if ((e.KeyChar == '\r'))
                                        {
                                                e.Handled = true;
                                                txtKwota.Focus();
                                        }
                                        else
                                        {
                                                e.Handled = true;
                                        }
                                }

                        }

                }

                /// <summary>
                /// Enter moves from the name box to the date instead of being typed.
                /// </summary>
                private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if (e.KeyChar == '\r')
                        {
                                e.Handled = true;
                                txtDataSp.Focus();
                        }
                }

                private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if (e.KeyChar == '\r')
                        {
                                e.Handled = true;
                                txtDataSp.Focus();
                        }

                }

                /// <summary>
                /// Same filter as the date box: only digits, '-', '.', backspace and the
                /// clipboard/select-all control codes get through; Enter jumps to the date.
                /// </summary>
                private void txtNip_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if (e.KeyChar < '0' | e.KeyChar > '9')
                        {
                                if ((e.KeyChar != '-' & e.KeyChar != '.' & e.KeyChar != (char)(8) & e.KeyChar != (char)(22) & e.KeyChar != (char)(1) & e.KeyChar != (char)(24)))
                                {
                                        if ((e.KeyChar == '\r'))
                                        {
                                                e.Handled = true;
                                                txtDataSp.Focus();
                                        }
                                        else
                                        {
                                                e.Handled = true;
                                        }
                                }

                        }

                }

                /// <summary>
                /// Enter is swallowed in the multiline description and moves on to the issuer
                /// combo, so it does not add a new line.
                /// </summary>
                private void txtOpis_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if (e.KeyChar == '\r')
                        {
                                e.Handled = true;
                                cbWystawiajacy.Focus();
                        }

                }

                /// <summary>
                /// Opens the counterparty picker again. An existing picker is refreshed with
                /// NoweDane, and a disposed or null one is recreated. After it closes, the
                /// open-documents list is rebuilt and totals recomputed, even when nothing was
                /// chosen.
                /// </summary>
                private void btLista_Click(object sender, EventArgs e)
                {
                        try
                        {
                                if (Lista.IsDisposed)
                                {
                                        Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                                }
                                else
                                {
                                        Lista.NoweDane();
                                }

                                Lista.Uzyj = true;
                                Lista.ShowDialog(this);
                                Lista.Focus();
                        }
                        catch
                        {
                                Lista = new ZaldeVel.Kontrahenci.fListKontrahentow();
                                Lista.Uzyj = true;
                                Lista.ShowDialog(this);
                        }

                        // A returned id of 0 keeps the current boxes; the list below is still
                        // rebuilt for that id.
                        idKontrahent = Lista.mId_;
                        if (idKontrahent != 0)
                        {
                                Przepisz();
                                txtDataSp.Focus();
                        }

                        // Clears the rows but keeps the table's columns and binding, then refills
                        // them for the current counterparty.
                        tTabela.Clear();
                        Platnosci();
                        Przelicz(0);
                }

                /// <summary>
                /// Loads the counterparty by idKontrahent and copies its identifiers and address
                /// into the boxes and cached fields that Zapisz writes back.
                /// </summary>
                private void Przepisz()
                {
                        cKontrahent Rek = new cKontrahent();
                        Rek.id = idKontrahent;
                        Rek.CzyJest();


                        txtNip.Text = Rek.nip;
                        mNIp2 = Rek.nipPrefixUE;
                        mPesel = Rek.pesel;
                        mNrDowodu = Rek.nrDowodu;
                        mRegon = Rek.regon;
                        mKrs = Rek.krs;
                        txtKod.Text = Rek.indeks;
                        txtNazwa.Text = Rek.nazwa;
                        mMiejscowosc = Rek.miejscowosc;
                        mKraj = Rek.kraj;
                        mKraj_id = Rek.kraj_id;
                        mUlica = Rek.ulica;
                        mNrDomu = Rek.nrDomu;
                        mNrLokalu = Rek.nrLokalu;
                        mKodPoczt = Rek.KodPocztowy;

                }

                /// <summary>
                /// Checks and saves, then closes the form and refreshes the calling list. A
                /// negative remaining total stops the save with a warning. Any exception from the
                /// save paths is shown as an error, and the form stays open.
                /// </summary>
                private void ZapiszKlik()
                {
                        try
                        {
                                // Parses the displayed remaining total; for example 100 with 120
                                // allocated shows -20.00 and is rejected.
                                if (Convert.ToDecimal(txtDoRoliczenia.Text) >= 0)
                                {
                                        cTypDok clTypDok = new cTypDok(Typ);
                                        string Blad = null;
                                        Blad = "";
                                        if (string.IsNullOrEmpty(Blad))
                                        {
                                                if (idKontrahent != 0)
                                                {
                                                        // Updates the loaded record only when editing an
                                                        // existing document; every other case inserts a new
                                                        // one.
                                                        if (((idDokument != 0) & m_Faktura == 0))
                                                        {
                                                                Zapisz();
                                                        }
                                                        else
                                                        {
                                                                ZapiszNowy();
                                                                // After an insert of a type whose typ_Dok is 4, the
                                                                // printout preview for the new id in idD opens.
                                                                if (clTypDok.typ_Dok == 4)
                                                                {
                                                                        PodgladKP();
                                                                }
                                                        }

                                                        Close();
                                                        mWywolanie.Odswiez();
                                                }
                                        }
                                        else
                                        {
                                                cFunkcje.OknoWiadomosciOstrzezenie(Blad);
                                        }
                                }
                                else
                                {
                                        cFunkcje.OknoWiadomosciOstrzezenie("Niepoprawne rozliczenie dokumentów. Nie może być wartości pozostało do rozliczenia mniejszej niż 0.");

                                }
                        }
                        catch (Exception ex)
                        {
                                cFunkcje.OknoWiadomosciBlad("Nie można zapisać. " + ex.Message);
                        }
                        // Re-enables the button that btZapisz_Click disabled, after every attempt
                        // whether it succeeded or not.
                        btZapisz.Enabled = true;
                }

                /// <summary>
                /// Builds the printout for idD and opens it as an MDI child window only when
                /// Podglad reports success.
                /// </summary>
                private void PodgladKP()
                {
                        wFinanseWPF WydrukKP = new wFinanseWPF(idD, "KP");
                        bool NieByloBledu = WydrukKP.Podglad();
                        if (NieByloBledu == true)
                        {
                                new WpfChildForm(WydrukKP, "Wydruk", "fin", null) { MdiParent = mDanePodstawowe._MDI }.Show();
                        }
                }

                private void btZapisz_Click(object sender, EventArgs e)
                {
                        // Disabled while ZapiszKlik runs so a second click cannot start another
                        // save; ZapiszKlik re-enables it at the end.
                        btZapisz.Enabled = false;
                        ZapiszKlik();

                }

                /// <summary>
                /// Inserts the header and its positions inside one transaction, rolling back and
                /// rethrowing with a prefixed message on any error. Renumbering by
                /// PoprawNumerNaKolejnyJezeliJestTenSamNumer happens after the commit.
                /// </summary>
                private void ZapiszNowy()
                {

                        mDanePodstawowe.mDB.RozpocznijTransakcje();
                        try
                        {
                                cFinanse Rek = null;
                                cFinansePoz Poz = new cFinansePoz();
                                Rek = new cFinanse();


                                // Throws when txtNr does not hold an integer; the catch below then
                                // rolls back.
                                Rek.nr = Convert.ToInt32(txtNr.Text);
                                Rek.nazwa = txtNrDok.Text;
                                Rek.idK = idKontrahent;
                                // Address and identifiers come straight from the counterparty
                                // record, not from the cached fields that Przepisz fills.
                                cKontrahent Kh = new cKontrahent();
                                Kh.id = idKontrahent;
                                Kh.CzyJest();
                                Rek.kodK = txtKod.Text;

                                Rek.kodPoczt = Kh.KodPocztowy;
                                Rek.miasto = Kh.miejscowosc;
                                Rek.kraj = Kh.kraj;
                                Rek.krajId = Kh.kraj_id;
                                Rek.nip = txtNip.Text;
                                Rek.pesel = Kh.pesel;
                                Rek.nrDowodu = Kh.nrDowodu;
                                Rek.regon = Kh.regon;
                                Rek.ulica = Kh.ulica;
                                Rek.nrDomu = Kh.nrDomu;
                                Rek.nrLokalu = Kh.nrLokalu;
                                Rek.nipPrefixUE = Kh.nipPrefixUE;
                                Rek.krs = Kh.krs;
                                Rek.nazwaK = txtNazwa.Text;
                                Rek.notatka = mNotatka;


                                cFirma Firma = new cFirma();
                                // Place of issue is the company's wystawienie setting, or its town
                                // when that is empty.
                                if (string.IsNullOrEmpty(Firma.wystawienie))
                                {
                                        Rek.miejsce = Firma.miejscowosc;
                                }
                                else
                                {
                                        Rek.miejsce = Firma.wystawienie;
                                }


                                cTypDok clTypDok = new cTypDok(Typ);

                                Rek.kwota = Convert.ToDecimal(txtKwota.Text);
                                Rek.rozliczono = Convert.ToDecimal(txtRozliczone.Text);
                                Rek.doRozliczenia = Convert.ToDecimal(txtDoRoliczenia.Text);
                                Rek.rozlicz = cbRozliczona.Checked;

                                // rejestr 1 documents are stored negated, for example a displayed
                                // 250.00 is saved as -250.00; WpiszDokument flips them back using
                                // subTyp, which is set from the same rejestr below.
                                if (clTypDok.rejestr == 1)
                                {
                                        Rek.kwota = 0m - Convert.ToDecimal(txtKwota.Text);
                                        Rek.rozliczono = 0m - Convert.ToDecimal(txtRozliczone.Text);
                                        Rek.doRozliczenia = 0m - Convert.ToDecimal(txtDoRoliczenia.Text);
                                }

                                Rek.opis = txtOpis.Text;
                                Rek.data = Convert.ToDateTime(txtDataSp.Text);
                                Rek.typ = Typ;
                                Rek.subTyp = clTypDok.rejestr;
                                Rek.wystawil = cbWystawiajacy.Text;
                                Rek.Dodaj();
                                // Reloads the inserted record by id_insert so Rek.id, and through
                                // it idD, holds the new id.
                                Rek.CzyJest(Rek.id_insert);
                                idD = Rek.id;

                                // Positions are written only when the reload found the new record.
                                if (idD != 0)
                                {
                                        decimal Reszta;
                                        int i = 0;
                                        for (i = 0; i <= tTabela.Rows.Count - 1; i++)
                                        {
                                                // Only checked rows with a settled amount above 0
                                                // become positions; rows with 0 or unchecked rows
                                                // are skipped.
                                                if (Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value) > 0 & Convert.ToBoolean(Tabelka.Rows[i].Cells["id2"].Value))
                                                {

                                                        // Reset for each row, so a row without overdue days
                                                        // stores 0 interest.
                                                        Reszta = 0m;
                                                        Poz.poz_f_id = idD;

                                                        Poz.dok_id = Convert.ToInt32(Tabelka.Rows[i].Cells["dok_id"].Value);
                                                        Poz.koszt_id = Convert.ToInt32(Tabelka.Rows[i].Cells["koszt_id"].Value);
                                                        Poz.nazwa = Tabelka.Rows[i].Cells["nazwa"].Value.ToString();
                                                        Poz.termin = Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_termin"].Value);
                                                        Poz.data = Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_data"].Value);
                                                        // Position amounts follow the header's sign rule for
                                                        // rejestr 1.
                                                        if (clTypDok.rejestr == 1)
                                                        {
                                                                Poz.kwota = -Convert.ToDecimal(Tabelka.Rows[i].Cells["poz_kwota"].Value);
                                                                Poz.rozliczono = -Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value);
                                                        }
                                                        else
                                                        {
                                                                Poz.kwota = Convert.ToDecimal(Tabelka.Rows[i].Cells["poz_kwota"].Value);
                                                                Poz.rozliczono = Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value);
                                                        }

                                                        // Whole days between the payment date and the due
                                                        // date, rounded by Convert.ToInt32. Only a positive
                                                        // count triggers interest, computed from the
                                                        // unsigned settled amount over that period.
                                                        if (Convert.ToInt32((Convert.ToDateTime(txtDataSp.Text) - Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_termin"].Value)).TotalDays) > 0)
                                                        {
                                                                Reszta = cOdsetkiUstawowe.ObliczOdsetki(Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value), Convert.ToDateTime(txtDataSp.Text), Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_termin"].Value));
                                                        }

                                                        Poz.suma_odsetek = Reszta;
                                                        Poz.Dodaj();
                                                }

                                        }
                                }

                                mDanePodstawowe.mDB.ZatwierdzTransakcje();
                                // Runs outside the committed transaction and is given the inserted
                                // id.
                                Rek.PoprawNumerNaKolejnyJezeliJestTenSamNumer(Rek.id_insert);
                        }
                        catch (Exception E)
                        {
                                mDanePodstawowe.mDB.AnulujTransakcje();
                                throw new Exception("Nie można zapisać. " + E.Message);
                        }
                }

                /// <summary>
                /// Rewrites the existing document: updates the header by id, deletes all its
                /// positions and inserts the checked rows again. All of this sits between
                /// RozpocznijTransakcje and ZatwierdzTransakcje, and any exception leads to
                /// AnulujTransakcje and a rethrow.
                /// </summary>
                private void Zapisz()
                {
                        mDanePodstawowe.mDB.RozpocznijTransakcje();
                        try
                        {
                                cTypDok clTypDok = new cTypDok(Typ);
                                cFinanse Rek = new cFinanse();
                                Rek.id = m_IdDokument;
                                // Uses the loaded or reassigned sequence number, not the txtNr
                                // box, which is disabled for existing documents.
                                Rek.nr = Convert.ToInt32(mNumeracja);
                                Rek.nazwa = txtNrDok.Text;
                                Rek.idK = idKontrahent;
                                Rek.kodK = txtKod.Text;

                                Rek.kodPoczt = mKodPoczt;
                                Rek.miasto = mMiejscowosc;
                                Rek.kraj = mKraj;
                                Rek.krajId = mKraj_id;
                                Rek.nip = txtNip.Text;
                                Rek.pesel = mPesel;
                                Rek.nrDowodu = mNrDowodu;
                                Rek.regon = mRegon;
                                Rek.ulica = mUlica;
                                Rek.nrDomu = mNrDomu;
                                Rek.nrLokalu = mNrLokalu;
                                Rek.nipPrefixUE = mNIp2;
                                Rek.krs = mKrs;
                                Rek.nazwaK = txtNazwa.Text;

                                // Keeps the place of issue read when the document was loaded.
                                Rek.miejsce = mFirmaMiejscowosc;
                                Rek.kwota = Convert.ToDecimal(txtKwota.Text);
                                Rek.rozliczono = Convert.ToDecimal(txtRozliczone.Text);
                                Rek.doRozliczenia = Convert.ToDecimal(txtDoRoliczenia.Text);
                                Rek.rozlicz = cbRozliczona.Checked;
                                Rek.notatka = mNotatka;
                                Rek.opis = txtOpis.Text;
                                Rek.data = Convert.ToDateTime(txtDataSp.Text);
                                Rek.typ = Typ;
                                Rek.subTyp = clTypDok.rejestr;
                                Rek.wystawil = cbWystawiajacy.Text;

                                // Same negation for rejestr 1 as in ZapiszNowy, so an edited
                                // document keeps its stored sign.
                                if (clTypDok.rejestr == 1)
                                {
                                        Rek.kwota = 0m - Convert.ToDecimal(txtKwota.Text);
                                        Rek.rozliczono = 0m - Convert.ToDecimal(txtRozliczone.Text);
                                        Rek.doRozliczenia = 0m - Convert.ToDecimal(txtDoRoliczenia.Text);
                                }

                                Rek.Zapisz(m_IdDokument);

                                // Positions are rebuilt from scratch, so a saved position that is
                                // unchecked or set to 0 disappears from the document.
                                cFinansePoz.Usun(m_IdDokument);

                                decimal Reszta;
                                Reszta = 0m;

                                int i = 0;
                                for (i = 0; i <= tTabela.Rows.Count - 1; i++)
                                {
                                        if (Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value) > 0 & Convert.ToBoolean(Tabelka.Rows[i].Cells["id2"].Value))
                                        {
                                                Reszta = 0;
                                                // A new position object per row; each gets this
                                                // document's id as parent.
                                                cFinansePoz Pozycjaf = new cFinansePoz();
                                                Pozycjaf.poz_f_id = m_IdDokument;

                                                Pozycjaf.dok_id = Convert.ToInt32(Tabelka.Rows[i].Cells["dok_id"].Value);
                                                Pozycjaf.koszt_id = Convert.ToInt32(Tabelka.Rows[i].Cells["koszt_id"].Value);
                                                Pozycjaf.nazwa = Tabelka.Rows[i].Cells["nazwa"].Value.ToString();
                                                Pozycjaf.termin = Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_termin"].Value);
                                                Pozycjaf.data = Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_data"].Value);
                                                if (clTypDok.rejestr == 1)
                                                {
                                                        Pozycjaf.kwota = -Convert.ToDecimal(Tabelka.Rows[i].Cells["poz_kwota"].Value);
                                                        Pozycjaf.rozliczono = -Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value);
                                                }
                                                else
                                                {
                                                        Pozycjaf.kwota = Convert.ToDecimal(Tabelka.Rows[i].Cells["poz_kwota"].Value);
                                                        Pozycjaf.rozliczono = Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value);
                                                }

                                                // Interest follows the same rule as in ZapiszNowy:
                                                // only when the payment date is later than the due
                                                // date.
                                                if (Convert.ToInt32((Convert.ToDateTime(txtDataSp.Text) - Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_termin"].Value)).TotalDays) > 0)
                                                {
                                                        Reszta = cOdsetkiUstawowe.ObliczOdsetki(Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value), Convert.ToDateTime(txtDataSp.Text), Convert.ToDateTime(Tabelka.Rows[i].Cells["poz_termin"].Value));
                                                }

                                                Pozycjaf.suma_odsetek = Reszta;
                                                Pozycjaf.Dodaj();
                                        }

                                }

                                mDanePodstawowe.mDB.ZatwierdzTransakcje();
                        }
                        catch (Exception E)
                        {
                                mDanePodstawowe.mDB.AnulujTransakcje();
                                throw new Exception("Nie można zapisać. " + E.Message);
                        }
                }

                /// <summary>
                /// While creating a document, each released key other than Backspace runs a prefix
                /// lookup by NIP and rebuilds the open-documents list for whatever counterparty it
                /// found. Skipping Backspace lets the user delete the auto-completed tail without
                /// it being completed again.
                /// </summary>
                private void txtNip_KeyUp(object sender, KeyEventArgs e)
                {

                        if ((e.KeyCode != Keys.Back & m_IdDokument == 0))
                        {
                                ZnajdzKontrahenta(Convert.ToInt32(KwestiaKontrahenta.Nip));
                                tTabela.Clear();
                                Platnosci();
                                Przelicz(0);
                        }
                }

                /// <summary>
                /// Same autocomplete flow as the NIP box, matching by name.
                /// </summary>
                private void txtNazwa_KeyUp(object sender, KeyEventArgs e)
                {

                        if ((e.KeyCode != Keys.Back & m_IdDokument == 0))
                        {
                                ZnajdzKontrahenta(Convert.ToInt32(KwestiaKontrahenta.Nazwa));
                                tTabela.Clear();
                                Platnosci();
                                Przelicz(0);
                        }
                }

                /// <summary>
                /// Same autocomplete flow, matching by the counterparty code.
                /// </summary>
                private void txtKod_KeyUp(object sender, KeyEventArgs e)
                {

                        if ((e.KeyCode != Keys.Back & m_IdDokument == 0))
                        {
                                ZnajdzKontrahenta(Convert.ToInt32(KwestiaKontrahenta.Kod));
                                tTabela.Clear();
                                Platnosci();
                                Przelicz(0);
                        }

                }

                /// <summary>
                /// Autocompletes a counterparty from the box named by PoCzym. It queries
                /// counterparties whose field starts with the typed text, in field order, and looks
                /// at the first one. On a case-insensitive prefix match it fills name, NIP and
                /// code, sets idKontrahent and selects the completed tail. Otherwise it clears the
                /// three boxes, sets the id to 0 and restores the typed text.
                /// </summary>
                private void ZnajdzKontrahenta(int PoCzym)
                {
                        string sql = null;
                        IZestawRekordowService zestaw;
                        string szukana = null;
                        string Pierwszo = null;
                        TextBoxPlaceholder objControl = null;

                        switch (PoCzym)
                        {
                                // The enum values are compared as ints through guarded patterns;
                                // the matched case picks the SQL, keeps the typed text and
                                // remembers which box is searched.
                                case var @case when @case == Convert.ToInt32(KwestiaKontrahenta.Kod):
                                        {
                                                // The typed text goes through
                                                // cFunkcje.KonwersjaDoSql before being put in the
                                                // quoted pattern; '*' is the LIKE wildcard this
                                                // query uses.
                                                sql = "select id,indeks,nazwa,nip from klienci  WHERE indeks like '" +
                                                      cFunkcje.KonwersjaDoSql(txtKod.Text) + "*' order by indeks;";
                                                Pierwszo = txtKod.Text;
                                                objControl = txtKod;
                                                break;
                                        }
                                case var case1 when case1 == Convert.ToInt32(KwestiaKontrahenta.Nazwa):
                                        {
                                                sql = "select id,indeks,nazwa,nip from klienci where nazwa like '" +
                                                      cFunkcje.KonwersjaDoSql(txtNazwa.Text) + "*' order by nazwa; ";
                                                Pierwszo = txtNazwa.Text;
                                                objControl = txtNazwa;
                                                break;
                                        }
                                case var case2 when case2 == Convert.ToInt32(KwestiaKontrahenta.Nip):
                                        {
                                                sql = "select id,indeks,nazwa,nip from klienci where nip like'" +
                                                      cFunkcje.KonwersjaDoSql(txtNip.Text) + "*' order by nip; ";
                                                Pierwszo = txtNip.Text;
                                                objControl = txtNip;
                                                break;
                                        }

                        }
                        zestaw = new ZestawRekordowService(sql);
                        zestaw.pierwszyRekord();

                        // Length of what the user typed, taken before the box is overwritten with
                        // the match.
                        int Dlugosc = objControl.Text.Length;
                        if (!zestaw.czyKoniec())
                        {
                                switch (PoCzym)
                                {
                                        case var case3 when case3 == Convert.ToInt32(KwestiaKontrahenta.Kod):
                                                {
                                                        szukana = zestaw.wartoscTekstowa("indeks");
                                                        break;
                                                }
                                        case var case4 when case4 == Convert.ToInt32(KwestiaKontrahenta.Nazwa):
                                                {
                                                        szukana = zestaw.wartoscTekstowa("nazwa");
                                                        break;
                                                }
                                        case var case5 when case5 == Convert.ToInt32(KwestiaKontrahenta.Nip):
                                                {
                                                        szukana = zestaw.wartoscTekstowa("nip");
                                                        break;
                                                }

                                }
                                // Case-insensitive prefix test on the first record. For example
                                // typed "ab" with a first match "abcd" passes, and the box becomes
                                // "abcd" with "cd" selected so the next key replaces it.
                                if (szukana.Substring(0, Dlugosc).ToLower() == objControl.Text.ToLower())

                                {
                                        txtNazwa.Text = zestaw.wartoscTekstowa("nazwa");
                                        txtNip.Text = zestaw.wartoscTekstowa("nip");
                                        txtKod.Text = zestaw.wartoscTekstowa("indeks");
                                        idKontrahent = zestaw.wartoscCalkowita("id");
                                        objControl.SelectionStart = Dlugosc;
                                        // Selection runs from the end of the typed part to the end
                                        // of the completed text: start 2, length 4 − 2 = 2 in the
                                        // example above.
                                        dCalosc = objControl.Text.Length;
                                        objControl.SelectionLength = dCalosc - Dlugosc;
                                }
                                else
                                {
                                        txtNazwa.Text = "";
                                        txtKod.Text = "";
                                        txtNip.Text = "";
                                        idKontrahent = 0;
                                        // Puts back what was typed, since clearing the three boxes
                                        // may have cleared this one too, and keeps the caret at
                                        // its end.
                                        objControl.Text = Pierwszo;
                                        objControl.SelectionStart = Dlugosc;
                                }
                        }
                        else
                        {
                                // No counterparty starts with the text: everything, including the
                                // description, is cleared and the typed text restored.
                                txtNazwa.Text = "";
                                txtKod.Text = "";
                                txtNip.Text = "";
                                txtOpis.Text = "";
                                objControl.Text = Pierwszo;
                                idKontrahent = 0;
                                objControl.SelectionStart = Dlugosc;
                        }
                }

                /// <summary>
                /// Enter in the issuer combo moves focus to the save button.
                /// </summary>
                private void cbWystawiajacy_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if (e.KeyChar == '\r')
                        {
                                e.Handled = true;
                                btZapisz.Focus();
                        }

                }

                /// <summary>
                /// Enter in the amount moves on to the description.
                /// </summary>
                private void txtKwota_KeyPress(object sender, KeyPressEventArgs e)
                {
                        if (e.KeyChar == '\r')
                        {
                                e.Handled = true;
                                txtOpis.Focus();
                        }

                }

                /// <summary>
                /// Recomputes with typ 3, which leaves the box as the user set it: checked shows
                /// the whole amount settled, unchecked shows the grid sum.
                /// </summary>
                private void cbRozliczona_CheckedChanged(object sender, EventArgs e)
                {
                        Przelicz(3);

                }

                /// <summary>
                /// Each key in the amount box unchecks the settled flag, then recomputes with typ
                /// 0, which checks it again only when the grid sum equals the new amount.
                /// </summary>
                private void txtKwota_KeyUp(object sender, KeyEventArgs e)
                {

                        cbRozliczona.Checked = false;

                        Przelicz(0);

                }

                /// <summary>
                /// Caps a typed settlement so it exceeds neither the row's open amount nor what is
                /// left of the document amount after the other rows. For example, amount 500 with
                /// 300 in other rows leaves 200: a row open for 150 caps 180 to 150, while a row
                /// open for 250 keeps 180 and caps 260 to 200. When nothing is left, the value
                /// becomes 0.
                /// </summary>
                private void Tabelka_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
                {

                        if (Tabelka.Columns[e.ColumnIndex].Name == "rozliczono")
                        {
                                if (e != null && e.Value != null)
                                {
                                        int i;
                                        decimal R;
                                        R = 0m;
                                        // Sums every row except the one being edited; unreadable
                                        // cells are skipped by the catch.
                                        for (i = 0; i <= Tabelka.RowCount - 1; i++)
                                        {
                                                try
                                                {
                                                        if (i != e.RowIndex)
                                                        {
                                                                R = R + Convert.ToDecimal(Tabelka.Rows[i].Cells["rozliczono"].Value);
                                                        }
                                                }
                                                catch
                                                {
                                                }
                                        }

                                        try
                                        {
                                        decimal value = Convert.ToDecimal(e.Value.ToString());
                                        // Throws on an amount box that does not parse; the catch
                                        // then hands parsing back to the grid.
                                        decimal DoRoz = Convert.ToDecimal(txtKwota.Text) - R;
                                        decimal irow = Convert.ToDecimal(Tabelka.Rows[e.RowIndex].Cells["poz_kwota"].Value);
                                        if (DoRoz > 0)
                                        {
                                                if (DoRoz > irow)
                                                {
                                                        if (value <= irow)
                                                                e.Value = value;
                                                        else
                                                                e.Value = irow;
                                                }
                                                else if (value <= DoRoz)
                                                                e.Value = value;
                                                else
                                                        e.Value = DoRoz;
                                        }
                                        else
                                        {
                                                e.Value = 0.00;
                                        }
                                        // Tells the grid to use the capped value as it is instead
                                        // of parsing the typed text itself.
                                        e.ParsingApplied = true;
                                        }

                                        catch
                                        {
                                        e.ParsingApplied = false;
                                        }

                                }

                                // This recomputation sees the cell's old value, because the parsed
                                // one is stored only after this event; CellEndEdit recomputes
                                // again afterwards.
                                Przelicz(0);
                        }

                }

                /// <summary>
                /// Attaches the key filter to editors of right-aligned columns, which in the
                /// designer are the two amount columns, and detaches it from other editors.
                /// </summary>
                private void Tabelka_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
                {
                        try
                        {
                                if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                                {
                                        e.Control.KeyPress += new KeyPressEventHandler(CheckCell);
                                }
                                else
                                {
                                        e.Control.KeyPress -= new KeyPressEventHandler(CheckCell);
                                }
                        }
                        catch
                        {
                        }
                }

                /// <summary>
                /// Key filter for the settlement editor. It lets through digits, the configured
                /// decimal separator, '.', backspace and the clipboard/select-all control codes. A
                /// second configured separator is blocked, and any accepted key marks the row as
                /// checked. Keys typed into other columns' editors pass unchanged.
                /// </summary>
                private void CheckCell(object sender, KeyPressEventArgs e)
                {

                        mDanePodstawowe.Asc(e.KeyChar);
                        if (Tabelka.Columns[Tabelka.CurrentCell.ColumnIndex].Name == "rozliczono")
                        {
                                if ((e.KeyChar >= '0' & e.KeyChar <= '9') | (e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek)) | (e.KeyChar == '.') | (e.KeyChar == (char)(8)) | (e.KeyChar == (char)(22)) | (e.KeyChar == (char)(1)) | (e.KeyChar == (char)(24)))
                                {
                                        // Only the configured separator is counted, so a '.' can
                                        // still be typed next to it.
                                        if (Tabelka.SelectedCells[0].EditedFormattedValue.ToString().IndexOf(mDanePodstawowe.Przecinek) > -1 & e.KeyChar == Convert.ToChar(mDanePodstawowe.Przecinek))
                                        {
                                                e.Handled = true;
                                        }

                                        // Typing an amount selects the row, so the save paths
                                        // include it once its value is above 0.
                                        Tabelka.Rows[Tabelka.CurrentCell.RowIndex].Cells["id2"].Value = true;
                                }
                                else
                                {
                                        e.Handled = true;
                                }

                        }
                }

                private void Tabelka_CellContentClick(object sender, DataGridViewCellEventArgs e)
                {
                }

                /// <summary>
                /// Recomputes after the edited settlement value has been stored in the cell.
                /// </summary>
                private void Tabelka_CellEndEdit(object sender, DataGridViewCellEventArgs e)
                {
                        if (Tabelka.Columns[e.ColumnIndex].Name == "rozliczono")
                        {
                                Przelicz(0);
                        }

                }

                /// <summary>
                /// Handles clicks on the checkbox column (index 1), which is read-only, so the grid
                /// does not toggle it itself. Checking fills the row with the smaller of the
                /// remaining total and the row's open amount: remaining 120 on a row of 200 gives
                /// 120, remaining 300 gives 200, and nothing remaining gives 0. Unchecking zeroes
                /// the row and clears the settled flag.
                /// </summary>
                private void Tabelka_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
                {

                        if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                        {

                                if (!Convert.ToBoolean(Tabelka[1, e.RowIndex].Value))
                                {
                                        decimal Reszta = Convert.ToDecimal(txtDoRoliczenia.Text);
                                        decimal irow = Convert.ToDecimal(Tabelka.Rows[e.RowIndex].Cells["poz_kwota"].Value);
                                        if (Reszta > 0)
                                        {
                                                if (Reszta > irow)
                                                        Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = irow;
                                                else
                                                        Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = Reszta;
                                        }
                                        else
                                        {
                                                Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = 0.00;
                                        }

                                        // Przelicz reads only the amounts, so setting the checkbox
                                        // after it does not change the totals.
                                        Przelicz(2);
                                        Tabelka[1, e.RowIndex].Value = true;
                                }
                                else
                                {
                                        Tabelka.Rows[e.RowIndex].Cells["rozliczono"].Value = 0.00;
                                        Przelicz(1);
                                        Tabelka[1, e.RowIndex].Value = false;
                                }

                        }

                }

                /// <summary>
                /// Saves the window placement under the same key that Load restores it from.
                /// </summary>
                private void fDokumentFinansowy_FormClosed(object sender, FormClosedEventArgs e)
                {
                        ObslugaFormy of = new ObslugaFormy(this, nazwaFormy);
                        of.ZapiszPozycji();
                }




                /// <summary>
                /// Rebuilds the document number from the typed number and the date, then warns and
                /// moves to the next free number if a document with that number already exists.
                /// </summary>
                private void txtNr_Leave(object sender, EventArgs e)
                {
                        int numerZPolaTeksowego = NumerZPolaTeksowego();
                        NowyNumerDokumemtu(Convert.ToDateTime(txtDataSp.Text), numerZPolaTeksowego);
                        SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego();

                }

                /// <summary>
                /// Gets the number for the type and date from KolejnyNumerDokumentu, passing nowyNr
                /// through; Odpal and date changes pass 0. Both the full number text and the
                /// numeric part are shown.
                /// </summary>
                private void NowyNumerDokumemtu(DateTime dataWystawienia, int nowyNr = 0)
                {
                        KolejnyNumerDokumentu kolejnyNumerDokumentu = new KolejnyNumerDokumentu(Typ, dataWystawienia);
                        kolejnyNumerDokumentu.NowyNumerDokumentu(nowyNr);

                        txtNrDok.Text = kolejnyNumerDokumentu.NumerDokumentu;
                        txtNr.Text = kolejnyNumerDokumentu.NumerBierzacy;
                }

                /// <summary>
                /// Looks up the full number; a nonzero id means it is taken, so the user is warned
                /// and the next number is assigned.
                /// </summary>
                private void SprawdzenieCzyNumerDokumentuIstniejeInadanieKolejnego()
                {
                        int numerZPolaTeksowego = NumerZPolaTeksowego();
                        cFinanse finanse = new cFinanse();
                        if (finanse.CzyJestIdPoNumerze(txtNrDok.Text) != 0)
                        {
                                cFunkcje.OknoWiadomosciOstrzezenie("Dokument o numerze " + txtNrDok.Text + " już istnieje. Podaj inny numer.");
                                KolejnyNumerDokumentu(numerZPolaTeksowego);
                        }
                }

                /// <summary>
                /// Assigns the next number after numerDokumentu for the type and date, and stores
                /// it in mNumeracja as well as in both boxes.
                /// </summary>
                private void KolejnyNumerDokumentu(int numerDokumentu)
                {
                        ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerFinanse kolejnyNumerFinanse = new ZaldeVel.Sprzedaz.Numeracja.KolejnyNumerFinanse(Typ, Convert.ToDateTime(txtDataSp.Text));
                        kolejnyNumerFinanse.KolejnyNumer(numerDokumentu);

                        txtNrDok.Text = kolejnyNumerFinanse.NumerDokumentu;
                        txtNr.Text = kolejnyNumerFinanse.NumerBierzacy;
                        mNumeracja = kolejnyNumerFinanse.NumerBierzacy;
                }

                /// <summary>
                /// Returns the number typed in txtNr, or 0 when the text is empty or not an
                /// integer.
                /// </summary>
                private int NumerZPolaTeksowego()
                {
                        int numerZPolaTeksowego = 0;
                        try
                        {
                                numerZPolaTeksowego = Convert.ToInt32(txtNr.Text);
                        }
                        catch
                        {
                        }
                        return numerZPolaTeksowego;
                }

                /// <summary>
                /// For new documents, leaving the date renumbers from the date with 0 as the
                /// requested number, so a hand-typed number is replaced. An unparsable date falls
                /// back to today.
                /// </summary>
                private void txtDataSp_Leave(object sender, EventArgs e)
                {
                        if (m_IdDokument == 0)
                        {
                                DateTime dataW;
                                dataW = default;
                                try
                                {
                                        dataW = Convert.ToDateTime(txtDataSp.Text);
                                }
                                catch
                                {
                                        txtDataSp.Text = DateTime.Now.Date.ToShortDateString();
                                        dataW = Convert.ToDateTime(txtDataSp.Text);
                                }
                                NowyNumerDokumemtu(dataW, 0);

                        }
                }

                /// <summary>
                /// Edits the note in a WPF dialog owned by the MDI window. The result replaces
                /// mNotatka only when the dialog reports it was saved, and it reaches the database
                /// only with the next document save.
                /// </summary>
                private void btNotatka_Click(object sender, EventArgs e)
                {
                        fNotatkaWPF Opcja = new fNotatkaWPF
                        {
                                Notatka = mNotatka,
                                Tytul = txtNrDok.Text
                        };

                        System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(Opcja)
                        {
                                Owner = mDanePodstawowe._MDI.Handle
                        };

                        // Lets the WPF window receive keyboard input while hosted by the Windows
                        // Forms application.
                        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(Opcja);

                        if (mNotatka != "")
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                        }
                        else
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka");
                        }

                        Opcja.ShowDialog();

                        // A cancelled dialog leaves the note and icon unchanged.
                        if (Opcja.Zapisane)
                        {
                                mNotatka = Opcja.Notatka;
                                if (mNotatka != "")
                                {
                                        btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                                }
                                else
                                {
                                        btNotatka.Image = cFunkcje.Icona("icon_notatka");
                                }
                        }

                }

                /// <summary>
                /// Shows the pressed variant of the current icon while the mouse button is down;
                /// MouseUp restores the normal one.
                /// </summary>
                private void btNotatka_MouseDown(object sender, MouseEventArgs e)
                {
                        if (mNotatka != "")
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit2");
                        }
                        else
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka2");
                        }

                }

                private void btNotatka_MouseUp(object sender, MouseEventArgs e)
                {
                        if (mNotatka != "")
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka_edit");
                        }
                        else
                        {
                                btNotatka.Image = cFunkcje.Icona("icon_notatka");
                        }
                }

                /// <summary>
                /// Leaving the amount enables the grid only for a nonzero amount; the text must
                /// parse, as Convert.ToDecimal throws otherwise.
                /// </summary>
                private void txtKwota_Leave(object sender, EventArgs e)
                {
                        if (Convert.ToDecimal(txtKwota.Text) != 0)
                        {
                                Tabelka.Enabled = true;
                        }
                        else
                        {
                                Tabelka.Enabled = false;
                        }
                }

                /// <summary>
                /// Re-applies the same rule on any cell click, so clearing the amount to 0 disables
                /// the grid on the next click.
                /// </summary>
                private void Tabelka_CellClick(object sender, DataGridViewCellEventArgs e)
                {
                        if (Convert.ToDecimal(txtKwota.Text) != 0)
                        {
                                Tabelka.Enabled = true;
                        }
                        else
                        {
                                Tabelka.Enabled = false;
                        }

                }

        }
}
