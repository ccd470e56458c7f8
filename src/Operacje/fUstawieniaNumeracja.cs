/*
 * Edits the numbering settings of one document type. Ustaw loads a cTypDok record by id into the
 * text boxes and check boxes, decides which optional fields are visible, and picks a heading from
 * the type's short code and the flags in mDanePodstawowe. btZapisz_Click copies the edited values
 * back into the same record, completes the formula if needed, saves it under the stored id and
 * reloads the shared parameters. A save depends on a successful Ustaw, because only a successful
 * load sets mTypDok and m_id. If Ustaw runs before the form is shown, the Load handler can still
 * change the visibility that Ustaw chose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Operacje
{
	class fUstawieniaNumeracja : Form
	{
#pragma warning disable CA1416
		/// <summary>
		/// Record loaded by Ustaw and edited in place on save; it is null after a failed load.
		/// </summary>
		private cTypDok mTypDok;
		/// <summary>
		/// Id passed to Zapisz on save; it is 0 after a failed load.
		/// </summary>
		private int m_id;

		private IContainer components;
		private Button btZapisz;
		private Label lblDokument;
		internal CheckBox cbMc;
		internal TextBox txtNazwa;
		internal Label Label21;
		internal TextBox txtFormula;
		internal TextBoxIntegerBezMinus txtNumer;
		internal Label Label1;
		internal Label Label3;
		internal ListBox ListBox1;
		internal Label lblNazwa;
		protected TextBox txtOpis;
		internal Label lblOpis;
		internal CheckBox cbPokazKod;
		internal CheckBox cbPokazEAN;

		public fUstawieniaNumeracja()
		{
			InitializeComponent();
		}

		public void Ustaw(int id)
		{
			string strName = "";

			// A failure while loading is reported and the save button is disabled until a load
			// succeeds, so partly filled fields cannot be saved.
			try
			{
				mTypDok = new cTypDok(id);

				txtNazwa.Text = mTypDok.nazwa;
				txtFormula.Text = mTypDok.format;
				txtNumer.Text = mTypDok.nr.ToString();
				txtOpis.Text = mTypDok.Opis;

				// The description editor is shown only for rodzaj values 0, 6 and 2.
				if (mTypDok.rodzaj is 0 or 6 or 2)
				{
					txtOpis.Visible = true;
					lblOpis.Visible = true;
				}
				else
				{
					txtOpis.Visible = false;
					lblOpis.Visible = false;
				}

				// The product-code and EAN print options are hidden for typ_Dok values 4, 5 and 6.
				if (mTypDok.typ_Dok is not (4 or 5 or 6))
				{
					cbPokazKod.Visible = true;
					cbPokazEAN.Visible = true;
				}
				else
				{
					cbPokazKod.Visible = false;
					cbPokazEAN.Visible = false;
				}

				m_id = id;

				// With PRO at 0 the check boxes are not filled from the record, so a save writes
				// back whatever state they already had.
				if (mDanePodstawowe.PRO > 0)
				{
					cbMc.Checked = mTypDok.mc == 1;
					cbPokazKod.Checked = mTypDok.pokazKod == 1;
					cbPokazEAN.Checked = mTypDok.pokazEAN == 1;
				}

				// A listed code whose licence or VAT condition fails leaves strName empty, and the
				// heading is blank. For example, "FV" with ZwolnienieZVAT set gives "". Codes that
				// are not listed fall back to nazwa. The conditions differ between codes: PROPLUS
				// 2 passes the "ZAL" check (> 0) but fails the "FVWOSS" check (== 1).
				switch (mTypDok.Skrot)
				{
					case "FV":
						if (!mDanePodstawowe.ZwolnienieZVAT)
							strName = "Faktura";
						break;
					case "FM":
						if (!mDanePodstawowe.ZwolnienieZVAT)
							strName = "Faktura marża";
						break;
					case "FZ":
						if (mDanePodstawowe.PROPLUS > 0)
							strName = "Dokument zakupu";
						break;
					case "GW":
						if (mDanePodstawowe.PRO == 1)
							strName = "Gwarancja";
						break;
					case "KP":
						if (mDanePodstawowe.PRO == 1)
							strName = "Kasa przyjmie";
						break;
					case "KFV":
						if (!mDanePodstawowe.ZwolnienieZVAT)
							strName = "Faktura korygująca";
						break;
					case "KFM":
						if (!mDanePodstawowe.ZwolnienieZVAT)
							strName = "Faktura korygująca marża";
						break;
					case "WDT":
						if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
							strName = "Wewnątrzwspólnotowa dostawa towaru";
						break;
					case "NOT":
						strName = "Nota korygująca";
						break;
					case "OFE":
						strName = "Oferta";
						break;
					case "OFW":
						strName = "Oferta walutowa";
						break;
					case "FVW":
						if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
							strName = "Faktura walutowa";
						break;
					case "FPV":
						if (!mDanePodstawowe.ZwolnienieZVAT)
							strName = "Proforma";
						break;
					case "PFW":
						if (mDanePodstawowe.PRO == 1)
							strName = "Proforma walutowa";
						break;
					case "ZAM":
						if (mDanePodstawowe.PROPLUS > 0)
							strName = "Zamówienie";
						break;
					case "RAW":
						if (mDanePodstawowe.PRO == 1)
							strName = "Faktura walutowa bez VAT";
						break;
					case "PAR":
						if (mDanePodstawowe.PRO == 1)
							strName = "Paragon";
						break;
					case "PRR":
						if (mDanePodstawowe.PRO == 1)
							strName = "Proforma bez VAT";
						break;
					case "ZAL":
						if (mDanePodstawowe.PROPLUS > 0)
							strName = "Faktura zaliczkowa";
						break;
					case "KFZ":
						if (mDanePodstawowe.PROPLUS > 0)
							strName = "Korekta dokumentu zakupu";
						break;
					case "RUP":
						if (mDanePodstawowe.PRO == 1)
							strName = "Rachunek uproszczony";
						break;
					case "RAC":
						strName = "Faktura bez VAT";
						break;
					case "KRU":
						if (mDanePodstawowe.PRO == 1)
							strName = "Korekta rachunku uproszczonego";
						break;
					case "KRA":
						if (mDanePodstawowe.PRO == 1)
							strName = "Korekta faktury bez VAT";
						break;
					case "KWDT":
						if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
							strName = "Wewnątrzwspólnotowa korekta dostawy towaru";
						break;
					case "KFVW":
						if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PRO == 1)
							strName = "Korekta faktury walutowej";
						break;
					case "KZAL":
						if (mDanePodstawowe.PROPLUS > 0)
							strName = "Faktura zaliczkowa korygująca";
						break;
					case "KRAW":
						if (mDanePodstawowe.PRO == 1)
							strName = "Korekta faktury walutowej bez VAT";
						break;
					case "FVWOSS":
						if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PROPLUS == 1)
							strName = "Faktura walutowa OSS";
						break;
					case "KFVWOSS":
						if (!mDanePodstawowe.ZwolnienieZVAT && mDanePodstawowe.PROPLUS == 1)
							strName = "Korekta faktury walutowej OSS";
						break;
					default:
						strName = mTypDok.nazwa;
						break;
				}

				lblNazwa.Text = strName;
				btZapisz.Enabled = true;
			}
			catch {
				mTypDok = null;
				m_id = 0;
				btZapisz.Enabled = false;
				cFunkcje.OknoWiadomosciInformacyjne("Nie udało się wczytać danych dokumentu");
			}
		}

		/// <summary>
		/// When PRO is 0, this handler hides the description and shows both print check boxes
		/// whatever Ustaw decided, and it locks the monthly-numbering box.
		/// </summary>
		private void fUstawieniaNumeracja_Load(object sender, EventArgs e)
		{
			if (mDanePodstawowe.PRO > 0)
				cbMc.Enabled = true;
			else
			{
				txtOpis.Visible = false;
				lblOpis.Visible = false;
				cbMc.Enabled = false;
				cbPokazKod.Visible = true;
				cbPokazEAN.Visible = true;
			}
		}

		private void btZapisz_Click(object sender, EventArgs e)
		{
			// An empty or non-numeric last number stops the save before the button is disabled.
			if (!int.TryParse(txtNumer.Text, out int nr))
			{
				cFunkcje.OknoWiadomosciInformacyjne("Nieprawidłowy ostatni numer");
				return;
			}
			btZapisz.Enabled = false;
			mTypDok.nr = nr;
			// A formula with none of the number tokens gets "/#n" appended, for example "F"
			// becomes "F/#n". The checks are case-sensitive, and "#5N" also counts as a number
			// token.
			if (txtFormula.Text.IndexOf("#n") < 0 & txtFormula.Text.IndexOf("#N") < 0 & txtFormula.Text.IndexOf("#2N") < 0 & txtFormula.Text.IndexOf("#3N") < 0 & txtFormula.Text.IndexOf("#5N") < 0)
				txtFormula.Text = txtFormula.Text + "/#n";
			// With monthly numbering checked and no "#m" or "#M" present, "/#m" is appended, so
			// "F/#n" becomes "F/#n/#m".
			if (txtFormula.Text.IndexOf("#m") < 0 & txtFormula.Text.IndexOf("#M") < 0 && cbMc.Checked == true)
				txtFormula.Text = txtFormula.Text + "/#m";
			// Only the stored format has backslashes turned into slashes and '[' removed. "F\#n["
			// is stored as "F/#n", while the text box still shows the unconverted text.
			mTypDok.format = txtFormula.Text.Replace('\\', '/').Replace("[", "");
			mTypDok.nazwa = txtNazwa.Text;
			mTypDok.Opis = txtOpis.Text;
			mTypDok.mc = cbMc.Checked == true ? 1 : 0;
			mTypDok.pokazKod = cbPokazKod.Checked == true ? 1 : 0;
			mTypDok.pokazEAN = cbPokazEAN.Checked == true ? 1 : 0;
			// Saves under the id from the last successful Ustaw.
			mTypDok.Zapisz(m_id);
			cFunkcje.OknoWiadomosciInformacyjne("Dane zostały zapisane");
			btZapisz.Enabled = true;
			// Reloads the shared parameters after the record is written.
			mDanePodstawowe.mParametry.Odswiez();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The disabled ListBox1 only displays help text about the formula
		/// tokens, and the description field starts hidden until Ustaw shows it.
		/// </summary>
		private void InitializeComponent()
		{
			btZapisz = new Button();
			lblDokument = new Label();
			cbMc = new CheckBox();
			txtNazwa = new TextBox();
			Label21 = new Label();
			txtFormula = new TextBox();
			Label1 = new Label();
			Label3 = new Label();
			ListBox1 = new ListBox();
			lblNazwa = new Label();
			txtOpis = new TextBox();
			lblOpis = new Label();
			txtNumer = new TextBoxIntegerBezMinus();
			cbPokazKod = new CheckBox();
			cbPokazEAN = new CheckBox();
			SuspendLayout();
			// btZapisz
			btZapisz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btZapisz.Location = new Point(470, 12);
			btZapisz.Name = "btZapisz";
			btZapisz.Size = new Size(75, 23);
			btZapisz.TabIndex = 104;
			btZapisz.Text = "Zapisz";
			btZapisz.UseVisualStyleBackColor = true;
			btZapisz.Click += new EventHandler(btZapisz_Click);
			// txtNumer
			txtNumer.Location = new Point(242, 113);
			txtNumer.Mask = null;
			txtNumer.MaxLength = 32767;
			txtNumer.Mulitiline = false;
			txtNumer.Name = "txtNumer";
			txtNumer.ScrollBars = ScrollBars.None;
			txtNumer.SelectionLength = 0;
			txtNumer.SelectionStart = 0;
			txtNumer.Size = new Size(68, 20);
			txtNumer.TabIndex = 3;
			txtNumer.Placeholder = "";
			txtNumer.TextAlign = HorizontalAlignment.Right;
			// lblDokument
			lblDokument.AutoSize = true;
			lblDokument.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
			lblDokument.Location = new Point(12, 15);
			lblDokument.Name = "lblDokument";
			lblDokument.Size = new Size(153, 17);
			lblDokument.TabIndex = 105;
			lblDokument.Text = "Numeracja dokumentu ";
			// cbMc
			cbMc.Location = new Point(242, 140);
			cbMc.Name = "cbMc";
			cbMc.Size = new Size(202, 23);
			cbMc.TabIndex = 4;
			cbMc.Text = "włącz miesięczną numerację";
			// txtNazwa
			txtNazwa.Location = new Point(242, 61);
			txtNazwa.MaxLength = 250;
			txtNazwa.Name = "txtNazwa";
			txtNazwa.Size = new Size(228, 23);
			txtNazwa.TabIndex = 1;
			// Label21
			Label21.Location = new Point(0, 61);
			Label21.Name = "Label21";
			Label21.Size = new Size(236, 28);
			Label21.TabIndex = 0;
			Label21.Text = "Nazwa dokumentu widoczna na wydrukach";
			Label21.TextAlign = ContentAlignment.TopRight;
			// txtFormula
			txtFormula.Location = new Point(242, 87);
			txtFormula.MaxLength = 50;
			txtFormula.Name = "txtFormula";
			txtFormula.Size = new Size(228, 23);
			txtFormula.TabIndex = 2;
			// Label1
			Label1.Location = new Point(77, 89);
			Label1.Name = "Label1";
			Label1.Size = new Size(159, 18);
			Label1.TabIndex = 107;
			Label1.Text = "Formuła";
			Label1.TextAlign = ContentAlignment.TopRight;
			// Label3
			Label3.Location = new Point(120, 113);
			Label3.Name = "Label3";
			Label3.Size = new Size(116, 20);
			Label3.TabIndex = 110;
			Label3.Text = "Ostatni numer";
			Label3.TextAlign = ContentAlignment.TopRight;
			// ListBox1
			ListBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			ListBox1.BackColor = SystemColors.Control;
			ListBox1.BorderStyle = BorderStyle.None;
			ListBox1.Enabled = false;
			ListBox1.Items.AddRange(new object[] {
				"Przykład typowej formuły F/#n/#R. ",
				"która generuje numer  F/5/2026 w przypadku wprowadzonego numeru 4 w polu \"Ostatni numer\".",
				"",
				"Oznaczenia interpretowane przez program w formule numeracji:",
				"\"#n\" - kolejny numer dokumentu",
				"\"#N\" - kolejny numer dokumentu formatu czterocyfrowego np: 0001",
				"\"#2N\" - kolejny numer dokumentu formatu dwucyfrowego np: 01",
				"\"#3N\" - kolejny numer dokumentu formatu trzycyfrowego np: 001",
				"\"#r\" - rok bieżący dwucyfrowy np: 03",
				"\"#R\" - rok bieżący czterocyfrowy np: 2026",
				"\"#m\" - bieżący miesiac np: 9",
				"\"#M\" - bieżący miesiac format dwu cyfrowy np: 09"});
			ListBox1.Location = new Point(15, 169);
			ListBox1.Name = "ListBox1";
			ListBox1.Size = new Size(530, 195);
			ListBox1.TabIndex = 113;
			// lblNazwa
			lblNazwa.Location = new Point(12, 40);
			lblNazwa.Name = "lblNazwa";
			lblNazwa.Size = new Size(458, 18);
			lblNazwa.TabIndex = 114;
			// txtOpis
			txtOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			txtOpis.Location = new Point(12, 387);
			txtOpis.Multiline = true;
			txtOpis.Name = "txtOpis";
			txtOpis.Size = new Size(533, 142);
			txtOpis.TabIndex = 5;
			txtOpis.Visible = false;
			// lblOpis
			lblOpis.Location = new Point(12, 366);
			lblOpis.Name = "lblOpis";
			lblOpis.Size = new Size(342, 18);
			lblOpis.TabIndex = 116;
			lblOpis.Text = "Opis automatycznie dodawany do nowego dokumentu";
			lblOpis.Visible = false;
			// cbPokazKod
			cbPokazKod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cbPokazKod.Location = new Point(232, 535);
			cbPokazKod.Name = "cbPokazKod";
			cbPokazKod.Size = new Size(238, 24);
			cbPokazKod.TabIndex = 117;
			cbPokazKod.Text = "włącz drukowanie  kodu towaru";
			// cbPokazEAN
			cbPokazEAN.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cbPokazEAN.Location = new Point(232, 565);
			cbPokazEAN.Name = "cbPokazEAN";
			cbPokazEAN.Size = new Size(238, 26);
			cbPokazEAN.TabIndex = 118;
			cbPokazEAN.Text = "włącz drukowanie kodu EAN ";
			// fUstawieniaNumeracja
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(557, 614);
			Controls.Add(cbPokazEAN);
			Controls.Add(cbPokazKod);
			Controls.Add(lblOpis);
			Controls.Add(txtOpis);
			Controls.Add(lblNazwa);
			Controls.Add(cbMc);
			Controls.Add(txtNazwa);
			Controls.Add(Label21);
			Controls.Add(txtFormula);
			Controls.Add(txtNumer);
			Controls.Add(Label1);
			Controls.Add(Label3);
			Controls.Add(ListBox1);
			Controls.Add(btZapisz);
			Controls.Add(lblDokument);
			FormBorderStyle = FormBorderStyle.None;
			Name = "fUstawieniaNumeracja";
			Text = "fUstawieniaNumeracja";
			Load += new EventHandler(fUstawieniaNumeracja_Load);
			ResumeLayout(false);
			PerformLayout();
		}

#pragma warning restore CA1416
	}
}
