/*
 * Lets the user view and change print settings. On load it copies current values from
 * mDanePodstawowe and mParametry into check boxes, radio pairs, a combo box and numeric text
 * boxes. On save it validates the nine column widths and the font size, writes each value back to
 * mDanePodstawowe, persists it through mParametry.Zapisz and finally calls mParametry.Odswiez.
 * Some options can be edited only when mDanePodstawowe.PRO equals 1. A reset button refills the
 * width boxes with defaults but stores nothing until save is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje;

/// <summary>
/// Borderless form. The constructor builds all controls and event wiring before the Load handler
/// fills them with values.
/// </summary>
internal class fUstawieniaWydrukow : Form
{
  /// <summary>
  /// Dispose releases this container only when it is non-null.
  /// </summary>
  private IContainer components;
  private Button btZapisz;
  private Label label1;
  internal Label label41;
  internal Label label40;
  private Button button2;
  internal Label Label13;
  internal Label Label14;
  internal Label Label15;
  internal Label Label11;
  internal Label Label10;
  internal Label Label9;
  internal Label Label8;
  internal Label Label7;
  /// <summary>
  /// The nine boxes txtNip through txtLp hold printed column widths in millimetres, as the caption
  /// says, and txtRozmiarCzcionki holds the invoice font size in points.
  /// </summary>
  internal TextBoxWartoscBezMinus txtNip;
  internal TextBoxWartoscBezMinus txtData;
  internal TextBoxWartoscBezMinus txtJm;
  internal TextBoxWartoscBezMinus txtVat;
  internal TextBoxWartoscBezMinus txtWartosc;
  internal TextBoxWartoscBezMinus txtIloscs;
  internal TextBoxWartoscBezMinus txtRabat;
  internal TextBoxWartoscBezMinus txtPkwiu;
  internal TextBoxWartoscBezMinus txtLp;
  internal TextBoxWartoscBezMinus txtRozmiarCzcionki;
  /// <summary>
  /// Number of printed copies, a plain one-character box. It is not txtIloscs, which is the width
  /// of the quantity column.
  /// </summary>
  internal TextBox txtIlosc;
  internal Label Label4;
  internal Label Label30;
  internal CheckBox cbDataDostawy;
  internal CheckBox cbBezOryginal;
  internal Label Label28;
  internal CheckBox cbOdbiorca;
  internal Label Label18;
  internal CheckBox cbZaplacono;
  internal Label Label17;
  internal CheckBox cbSzary;
  internal Label Label16;
  internal CheckBox cbVatBezPodpisu;
  internal Label Label12;
  internal CheckBox chbQrcode;
  internal Label label45;
  internal CheckBox cbWlaczWtymPLN;
  internal Label label39;
  internal Label Label37;
  /// <summary>
  /// Only the selected index is stored, not the item text: 0, 1 and 2 stand for "0,01", "0,1" and
  /// "1,0".
  /// </summary>
  internal ComboBox cbZaokraglanie_rabatu;
  private Panel panel1;
  /// <summary>
  /// Each radio pair maps to one boolean setting: the second button checked means true, the first
  /// means false.
  /// </summary>
  private RadioButton rbPodatnikWydruk1;
  private RadioButton rbPodatnikWydruk2;
  internal Label label2;
  private Panel panel2;
  private RadioButton rbPlatnikWydruku1;
  private RadioButton rbPlatnikWydruku2;
  internal Label label3;
  internal CheckBox cbPozycjeKorygowane;
  internal Label label5;
  internal Label label6;
  private Panel panel3;
  private RadioButton rbPlatnikOrbiorcaWydruku1;
  private RadioButton rbPlatnikOdbiorcaWydruku2;
  internal Label label19;
  internal CheckBox cbPodgladD;
  internal Label label20;
  internal CheckBox cbGtuNaWydruku;
  internal Label label21;
  internal CheckBox cbPrzedRabatem;
  internal Label Label26;
  internal CheckBox cbWydrukParagonuImiennego;
  internal Label label22;

  public fUstawieniaWydrukow() => this.InitializeComponent();

  /// <summary>
  /// Wired to label1.Click in InitializeComponent; its body is empty.
  /// </summary>
  private void label1_Click(object sender, EventArgs e)
  {
  }

  /// <summary>
  /// Returns true only if each of the nine width boxes parses as a float under the current culture,
  /// and stops at the first failure. For example, "8,5" passes where the comma is the decimal
  /// separator, while an empty box or "abc" makes the whole check false. The caller checks the font
  /// size box separately.
  /// </summary>
  private bool SzerokosciPoprawne()
  {
    foreach (string tekst in new string[] { this.txtLp.Text, this.txtWartosc.Text, this.txtPkwiu.Text, this.txtVat.Text, this.txtRabat.Text, this.txtJm.Text, this.txtIloscs.Text, this.txtData.Text, this.txtNip.Text })
    {
      if (!float.TryParse(tekst, out float _))
        return false;
    }
    return true;
  }

  /// <summary>
  /// Validation runs first, so nothing is written when a width or the font size is bad. After that
  /// each setting is assigned to mDanePodstawowe and most are also saved under a key with
  /// mParametry.Zapisz.
  /// </summary>
  private void btZapisz_Click(object sender, EventArgs e)
  {
    if (!this.SzerokosciPoprawne())
    {
      cFunkcje.OknoWiadomosciInformacyjne("Podaj poprawne szerokości wszystkich pól");
      return;
    }
    // Accepts whole numbers only: "10" passes and "10,5" fails, so the Convert.ToInt32 further
    // down never gets unparsable text.
    if (!int.TryParse(this.txtRozmiarCzcionki.Text, out int _))
    {
      cFunkcje.OknoWiadomosciInformacyjne("Podaj poprawny rozmiar czcionki");
      return;
    }
    // The save button stays disabled while the writes run and is enabled again just before the
    // confirmation message.
    this.btZapisz.Enabled = false;
    mDanePodstawowe.PodgladD = this.cbPodgladD.Checked;
    // An empty copies box becomes "0", both on screen and in the stored "kopii" value. Any other
    // text is stored exactly as typed.
    if (string.IsNullOrEmpty(this.txtIlosc.Text))
      this.txtIlosc.Text = "0";
    mDanePodstawowe.mParametry.Zapisz("kopii", (object) this.txtIlosc.Text);
    mDanePodstawowe.BezOryginal = this.cbBezOryginal.Checked;
    mDanePodstawowe.DataDostawy = this.cbDataDostawy.Checked;
    mDanePodstawowe.GtuNaWydruku = this.cbGtuNaWydruku.Checked;
    mDanePodstawowe.VatBezPodpisu = this.cbVatBezPodpisu.Checked;
    mDanePodstawowe.mParametry.Zapisz("VatBezPodpisu", (object) this.cbVatBezPodpisu.Checked);
    mDanePodstawowe.Szary = this.cbSzary.Checked;
    mDanePodstawowe.Zaplacono = this.cbZaplacono.Checked;
    mDanePodstawowe.Odbiorca = this.cbOdbiorca.Checked;
    mDanePodstawowe.WlaczWTymPLN = this.cbWlaczWtymPLN.Checked;
    mDanePodstawowe.WydrukParagonuImiennego = this.cbWydrukParagonuImiennego.Checked;
    // Convert.ToSingle parses with the current culture, so the decimal separator must match the
    // one ToString produced on load. Text that does not parse was refused above.
    mDanePodstawowe.szLp = Convert.ToSingle(this.txtLp.Text);
    mDanePodstawowe.szWartosc = Convert.ToSingle(this.txtWartosc.Text);
    mDanePodstawowe.szPkwiu = Convert.ToSingle(this.txtPkwiu.Text);
    mDanePodstawowe.szVat = Convert.ToSingle(this.txtVat.Text);
    mDanePodstawowe.szRabat = Convert.ToSingle(this.txtRabat.Text);
    mDanePodstawowe.szJm = Convert.ToSingle(this.txtJm.Text);
    mDanePodstawowe.szIlosc = Convert.ToSingle(this.txtIloscs.Text);
    mDanePodstawowe.szData = Convert.ToSingle(this.txtData.Text);
    mDanePodstawowe.szNip = Convert.ToSingle(this.txtNip.Text);
    mDanePodstawowe.KorygowanePozycje = this.cbPozycjeKorygowane.Checked;
    mDanePodstawowe.PrzedRabatem = this.cbPrzedRabatem.Checked;
    mDanePodstawowe.RozmiarCzcionki = Convert.ToInt32(this.txtRozmiarCzcionki.Text);
    mDanePodstawowe.mParametry.Zapisz("szLp", (object) mDanePodstawowe.szLp);
    mDanePodstawowe.mParametry.Zapisz("szWartosc", (object) mDanePodstawowe.szWartosc);
    mDanePodstawowe.mParametry.Zapisz("szPkwiu", (object) mDanePodstawowe.szPkwiu);
    mDanePodstawowe.mParametry.Zapisz("szVat", (object) mDanePodstawowe.szVat);
    mDanePodstawowe.mParametry.Zapisz("szRabat", (object) mDanePodstawowe.szRabat);
    mDanePodstawowe.mParametry.Zapisz("szJm", (object) mDanePodstawowe.szJm);
    mDanePodstawowe.mParametry.Zapisz("szIlosc", (object) mDanePodstawowe.szIlosc);
    mDanePodstawowe.mParametry.Zapisz("szData", (object) mDanePodstawowe.szData);
    mDanePodstawowe.mParametry.Zapisz("szNip", (object) mDanePodstawowe.szNip);
    mDanePodstawowe.mParametry.Zapisz("zaplacono", (object) mDanePodstawowe.Zaplacono);
    // The QR setting is saved straight from the check box, and mDanePodstawowe.QRCode is assigned
    // a few lines later.
    mDanePodstawowe.mParametry.Zapisz("qrcode", (object) this.chbQrcode.Checked);
    mDanePodstawowe.mParametry.Zapisz("szary", (object) mDanePodstawowe.Szary);
    mDanePodstawowe.mParametry.Zapisz("odbiorca", (object) mDanePodstawowe.Odbiorca);
    mDanePodstawowe.mParametry.Zapisz("BezOryginal", (object) mDanePodstawowe.BezOryginal);
    mDanePodstawowe.mParametry.Zapisz("DataDostawy", (object) mDanePodstawowe.DataDostawy);
    mDanePodstawowe.mParametry.Zapisz("GtuNaWydruku", (object) mDanePodstawowe.GtuNaWydruku);
    mDanePodstawowe.mParametry.Zapisz("WlaczWTymPLN", (object) mDanePodstawowe.WlaczWTymPLN);
    mDanePodstawowe.mParametry.Zapisz("WydrukParagonuImiennego", (object) mDanePodstawowe.WydrukParagonuImiennego);
    mDanePodstawowe.mParametry.Zapisz("RozmiarCzcionki", (object) mDanePodstawowe.RozmiarCzcionki);
    mDanePodstawowe.mParametry.Zapisz("PodgladD", (object) mDanePodstawowe.PodgladD);
    mDanePodstawowe.mParametry.Zapisz("KorygowanePozycje", (object) mDanePodstawowe.KorygowanePozycje);
    mDanePodstawowe.mParametry.Zapisz("przedrabatem", (object) mDanePodstawowe.PrzedRabatem);
    mDanePodstawowe.QRCode = this.chbQrcode.Checked;
    // Without PRO, Load forces the index to 0, so saving from that state stores 0 and replaces any
    // other stored rounding.
    mDanePodstawowe.mParametry.Zapisz("Zaokraglenie_rabatu", (object) this.cbZaokraglanie_rabatu.SelectedIndex);
    mDanePodstawowe.Zaokraglenie_rabatu = this.cbZaokraglanie_rabatu.SelectedIndex;
    // Only the second button of each pair is read. Load checks one button of every pair and both
    // share a panel, so the second one's state fully decides the value.
    mDanePodstawowe.PlatnikWydruku = this.rbPlatnikWydruku2.Checked;
    mDanePodstawowe.mParametry.Zapisz("PlatnikWydruku", (object) mDanePodstawowe.PlatnikWydruku);
    mDanePodstawowe.PlatnikOdbiorcaWydruku = this.rbPlatnikOdbiorcaWydruku2.Checked;
    mDanePodstawowe.mParametry.Zapisz("PlatnikOdbiorcaWydruku", (object) mDanePodstawowe.PlatnikOdbiorcaWydruku);
    mDanePodstawowe.PodatnikWydruk = this.rbPodatnikWydruk2.Checked;
    mDanePodstawowe.mParametry.Zapisz("PodatnikWydruk", (object) mDanePodstawowe.PodatnikWydruk);
    this.btZapisz.Enabled = true;
    cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
    // Called last, after every value has been assigned and saved.
    mDanePodstawowe.mParametry.Odswiez();
  }

  /// <summary>
  /// Most values come from mDanePodstawowe fields. Copies, VatBezPodpisu, szary, zaplacono and
  /// przedrabatem are instead read from mParametry by the same keys the save handler writes.
  /// </summary>
  private void fUstawieniaDokumentow_Load(object sender, EventArgs e)
  {
    this.cbPodgladD.Checked = mDanePodstawowe.PodgladD;
    this.txtIlosc.Text = mDanePodstawowe.mParametry.CzyJest("kopii");
    this.cbBezOryginal.Checked = mDanePodstawowe.BezOryginal;
    this.cbDataDostawy.Checked = mDanePodstawowe.DataDostawy;
    this.cbGtuNaWydruku.Checked = mDanePodstawowe.GtuNaWydruku;
    this.cbVatBezPodpisu.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("VatBezPodpisu");
    this.cbSzary.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("szary");
    this.cbZaplacono.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("zaplacono");
    this.cbOdbiorca.Checked = mDanePodstawowe.Odbiorca;
    this.chbQrcode.Checked = mDanePodstawowe.QRCode;
    this.cbPozycjeKorygowane.Checked = mDanePodstawowe.KorygowanePozycje;
    this.txtRozmiarCzcionki.Text = mDanePodstawowe.RozmiarCzcionki.ToString();
    this.cbPrzedRabatem.Checked = mDanePodstawowe.mParametry.CzyJestLogiczna("przedrabatem");
    this.cbWlaczWtymPLN.Checked = mDanePodstawowe.WlaczWTymPLN;
    this.cbWydrukParagonuImiennego.Checked = mDanePodstawowe.WydrukParagonuImiennego;
    // Seven controls are enabled only when PRO equals 1. Otherwise they are disabled but still
    // show the loaded values, which save then writes back unchanged. The designer leaves
    // cbOdbiorca enabled, so for that control this branch alone decides.
    if (mDanePodstawowe.PRO == 1)
    {
      this.cbWlaczWtymPLN.Enabled = true;
      this.chbQrcode.Enabled = true;
      this.cbPozycjeKorygowane.Enabled = true;
      this.txtRozmiarCzcionki.Enabled = true;
      this.cbOdbiorca.Enabled = true;
      this.cbGtuNaWydruku.Enabled = true;
      this.cbWydrukParagonuImiennego.Enabled = true;
    }
    else
    {
      this.cbWlaczWtymPLN.Enabled = false;
      this.chbQrcode.Enabled = false;
      this.cbPozycjeKorygowane.Enabled = false;
      this.txtRozmiarCzcionki.Enabled = false;
      this.cbOdbiorca.Enabled = false;
      this.cbGtuNaWydruku.Enabled = false;
      this.cbWydrukParagonuImiennego.Enabled = false;
    }
    if (mDanePodstawowe.PlatnikWydruku)
      this.rbPlatnikWydruku2.Checked = true;
    else
      this.rbPlatnikWydruku1.Checked = true;
    if (mDanePodstawowe.PlatnikOdbiorcaWydruku)
      this.rbPlatnikOdbiorcaWydruku2.Checked = true;
    else
      this.rbPlatnikOrbiorcaWydruku1.Checked = true;
    if (mDanePodstawowe.PodatnikWydruk)
      this.rbPodatnikWydruk2.Checked = true;
    else
      this.rbPodatnikWydruk1.Checked = true;
    // ToString uses the current culture, as the parse on save does. So 8.5 shows as "8,5" under a
    // comma culture and reads back as the same number.
    this.txtLp.Text = mDanePodstawowe.szLp.ToString();
    this.txtWartosc.Text = mDanePodstawowe.szWartosc.ToString();
    this.txtPkwiu.Text = mDanePodstawowe.szPkwiu.ToString();
    this.txtVat.Text = mDanePodstawowe.szVat.ToString();
    this.txtRabat.Text = mDanePodstawowe.szRabat.ToString();
    this.txtJm.Text = mDanePodstawowe.szJm.ToString();
    this.txtIloscs.Text = mDanePodstawowe.szIlosc.ToString();
    this.txtData.Text = mDanePodstawowe.szData.ToString();
    this.txtNip.Text = mDanePodstawowe.szNip.ToString();
    // The stored index must lie between -1 and 2, because ComboBox throws
    // ArgumentOutOfRangeException for any other value.
    this.cbZaokraglanie_rabatu.SelectedIndex = mDanePodstawowe.Zaokraglenie_rabatu;
    if (mDanePodstawowe.PRO == 1)
    {
      this.cbZaokraglanie_rabatu.Enabled = true;
    }
    else
    {
      // Without PRO the rounding always shows the first item, "0,01", whatever value was stored.
      this.cbZaokraglanie_rabatu.Enabled = false;
      this.cbZaokraglanie_rabatu.SelectedIndex = 0;
    }
  }

  /// <summary>
  /// Fills the nine boxes with default widths in millimetres: Lp 8, Pkwiu 27, Rabat 20, quantity
  /// 18, value 20, VAT 9, Jm 12, date 25, NIP 25. Nothing is saved until btZapisz is clicked.
  /// </summary>
  private void button2_Click(object sender, EventArgs e)
  {
    this.txtLp.Text = "8";
    this.txtPkwiu.Text = "27";
    this.txtRabat.Text = "20";
    this.txtIloscs.Text = "18";
    this.txtWartosc.Text = "20";
    this.txtVat.Text = "9";
    this.txtJm.Text = "12";
    this.txtData.Text = "25";
    this.txtNip.Text = "25";
  }

  /// <summary>
  /// The container is released only on an explicit dispose, and then the base class releases the
  /// form and its child controls.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Creates every control, suspends layout while it sets positions, sizes, tab order and texts,
  /// and wires the Click and Load handlers. It then adds the radio buttons to their three panels
  /// and the rest to the form, and resumes layout. Six of the PRO-only controls start disabled
  /// here.
  /// </summary>
  private void InitializeComponent()
  {
    this.btZapisz = new Button();
    this.label1 = new Label();
    this.label41 = new Label();
    this.label40 = new Label();
    this.button2 = new Button();
    this.Label13 = new Label();
    this.Label14 = new Label();
    this.Label15 = new Label();
    this.Label11 = new Label();
    this.Label10 = new Label();
    this.Label9 = new Label();
    this.Label8 = new Label();
    this.Label7 = new Label();
    this.txtIlosc = new TextBox();
    this.Label4 = new Label();
    this.Label30 = new Label();
    this.cbDataDostawy = new CheckBox();
    this.cbBezOryginal = new CheckBox();
    this.Label28 = new Label();
    this.cbOdbiorca = new CheckBox();
    this.Label18 = new Label();
    this.cbZaplacono = new CheckBox();
    this.Label17 = new Label();
    this.cbSzary = new CheckBox();
    this.Label16 = new Label();
    this.cbVatBezPodpisu = new CheckBox();
    this.Label12 = new Label();
    this.chbQrcode = new CheckBox();
    this.label45 = new Label();
    this.cbWlaczWtymPLN = new CheckBox();
    this.label39 = new Label();
    this.Label37 = new Label();
    this.cbZaokraglanie_rabatu = new ComboBox();
    this.panel1 = new Panel();
    this.rbPodatnikWydruk1 = new RadioButton();
    this.rbPodatnikWydruk2 = new RadioButton();
    this.label2 = new Label();
    this.panel2 = new Panel();
    this.rbPlatnikWydruku1 = new RadioButton();
    this.rbPlatnikWydruku2 = new RadioButton();
    this.label3 = new Label();
    this.cbPozycjeKorygowane = new CheckBox();
    this.label5 = new Label();
    this.label6 = new Label();
    this.panel3 = new Panel();
    this.rbPlatnikOrbiorcaWydruku1 = new RadioButton();
    this.rbPlatnikOdbiorcaWydruku2 = new RadioButton();
    this.label19 = new Label();
    this.cbPodgladD = new CheckBox();
    this.label20 = new Label();
    this.cbGtuNaWydruku = new CheckBox();
    this.label21 = new Label();
    this.cbPrzedRabatem = new CheckBox();
    this.Label26 = new Label();
    this.cbWydrukParagonuImiennego = new CheckBox();
    this.label22 = new Label();
    this.txtRozmiarCzcionki = new TextBoxWartoscBezMinus();
    this.txtNip = new TextBoxWartoscBezMinus();
    this.txtData = new TextBoxWartoscBezMinus();
    this.txtJm = new TextBoxWartoscBezMinus();
    this.txtVat = new TextBoxWartoscBezMinus();
    this.txtWartosc = new TextBoxWartoscBezMinus();
    this.txtIloscs = new TextBoxWartoscBezMinus();
    this.txtRabat = new TextBoxWartoscBezMinus();
    this.txtPkwiu = new TextBoxWartoscBezMinus();
    this.txtLp = new TextBoxWartoscBezMinus();
    this.panel1.SuspendLayout();
    this.panel2.SuspendLayout();
    this.panel3.SuspendLayout();
    this.SuspendLayout();
    this.btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.btZapisz.Location = new System.Drawing.Point(380, 12);
    this.btZapisz.Name = "btZapisz";
    this.btZapisz.Size = new System.Drawing.Size(75, 23);
    this.btZapisz.TabIndex = 100;
    this.btZapisz.Text = "Zapisz";
    this.btZapisz.UseVisualStyleBackColor = true;
    this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
    this.label1.AutoSize = true;
    this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.label1.Location = new System.Drawing.Point(12, 15);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(139, 17);
    this.label1.TabIndex = 103;
    this.label1.Text = "Parametry wydruków";
    this.label1.Click += new EventHandler(this.label1_Click);
    this.label41.Location = new System.Drawing.Point(16, 800);
    this.label41.Name = "label41";
    this.label41.Size = new System.Drawing.Size(118, 18);
    this.label41.TabIndex = 124;
    this.label41.Text = "Pole \"Nip\"";
    this.label40.Location = new System.Drawing.Point(16, 774);
    this.label40.Name = "label40";
    this.label40.Size = new System.Drawing.Size(118, 18);
    this.label40.TabIndex = 122;
    this.label40.Text = "Pole \"Data\"";
    this.button2.Location = new System.Drawing.Point(19, 821);
    this.button2.Name = "button2";
    this.button2.Size = new System.Drawing.Size(164, 23);
    this.button2.TabIndex = 60;
    this.button2.Text = "Przywróć domyślne szerokości";
    this.button2.UseVisualStyleBackColor = true;
    this.button2.Click += new EventHandler(this.button2_Click);
    this.Label13.Location = new System.Drawing.Point(16, 748);
    this.Label13.Name = "Label13";
    this.Label13.Size = new System.Drawing.Size(118, 18);
    this.Label13.TabIndex = 118;
    this.Label13.Text = "Pole \"Jm\"";
    this.Label14.Location = new System.Drawing.Point(16, 722);
    this.Label14.Name = "Label14";
    this.Label14.Size = new System.Drawing.Size(118, 18);
    this.Label14.TabIndex = 116;
    this.Label14.Text = "Pole \"VAT\"";
    this.Label15.Location = new System.Drawing.Point(16, 696);
    this.Label15.Name = "Label15";
    this.Label15.Size = new System.Drawing.Size(118, 18);
    this.Label15.TabIndex = 114;
    this.Label15.Text = "Pole \"Wartości\"";
    this.Label11.Location = new System.Drawing.Point(16, 670);
    this.Label11.Name = "Label11";
    this.Label11.Size = new System.Drawing.Size(118, 18);
    this.Label11.TabIndex = 112;
    this.Label11.Text = "Pole \"Ilość\"";
    this.Label10.Location = new System.Drawing.Point(16, 644);
    this.Label10.Name = "Label10";
    this.Label10.Size = new System.Drawing.Size(118, 18);
    this.Label10.TabIndex = 110;
    this.Label10.Text = "Pole \"Rabat\"";
    this.Label9.Location = new System.Drawing.Point(16, 618);
    this.Label9.Name = "Label9";
    this.Label9.Size = new System.Drawing.Size(118, 18);
    this.Label9.TabIndex = 108;
    this.Label9.Text = "Pole \"Pkwiu\"";
    this.Label8.Location = new System.Drawing.Point(16, 573);
    this.Label8.Name = "Label8";
    this.Label8.Size = new System.Drawing.Size(246, 16);
    this.Label8.TabIndex = 105;
    this.Label8.Text = "Szerokości pól na wydruku dokumentów w mm";
    this.Label7.Location = new System.Drawing.Point(16, 592);
    this.Label7.Name = "Label7";
    this.Label7.Size = new System.Drawing.Size(118, 18);
    this.Label7.TabIndex = 0;
    this.Label7.Text = "Pole \"Lp\"";
    this.txtIlosc.Location = new System.Drawing.Point(283, 67);
    this.txtIlosc.MaxLength = 1;
    this.txtIlosc.Name = "txtIlosc";
    this.txtIlosc.Size = new System.Drawing.Size(44, 23);
    this.txtIlosc.TabIndex = 4;
    this.txtIlosc.TextAlign = HorizontalAlignment.Right;
    this.Label4.Location = new System.Drawing.Point(14, 70);
    this.Label4.Name = "Label4";
    this.Label4.Size = new System.Drawing.Size(138, 20);
    this.Label4.TabIndex = 0;
    this.Label4.Text = "Ilość kopii wydruku";
    this.Label30.Location = new System.Drawing.Point(12, 128);
    this.Label30.Name = "Label30";
    this.Label30.Size = new System.Drawing.Size(160, 23);
    this.Label30.TabIndex = 4;
    this.Label30.Text = "Zawsze drukuj datę dostawy";
    this.cbDataDostawy.Location = new System.Drawing.Point(283, 123);
    this.cbDataDostawy.Name = "cbDataDostawy";
    this.cbDataDostawy.Size = new System.Drawing.Size(56, 24);
    this.cbDataDostawy.TabIndex = 8;
    this.cbDataDostawy.Text = "tak";
    this.cbBezOryginal.Location = new System.Drawing.Point(283, 93);
    this.cbBezOryginal.Name = "cbBezOryginal";
    this.cbBezOryginal.Size = new System.Drawing.Size(56, 24);
    this.cbBezOryginal.TabIndex = 6;
    this.cbBezOryginal.Text = "tak";
    this.Label28.Location = new System.Drawing.Point(14, 98);
    this.Label28.Name = "Label28";
    this.Label28.Size = new System.Drawing.Size(244, 23);
    this.Label28.TabIndex = 2;
    this.Label28.Text = "Wydruk bez oryginał, kopia";
    this.cbOdbiorca.Location = new System.Drawing.Point(283, 273);
    this.cbOdbiorca.Name = "cbOdbiorca";
    this.cbOdbiorca.Size = new System.Drawing.Size(52, 24);
    this.cbOdbiorca.TabIndex = 16;
    this.cbOdbiorca.Text = "tak";
    this.Label18.Location = new System.Drawing.Point(12, 278);
    this.Label18.Name = "Label18";
    this.Label18.Size = new System.Drawing.Size(172, 16);
    this.Label18.TabIndex = 12;
    this.Label18.Text = "Odbiorca na dokumentach";
    this.cbZaplacono.Location = new System.Drawing.Point(283, 243);
    this.cbZaplacono.Name = "cbZaplacono";
    this.cbZaplacono.Size = new System.Drawing.Size(56, 24);
    this.cbZaplacono.TabIndex = 14;
    this.cbZaplacono.Text = "tak";
    this.Label17.Location = new System.Drawing.Point(12, 248);
    this.Label17.Name = "Label17";
    this.Label17.Size = new System.Drawing.Size(172, 16);
    this.Label17.TabIndex = 10;
    this.Label17.Text = "Wyłącz napis \"Zapłacono\"";
    this.cbSzary.Location = new System.Drawing.Point(283, 213);
    this.cbSzary.Name = "cbSzary";
    this.cbSzary.Size = new System.Drawing.Size(56, 24);
    this.cbSzary.TabIndex = 12;
    this.cbSzary.Text = "tak";
    this.Label16.Location = new System.Drawing.Point(12, 218);
    this.Label16.Name = "Label16";
    this.Label16.Size = new System.Drawing.Size(246, 23);
    this.Label16.TabIndex = 8;
    this.Label16.Text = "Wyłącz szary kolor na wydrukach";
    this.cbVatBezPodpisu.Location = new System.Drawing.Point(283, 153);
    this.cbVatBezPodpisu.Name = "cbVatBezPodpisu";
    this.cbVatBezPodpisu.Size = new System.Drawing.Size(56, 24);
    this.cbVatBezPodpisu.TabIndex = 10;
    this.cbVatBezPodpisu.Text = "tak";
    this.Label12.Location = new System.Drawing.Point(12, 158);
    this.Label12.Name = "Label12";
    this.Label12.Size = new System.Drawing.Size(140, 23);
    this.Label12.TabIndex = 6;
    this.Label12.Text = "Faktura bez podpisu";
    this.chbQrcode.Enabled = false;
    this.chbQrcode.Location = new System.Drawing.Point(282, 456);
    this.chbQrcode.Name = "chbQrcode";
    this.chbQrcode.Size = new System.Drawing.Size(44, 24);
    this.chbQrcode.TabIndex = 26;
    this.chbQrcode.Text = "tak";
    this.label45.Location = new System.Drawing.Point(11, 461);
    this.label45.Name = "label45";
    this.label45.Size = new System.Drawing.Size(160, 20);
    this.label45.TabIndex = 16;
    this.label45.Text = "Włącz drukowanie QR Code";
    this.cbWlaczWtymPLN.Enabled = false;
    this.cbWlaczWtymPLN.Location = new System.Drawing.Point(282, 426);
    this.cbWlaczWtymPLN.Name = "cbWlaczWtymPLN";
    this.cbWlaczWtymPLN.Size = new System.Drawing.Size(44, 24);
    this.cbWlaczWtymPLN.TabIndex = 24;
    this.cbWlaczWtymPLN.Text = "tak";
    this.label39.Location = new System.Drawing.Point(11, 431);
    this.label39.Name = "label39";
    this.label39.Size = new System.Drawing.Size(263, 30);
    this.label39.TabIndex = 14;
    this.label39.Text = "Włącz Razem w PLN  na wydruku faktury walutowej";
    this.Label37.Location = new System.Drawing.Point(12, 489);
    this.Label37.Name = "Label37";
    this.Label37.Size = new System.Drawing.Size(252, 18);
    this.Label37.TabIndex = 18;
    this.Label37.Text = "Zaokrąglanie rabatu na wydruku";
    this.cbZaokraglanie_rabatu.DropDownStyle = ComboBoxStyle.DropDownList;
    this.cbZaokraglanie_rabatu.ForeColor = SystemColors.WindowText;
    this.cbZaokraglanie_rabatu.Items.AddRange(new object[3]
    {
      (object) "0,01",
      (object) "0,1",
      (object) "1,0"
    });
    this.cbZaokraglanie_rabatu.Location = new System.Drawing.Point(281, 486);
    this.cbZaokraglanie_rabatu.Name = "cbZaokraglanie_rabatu";
    this.cbZaokraglanie_rabatu.Size = new System.Drawing.Size(72, 23);
    this.cbZaokraglanie_rabatu.TabIndex = 28;
    this.panel1.Controls.Add((Control) this.rbPodatnikWydruk1);
    this.panel1.Controls.Add((Control) this.rbPodatnikWydruk2);
    this.panel1.Controls.Add((Control) this.label2);
    this.panel1.Location = new System.Drawing.Point(12, 303);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(451, 26);
    this.panel1.TabIndex = 18;
    this.rbPodatnikWydruk1.AutoSize = true;
    this.rbPodatnikWydruk1.Location = new System.Drawing.Point(167, 0);
    this.rbPodatnikWydruk1.Name = "rbPodatnikWydruk1";
    this.rbPodatnikWydruk1.Size = new System.Drawing.Size(87, 19);
    this.rbPodatnikWydruk1.TabIndex = 28;
    this.rbPodatnikWydruk1.TabStop = true;
    this.rbPodatnikWydruk1.Text = "Sprzedawca";
    this.rbPodatnikWydruk1.UseVisualStyleBackColor = true;
    this.rbPodatnikWydruk2.AutoSize = true;
    this.rbPodatnikWydruk2.Location = new System.Drawing.Point(270, 0);
    this.rbPodatnikWydruk2.Name = "rbPodatnikWydruk2";
    this.rbPodatnikWydruk2.Size = new System.Drawing.Size(139, 19);
    this.rbPodatnikWydruk2.TabIndex = 30;
    this.rbPodatnikWydruk2.TabStop = true;
    this.rbPodatnikWydruk2.Text = "Sprzedawca/podatnik";
    this.rbPodatnikWydruk2.UseVisualStyleBackColor = true;
    this.label2.Location = new System.Drawing.Point(0, 1);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(160, 20);
    this.label2.TabIndex = 17;
    this.label2.Text = "Opis sprzedawcy na wydruku";
    this.panel2.Controls.Add((Control) this.rbPlatnikWydruku1);
    this.panel2.Controls.Add((Control) this.rbPlatnikWydruku2);
    this.panel2.Controls.Add((Control) this.label3);
    this.panel2.Location = new System.Drawing.Point(12, 335);
    this.panel2.Name = "panel2";
    this.panel2.Size = new System.Drawing.Size(451, 26);
    this.panel2.TabIndex = 20;
    this.rbPlatnikWydruku1.AutoSize = true;
    this.rbPlatnikWydruku1.Location = new System.Drawing.Point(167, 0);
    this.rbPlatnikWydruku1.Name = "rbPlatnikWydruku1";
    this.rbPlatnikWydruku1.Size = new System.Drawing.Size(74, 19);
    this.rbPlatnikWydruku1.TabIndex = 32;
    this.rbPlatnikWydruku1.TabStop = true;
    this.rbPlatnikWydruku1.Text = "Nabywca";
    this.rbPlatnikWydruku1.UseVisualStyleBackColor = true;
    this.rbPlatnikWydruku2.AutoSize = true;
    this.rbPlatnikWydruku2.Location = new System.Drawing.Point(270, 0);
    this.rbPlatnikWydruku2.Name = "rbPlatnikWydruku2";
    this.rbPlatnikWydruku2.Size = new System.Drawing.Size(115, 19);
    this.rbPlatnikWydruku2.TabIndex = 34;
    this.rbPlatnikWydruku2.TabStop = true;
    this.rbPlatnikWydruku2.Text = "Nabywca/płatnik";
    this.rbPlatnikWydruku2.UseVisualStyleBackColor = true;
    this.label3.Location = new System.Drawing.Point(0, 1);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(160, 20);
    this.label3.TabIndex = 17;
    this.label3.Text = "Opis nabywcy na wydruku";
    this.cbPozycjeKorygowane.Enabled = false;
    this.cbPozycjeKorygowane.Location = new System.Drawing.Point(285, 511);
    this.cbPozycjeKorygowane.Name = "cbPozycjeKorygowane";
    this.cbPozycjeKorygowane.Size = new System.Drawing.Size(44, 24);
    this.cbPozycjeKorygowane.TabIndex = 30;
    this.cbPozycjeKorygowane.Text = "tak";
    this.label5.Location = new System.Drawing.Point(14, 516);
    this.label5.Name = "label5";
    this.label5.Size = new System.Drawing.Size(254, 20);
    this.label5.TabIndex = 127;
    this.label5.Text = "Drukuj tylko pozycje korygowane";
    this.label6.Location = new System.Drawing.Point(16, 852);
    this.label6.Name = "label6";
    this.label6.Size = new System.Drawing.Size(251, 32);
    this.label6.TabIndex = 128;
    this.label6.Text = "Rozmiar czcionki na wydruku faktury (domyśle 10pt)";
    this.panel3.Controls.Add((Control) this.rbPlatnikOrbiorcaWydruku1);
    this.panel3.Controls.Add((Control) this.rbPlatnikOdbiorcaWydruku2);
    this.panel3.Controls.Add((Control) this.label19);
    this.panel3.Location = new System.Drawing.Point(12, 363);
    this.panel3.Name = "panel3";
    this.panel3.Size = new System.Drawing.Size(451, 26);
    this.panel3.TabIndex = 22;
    this.rbPlatnikOrbiorcaWydruku1.AutoSize = true;
    this.rbPlatnikOrbiorcaWydruku1.Location = new System.Drawing.Point(167, 0);
    this.rbPlatnikOrbiorcaWydruku1.Name = "rbPlatnikOrbiorcaWydruku1";
    this.rbPlatnikOrbiorcaWydruku1.Size = new System.Drawing.Size(74, 19);
    this.rbPlatnikOrbiorcaWydruku1.TabIndex = 36;
    this.rbPlatnikOrbiorcaWydruku1.TabStop = true;
    this.rbPlatnikOrbiorcaWydruku1.Text = "Odbiorca";
    this.rbPlatnikOrbiorcaWydruku1.UseVisualStyleBackColor = true;
    this.rbPlatnikOdbiorcaWydruku2.AutoSize = true;
    this.rbPlatnikOdbiorcaWydruku2.Location = new System.Drawing.Point(270, 0);
    this.rbPlatnikOdbiorcaWydruku2.Name = "rbPlatnikOdbiorcaWydruku2";
    this.rbPlatnikOdbiorcaWydruku2.Size = new System.Drawing.Size(115, 19);
    this.rbPlatnikOdbiorcaWydruku2.TabIndex = 38;
    this.rbPlatnikOdbiorcaWydruku2.TabStop = true;
    this.rbPlatnikOdbiorcaWydruku2.Text = "Odbiorca/płatnik";
    this.rbPlatnikOdbiorcaWydruku2.UseVisualStyleBackColor = true;
    this.label19.Location = new System.Drawing.Point(0, 1);
    this.label19.Name = "label19";
    this.label19.Size = new System.Drawing.Size(160, 20);
    this.label19.TabIndex = 17;
    this.label19.Text = "Opis odbiorcy na wydruku";
    this.cbPodgladD.Location = new System.Drawing.Point(283, 37);
    this.cbPodgladD.Name = "cbPodgladD";
    this.cbPodgladD.Size = new System.Drawing.Size(44, 24);
    this.cbPodgladD.TabIndex = 2;
    this.cbPodgladD.Text = "tak";
    this.label20.Location = new System.Drawing.Point(12, 42);
    this.label20.Name = "label20";
    this.label20.Size = new System.Drawing.Size(249, 20);
    this.label20.TabIndex = 130;
    this.label20.Text = "Wydruk bez podglądu";
    this.cbGtuNaWydruku.Enabled = false;
    this.cbGtuNaWydruku.Location = new System.Drawing.Point(285, 541);
    this.cbGtuNaWydruku.Name = "cbGtuNaWydruku";
    this.cbGtuNaWydruku.Size = new System.Drawing.Size(44, 24);
    this.cbGtuNaWydruku.TabIndex = 32;
    this.cbGtuNaWydruku.Text = "tak";
    this.label21.Location = new System.Drawing.Point(14, 546);
    this.label21.Name = "label21";
    this.label21.Size = new System.Drawing.Size(254, 20);
    this.label21.TabIndex = 147;
    this.label21.Text = "Drukuj kody GTU i procedur na fakturze";
    this.cbPrzedRabatem.Location = new System.Drawing.Point(283, 183);
    this.cbPrzedRabatem.Name = "cbPrzedRabatem";
    this.cbPrzedRabatem.Size = new System.Drawing.Size(44, 24);
    this.cbPrzedRabatem.TabIndex = 11;
    this.cbPrzedRabatem.Text = "tak";
    this.Label26.Location = new System.Drawing.Point(14, 188);
    this.Label26.Name = "Label26";
    this.Label26.Size = new System.Drawing.Size(116, 16);
    this.Label26.TabIndex = 149;
    this.Label26.Text = "Cena przed rabatem";
    this.cbWydrukParagonuImiennego.Enabled = false;
    this.cbWydrukParagonuImiennego.Location = new System.Drawing.Point(283, 396);
    this.cbWydrukParagonuImiennego.Name = "cbWydrukParagonuImiennego";
    this.cbWydrukParagonuImiennego.Size = new System.Drawing.Size(44, 24);
    this.cbWydrukParagonuImiennego.TabIndex = 21;
    this.cbWydrukParagonuImiennego.Text = "tak";
    this.label22.Location = new System.Drawing.Point(10, 401);
    this.label22.Name = "label22";
    this.label22.Size = new System.Drawing.Size(263, 30);
    this.label22.TabIndex = 150;
    this.label22.Text = "Włącz drukowanie danych nabywcy na paragonie";
    this.txtRozmiarCzcionki.BorderStyle = BorderStyle.Fixed3D;
    this.txtRozmiarCzcionki.Enabled = false;
    this.txtRozmiarCzcionki.FontPlaceholder = (System.Drawing.Font) null;
    this.txtRozmiarCzcionki.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtRozmiarCzcionki.Location = new System.Drawing.Point(284, 850);
    this.txtRozmiarCzcionki.Mask = "N0";
    this.txtRozmiarCzcionki.MaxLength = (int) short.MaxValue;
    this.txtRozmiarCzcionki.Mulitiline = false;
    this.txtRozmiarCzcionki.Name = "txtRozmiarCzcionki";
    this.txtRozmiarCzcionki.Placeholder = "";
    this.txtRozmiarCzcionki.ScrollBars = ScrollBars.None;
    this.txtRozmiarCzcionki.SelectionLength = 0;
    this.txtRozmiarCzcionki.SelectionStart = 0;
    this.txtRozmiarCzcionki.Size = new System.Drawing.Size(72, 20);
    this.txtRozmiarCzcionki.TabIndex = 62;
    this.txtRozmiarCzcionki.TextAlign = HorizontalAlignment.Right;
    this.txtNip.BorderStyle = BorderStyle.Fixed3D;
    this.txtNip.FontPlaceholder = (System.Drawing.Font) null;
    this.txtNip.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtNip.Location = new System.Drawing.Point(284, 798);
    this.txtNip.Mask = "N1";
    this.txtNip.MaxLength = (int) short.MaxValue;
    this.txtNip.Mulitiline = false;
    this.txtNip.Name = "txtNip";
    this.txtNip.Placeholder = "";
    this.txtNip.ScrollBars = ScrollBars.None;
    this.txtNip.SelectionLength = 0;
    this.txtNip.SelectionStart = 0;
    this.txtNip.Size = new System.Drawing.Size(72, 20);
    this.txtNip.TabIndex = 58;
    this.txtNip.TextAlign = HorizontalAlignment.Right;
    this.txtData.BorderStyle = BorderStyle.Fixed3D;
    this.txtData.FontPlaceholder = (System.Drawing.Font) null;
    this.txtData.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtData.Location = new System.Drawing.Point(284, 772);
    this.txtData.Mask = "N1";
    this.txtData.MaxLength = (int) short.MaxValue;
    this.txtData.Mulitiline = false;
    this.txtData.Name = "txtData";
    this.txtData.Placeholder = "";
    this.txtData.ScrollBars = ScrollBars.None;
    this.txtData.SelectionLength = 0;
    this.txtData.SelectionStart = 0;
    this.txtData.Size = new System.Drawing.Size(72, 20);
    this.txtData.TabIndex = 56;
    this.txtData.TextAlign = HorizontalAlignment.Right;
    this.txtJm.BorderStyle = BorderStyle.Fixed3D;
    this.txtJm.FontPlaceholder = (System.Drawing.Font) null;
    this.txtJm.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtJm.Location = new System.Drawing.Point(284, 746);
    this.txtJm.Mask = "N1";
    this.txtJm.MaxLength = (int) short.MaxValue;
    this.txtJm.Mulitiline = false;
    this.txtJm.Name = "txtJm";
    this.txtJm.Placeholder = "";
    this.txtJm.ScrollBars = ScrollBars.None;
    this.txtJm.SelectionLength = 0;
    this.txtJm.SelectionStart = 0;
    this.txtJm.Size = new System.Drawing.Size(72, 20);
    this.txtJm.TabIndex = 54;
    this.txtJm.TextAlign = HorizontalAlignment.Right;
    this.txtVat.BorderStyle = BorderStyle.Fixed3D;
    this.txtVat.FontPlaceholder = (System.Drawing.Font) null;
    this.txtVat.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtVat.Location = new System.Drawing.Point(284, 720);
    this.txtVat.Mask = "N1";
    this.txtVat.MaxLength = (int) short.MaxValue;
    this.txtVat.Mulitiline = false;
    this.txtVat.Name = "txtVat";
    this.txtVat.Placeholder = "";
    this.txtVat.ScrollBars = ScrollBars.None;
    this.txtVat.SelectionLength = 0;
    this.txtVat.SelectionStart = 0;
    this.txtVat.Size = new System.Drawing.Size(72, 20);
    this.txtVat.TabIndex = 52;
    this.txtVat.TextAlign = HorizontalAlignment.Right;
    this.txtWartosc.BorderStyle = BorderStyle.Fixed3D;
    this.txtWartosc.FontPlaceholder = (System.Drawing.Font) null;
    this.txtWartosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtWartosc.Location = new System.Drawing.Point(284, 694);
    this.txtWartosc.Mask = "N1";
    this.txtWartosc.MaxLength = (int) short.MaxValue;
    this.txtWartosc.Mulitiline = false;
    this.txtWartosc.Name = "txtWartosc";
    this.txtWartosc.Placeholder = "";
    this.txtWartosc.ScrollBars = ScrollBars.None;
    this.txtWartosc.SelectionLength = 0;
    this.txtWartosc.SelectionStart = 0;
    this.txtWartosc.Size = new System.Drawing.Size(72, 20);
    this.txtWartosc.TabIndex = 50;
    this.txtWartosc.TextAlign = HorizontalAlignment.Right;
    this.txtIloscs.BorderStyle = BorderStyle.Fixed3D;
    this.txtIloscs.FontPlaceholder = (System.Drawing.Font) null;
    this.txtIloscs.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtIloscs.Location = new System.Drawing.Point(284, 668);
    this.txtIloscs.Mask = "N1";
    this.txtIloscs.MaxLength = (int) short.MaxValue;
    this.txtIloscs.Mulitiline = false;
    this.txtIloscs.Name = "txtIloscs";
    this.txtIloscs.Placeholder = "";
    this.txtIloscs.ScrollBars = ScrollBars.None;
    this.txtIloscs.SelectionLength = 0;
    this.txtIloscs.SelectionStart = 0;
    this.txtIloscs.Size = new System.Drawing.Size(72, 20);
    this.txtIloscs.TabIndex = 48;
    this.txtIloscs.TextAlign = HorizontalAlignment.Right;
    this.txtRabat.BorderStyle = BorderStyle.Fixed3D;
    this.txtRabat.FontPlaceholder = (System.Drawing.Font) null;
    this.txtRabat.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtRabat.Location = new System.Drawing.Point(284, 642);
    this.txtRabat.Mask = "N1";
    this.txtRabat.MaxLength = (int) short.MaxValue;
    this.txtRabat.Mulitiline = false;
    this.txtRabat.Name = "txtRabat";
    this.txtRabat.Placeholder = "";
    this.txtRabat.ScrollBars = ScrollBars.None;
    this.txtRabat.SelectionLength = 0;
    this.txtRabat.SelectionStart = 0;
    this.txtRabat.Size = new System.Drawing.Size(72, 20);
    this.txtRabat.TabIndex = 46;
    this.txtRabat.TextAlign = HorizontalAlignment.Right;
    this.txtPkwiu.BorderStyle = BorderStyle.Fixed3D;
    this.txtPkwiu.FontPlaceholder = (System.Drawing.Font) null;
    this.txtPkwiu.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtPkwiu.Location = new System.Drawing.Point(284, 616);
    this.txtPkwiu.Mask = "N1";
    this.txtPkwiu.MaxLength = (int) short.MaxValue;
    this.txtPkwiu.Mulitiline = false;
    this.txtPkwiu.Name = "txtPkwiu";
    this.txtPkwiu.Placeholder = "";
    this.txtPkwiu.ScrollBars = ScrollBars.None;
    this.txtPkwiu.SelectionLength = 0;
    this.txtPkwiu.SelectionStart = 0;
    this.txtPkwiu.Size = new System.Drawing.Size(72, 20);
    this.txtPkwiu.TabIndex = 44;
    this.txtPkwiu.TextAlign = HorizontalAlignment.Right;
    this.txtLp.BorderStyle = BorderStyle.Fixed3D;
    this.txtLp.FontPlaceholder = (System.Drawing.Font) null;
    this.txtLp.ForeColorPlaceholder = System.Drawing.Color.Empty;
    this.txtLp.Location = new System.Drawing.Point(284, 590);
    this.txtLp.Mask = "N1";
    this.txtLp.MaxLength = (int) short.MaxValue;
    this.txtLp.Mulitiline = false;
    this.txtLp.Name = "txtLp";
    this.txtLp.Placeholder = "";
    this.txtLp.ScrollBars = ScrollBars.None;
    this.txtLp.SelectionLength = 0;
    this.txtLp.SelectionStart = 0;
    this.txtLp.Size = new System.Drawing.Size(72, 20);
    this.txtLp.TabIndex = 42;
    this.txtLp.TextAlign = HorizontalAlignment.Right;
    this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
    this.AutoScaleMode = AutoScaleMode.Dpi;
    this.ClientSize = new System.Drawing.Size(467, 882);
    this.Controls.Add((Control) this.cbWydrukParagonuImiennego);
    this.Controls.Add((Control) this.label22);
    this.Controls.Add((Control) this.cbPrzedRabatem);
    this.Controls.Add((Control) this.Label26);
    this.Controls.Add((Control) this.txtRozmiarCzcionki);
    this.Controls.Add((Control) this.txtNip);
    this.Controls.Add((Control) this.txtData);
    this.Controls.Add((Control) this.txtJm);
    this.Controls.Add((Control) this.txtVat);
    this.Controls.Add((Control) this.txtWartosc);
    this.Controls.Add((Control) this.txtIloscs);
    this.Controls.Add((Control) this.txtRabat);
    this.Controls.Add((Control) this.txtPkwiu);
    this.Controls.Add((Control) this.txtLp);
    this.Controls.Add((Control) this.cbGtuNaWydruku);
    this.Controls.Add((Control) this.label21);
    this.Controls.Add((Control) this.cbPodgladD);
    this.Controls.Add((Control) this.label20);
    this.Controls.Add((Control) this.panel3);
    this.Controls.Add((Control) this.label6);
    this.Controls.Add((Control) this.cbPozycjeKorygowane);
    this.Controls.Add((Control) this.label5);
    this.Controls.Add((Control) this.panel2);
    this.Controls.Add((Control) this.panel1);
    this.Controls.Add((Control) this.Label37);
    this.Controls.Add((Control) this.cbZaokraglanie_rabatu);
    this.Controls.Add((Control) this.chbQrcode);
    this.Controls.Add((Control) this.label45);
    this.Controls.Add((Control) this.cbWlaczWtymPLN);
    this.Controls.Add((Control) this.label39);
    this.Controls.Add((Control) this.cbOdbiorca);
    this.Controls.Add((Control) this.Label18);
    this.Controls.Add((Control) this.cbZaplacono);
    this.Controls.Add((Control) this.Label17);
    this.Controls.Add((Control) this.cbSzary);
    this.Controls.Add((Control) this.Label16);
    this.Controls.Add((Control) this.cbVatBezPodpisu);
    this.Controls.Add((Control) this.Label12);
    this.Controls.Add((Control) this.Label30);
    this.Controls.Add((Control) this.cbDataDostawy);
    this.Controls.Add((Control) this.cbBezOryginal);
    this.Controls.Add((Control) this.Label28);
    this.Controls.Add((Control) this.txtIlosc);
    this.Controls.Add((Control) this.Label4);
    this.Controls.Add((Control) this.label41);
    this.Controls.Add((Control) this.label40);
    this.Controls.Add((Control) this.button2);
    this.Controls.Add((Control) this.Label13);
    this.Controls.Add((Control) this.Label14);
    this.Controls.Add((Control) this.Label15);
    this.Controls.Add((Control) this.Label11);
    this.Controls.Add((Control) this.Label10);
    this.Controls.Add((Control) this.Label9);
    this.Controls.Add((Control) this.Label8);
    this.Controls.Add((Control) this.Label7);
    this.Controls.Add((Control) this.btZapisz);
    this.Controls.Add((Control) this.label1);
    this.FormBorderStyle = FormBorderStyle.None;
    this.Name = nameof (fUstawieniaWydrukow);
    this.Text = "fUstawieniaDokumentow";
    this.Load += new EventHandler(this.fUstawieniaDokumentow_Load);
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    this.panel2.ResumeLayout(false);
    this.panel2.PerformLayout();
    this.panel3.ResumeLayout(false);
    this.panel3.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
