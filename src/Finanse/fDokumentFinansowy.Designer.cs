using System;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel;
using ZaldeVel.Kontrahenci;

namespace ZaldeVel.Finanse
{
        partial class fDokumentFinansowy : System.Windows.Forms.Form
        {
                internal fDokumentFinansowy()
                {
                        InitializeComponent();
                        this.KeyPreview = true;
                }

                // Metoda Dispose zastępuje szablon wygenerowany przez Form Designer, żeby wyczyścić listę komponentów
                protected override void Dispose(bool disposing)
                {
                        if (disposing && components is not null)
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                private System.ComponentModel.IContainer components;

                // UWAGA: ta procedura jest wymagana przez Projektanta Windows Form
                // Do jej modyfikacji można używać Projektanta Windows Form.  
                // Nie należy modyfikować jej w edytorze kodu.
                private void InitializeComponent()
                {
                        this.components = new System.ComponentModel.Container();
                        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDokumentFinansowy));
                        this.Label1 = new System.Windows.Forms.Label();
                        this.txtNrDok = new System.Windows.Forms.TextBox();
                        this.GroupBox1 = new System.Windows.Forms.GroupBox();
                        this.btLista = new System.Windows.Forms.Button();
                        this.txtNazwa = new TextBoxPlaceholder();
                        this.Label4 = new System.Windows.Forms.Label();
                        this.txtKod = new TextBoxPlaceholder();
                        this.Label3 = new System.Windows.Forms.Label();
                        this.txtNip = new TextBoxPlaceholder();
                        this.Label2 = new System.Windows.Forms.Label();
                        this.lSprzedazy = new System.Windows.Forms.Label();
                        this.txtOpis = new TextBoxPlaceholder();
                        this.btAnuluj = new System.Windows.Forms.Button();
                        this.btZapisz = new System.Windows.Forms.Button();
                        this.Label13 = new System.Windows.Forms.Label();
                        this.cbWystawiajacy = new System.Windows.Forms.ComboBox();
                        this.txtRozliczone = new TextBoxWartosc();
                        this.Label12 = new System.Windows.Forms.Label();
                        this.txtDataSp = new System.Windows.Forms.DateTimePicker();
                        this.txtDoRoliczenia = new TextBoxWartosc();
                        this.Label5 = new System.Windows.Forms.Label();
                        this.Label6 = new System.Windows.Forms.Label();
                        this.txtKwota = new TextBoxWartosc();
                        this.Label7 = new System.Windows.Forms.Label();
                        this.cbRozliczona = new System.Windows.Forms.CheckBox();
                        this.Tabelka = new System.Windows.Forms.DataGridView();
                        this.D_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.id2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                        this.poz_termin = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.poz_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.poz_kwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.rozliczono = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.dok_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.koszt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
                        this.txtNr = new TextBoxIntegerBezMinus();
                        this.btNotatka = new System.Windows.Forms.Button();
                        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                        this.GroupBox1.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.Tabelka)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // Label1
                        // 
                        this.Label1.Location = new System.Drawing.Point(8, 7);
                        this.Label1.Name = "Label1";
                        this.Label1.Size = new System.Drawing.Size(26, 23);
                        this.Label1.TabIndex = 0;
                        this.Label1.Text = "Nr";
                        this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // txtNrDok
                        // 
                        this.txtNrDok.Enabled = false;
                        this.txtNrDok.Location = new System.Drawing.Point(81, 7);
                        this.txtNrDok.Name = "txtNrDok";
                        this.txtNrDok.Size = new System.Drawing.Size(83, 23);
                        this.txtNrDok.TabIndex = 1;
                        // 
                        // GroupBox1
                        // 
                        this.GroupBox1.Controls.Add(this.btLista);
                        this.GroupBox1.Controls.Add(this.txtNazwa);
                        this.GroupBox1.Controls.Add(this.Label4);
                        this.GroupBox1.Controls.Add(this.txtKod);
                        this.GroupBox1.Controls.Add(this.Label3);
                        this.GroupBox1.Controls.Add(this.txtNip);
                        this.GroupBox1.Controls.Add(this.Label2);
                        this.GroupBox1.Location = new System.Drawing.Point(6, 30);
                        this.GroupBox1.Name = "GroupBox1";
                        this.GroupBox1.Size = new System.Drawing.Size(366, 80);
                        this.GroupBox1.TabIndex = 2;
                        this.GroupBox1.TabStop = false;
                        // 
                        // btLista
                        // 
                        this.btLista.Location = new System.Drawing.Point(306, 21);
                        this.btLista.Name = "btLista";
                        this.btLista.Size = new System.Drawing.Size(52, 22);
                        this.btLista.TabIndex = 9;
                        this.btLista.Text = "Lista";
                        this.btLista.Visible = false;
                        this.btLista.Click += new System.EventHandler(this.btLista_Click);
                        // 
                        // txtNazwa
                        // 
                        this.txtNazwa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtNazwa.FontPlaceholder = null;
                        this.txtNazwa.ForeColorPlaceholder = Color.Empty;
                        this.txtNazwa.Location = new System.Drawing.Point(60, 50);
                        this.txtNazwa.Mask = null;
                        this.txtNazwa.MaxLength = 15;
                        this.txtNazwa.Mulitiline = false;
                        this.txtNazwa.Name = "txtNazwa";
                        this.txtNazwa.Placeholder = "Nazwa Kontrahenta";
                        this.txtNazwa.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtNazwa.SelectionLength = 0;
                        this.txtNazwa.SelectionStart = 0;
                        this.txtNazwa.Size = new System.Drawing.Size(298, 23);
                        this.txtNazwa.TabIndex = 8;
                        this.txtNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        this.txtNazwa.KeyPress += new KeyPressEventHandler(this.txtNazwa_KeyPress);
                        this.txtNazwa.KeyUp += new KeyEventHandler(this.txtNazwa_KeyUp);
                        // 
                        // Label4
                        // 
                        this.Label4.Location = new System.Drawing.Point(6, 50);
                        this.Label4.Name = "Label4";
                        this.Label4.Size = new System.Drawing.Size(52, 23);
                        this.Label4.TabIndex = 7;
                        this.Label4.Text = "Nazwa";
                        this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // txtKod
                        // 
                        this.txtKod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtKod.FontPlaceholder = null;
                        this.txtKod.ForeColorPlaceholder = Color.Empty;
                        this.txtKod.Location = new System.Drawing.Point(198, 22);
                        this.txtKod.Mask = null;
                        this.txtKod.MaxLength = 15;
                        this.txtKod.Mulitiline = false;
                        this.txtKod.Name = "txtKod";
                        this.txtKod.Placeholder = "Kod Kontrahenta";
                        this.txtKod.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtKod.SelectionLength = 0;
                        this.txtKod.SelectionStart = 0;
                        this.txtKod.Size = new System.Drawing.Size(100, 23);
                        this.txtKod.TabIndex = 6;
                        this.txtKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        this.txtKod.KeyPress += new KeyPressEventHandler(this.txtKod_KeyPress);
                        this.txtKod.KeyUp += new KeyEventHandler(this.txtKod_KeyUp);
                        // 
                        // Label3
                        // 
                        this.Label3.Location = new System.Drawing.Point(160, 22);
                        this.Label3.Name = "Label3";
                        this.Label3.Size = new System.Drawing.Size(34, 25);
                        this.Label3.TabIndex = 5;
                        this.Label3.Text = "Kod";
                        this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // txtNip
                        // 
                        this.txtNip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtNip.FontPlaceholder = null;
                        this.txtNip.ForeColorPlaceholder = Color.Empty;
                        this.txtNip.Location = new System.Drawing.Point(60, 22);
                        this.txtNip.Mask = null;
                        this.txtNip.MaxLength = 15;
                        this.txtNip.Mulitiline = false;
                        this.txtNip.Name = "txtNip";
                        this.txtNip.Placeholder = "NIP";
                        this.txtNip.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtNip.SelectionLength = 0;
                        this.txtNip.SelectionStart = 0;
                        this.txtNip.Size = new System.Drawing.Size(98, 23);
                        this.txtNip.TabIndex = 4;
                        this.txtNip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        this.txtNip.KeyPress += new KeyPressEventHandler(this.txtNip_KeyPress);
                        this.txtNip.KeyUp += new KeyEventHandler(this.txtNip_KeyUp);
                        // 
                        // Label2
                        // 
                        this.Label2.Location = new System.Drawing.Point(20, 22);
                        this.Label2.Name = "Label2";
                        this.Label2.Size = new System.Drawing.Size(36, 23);
                        this.Label2.TabIndex = 3;
                        this.Label2.Text = "NIP";
                        this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // lSprzedazy
                        // 
                        this.lSprzedazy.Location = new System.Drawing.Point(186, 7);
                        this.lSprzedazy.Name = "lSprzedazy";
                        this.lSprzedazy.Size = new System.Drawing.Size(102, 23);
                        this.lSprzedazy.TabIndex = 9;
                        this.lSprzedazy.Text = "Data płatności";
                        this.lSprzedazy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // txtOpis
                        // 
                        this.txtOpis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                        this.txtOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtOpis.FontPlaceholder = null;
                        this.txtOpis.ForeColorPlaceholder = Color.Empty;
                        this.txtOpis.Location = new System.Drawing.Point(418, 67);
                        this.txtOpis.Mask = null;
                        this.txtOpis.MaxLength = 255;
                        this.txtOpis.Mulitiline = true;
                        this.txtOpis.Name = "txtOpis";
                        this.txtOpis.Placeholder = "Opis";
                        this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtOpis.SelectionLength = 0;
                        this.txtOpis.SelectionStart = 0;
                        this.txtOpis.Size = new System.Drawing.Size(299, 43);
                        this.txtOpis.TabIndex = 12;
                        this.txtOpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        this.txtOpis.KeyPress += new KeyPressEventHandler(this.txtOpis_KeyPress);
                        // 
                        // btAnuluj
                        // 
                        this.btAnuluj.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.btAnuluj.Location = new System.Drawing.Point(642, 363);
                        this.btAnuluj.Name = "btAnuluj";
                        this.btAnuluj.Size = new System.Drawing.Size(75, 23);
                        this.btAnuluj.TabIndex = 17;
                        this.btAnuluj.Text = "Anuluj ";
                        this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
                        // 
                        // btZapisz
                        // 
                        this.btZapisz.AccessibleDescription = "";
                        this.btZapisz.AccessibleName = "";
                        this.btZapisz.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.btZapisz.Location = new System.Drawing.Point(558, 364);
                        this.btZapisz.Name = "btZapisz";
                        this.btZapisz.Size = new System.Drawing.Size(78, 23);
                        this.btZapisz.TabIndex = 16;
                        this.btZapisz.Tag = "";
                        this.btZapisz.Text = "Zapisz(F12)";
                        this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
                        // 
                        // Label13
                        // 
                        this.Label13.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
                        this.Label13.Location = new System.Drawing.Point(12, 364);
                        this.Label13.Name = "Label13";
                        this.Label13.Size = new System.Drawing.Size(156, 23);
                        this.Label13.TabIndex = 25;
                        this.Label13.Text = "Wystawiający dokument";
                        this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // cbWystawiajacy
                        // 
                        this.cbWystawiajacy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                        this.cbWystawiajacy.Location = new System.Drawing.Point(168, 364);
                        this.cbWystawiajacy.Name = "cbWystawiajacy";
                        this.cbWystawiajacy.Size = new System.Drawing.Size(273, 23);
                        this.cbWystawiajacy.TabIndex = 15;
                        this.cbWystawiajacy.KeyPress += new KeyPressEventHandler(this.cbWystawiajacy_KeyPress);
                        // 
                        // txtRozliczone
                        // 
                        this.txtRozliczone.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.txtRozliczone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtRozliczone.Enabled = false;
                        this.txtRozliczone.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
                        this.txtRozliczone.FontPlaceholder = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
                        this.txtRozliczone.ForeColorPlaceholder = Color.Empty;
                        this.txtRozliczone.Location = new System.Drawing.Point(343, 306);
                        this.txtRozliczone.Mask = null;
                        this.txtRozliczone.MaxLength = 15;
                        this.txtRozliczone.Mulitiline = false;
                        this.txtRozliczone.Name = "txtRozliczone";
                        this.txtRozliczone.Placeholder = "";
                        this.txtRozliczone.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtRozliczone.SelectionLength = 0;
                        this.txtRozliczone.SelectionStart = 0;
                        this.txtRozliczone.Size = new System.Drawing.Size(112, 23);
                        this.txtRozliczone.TabIndex = 36;
                        this.txtRozliczone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        // 
                        // Label12
                        // 
                        this.Label12.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.Label12.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
                        this.Label12.Location = new System.Drawing.Point(251, 307);
                        this.Label12.Name = "Label12";
                        this.Label12.Size = new System.Drawing.Size(86, 23);
                        this.Label12.TabIndex = 35;
                        this.Label12.Text = "Rozliczone";
                        this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // txtDataSp
                        // 
                        this.txtDataSp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                        this.txtDataSp.Location = new System.Drawing.Point(294, 7);
                        this.txtDataSp.Name = "txtDataSp";
                        this.txtDataSp.Size = new System.Drawing.Size(78, 23);
                        this.txtDataSp.TabIndex = 10;
                        this.txtDataSp.KeyPress += new KeyPressEventHandler(this.txtDataSp_KeyPress);
                        this.txtDataSp.Leave += new EventHandler(this.txtDataSp_Leave);
                        // 
                        // txtDoRoliczenia
                        // 
                        this.txtDoRoliczenia.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.txtDoRoliczenia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtDoRoliczenia.Enabled = false;
                        this.txtDoRoliczenia.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
                        this.txtDoRoliczenia.FontPlaceholder = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
                        this.txtDoRoliczenia.ForeColorPlaceholder = Color.Empty;
                        this.txtDoRoliczenia.Location = new System.Drawing.Point(603, 306);
                        this.txtDoRoliczenia.Mask = null;
                        this.txtDoRoliczenia.MaxLength = 15;
                        this.txtDoRoliczenia.Mulitiline = false;
                        this.txtDoRoliczenia.Name = "txtDoRoliczenia";
                        this.txtDoRoliczenia.Placeholder = "";
                        this.txtDoRoliczenia.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtDoRoliczenia.SelectionLength = 0;
                        this.txtDoRoliczenia.SelectionStart = 0;
                        this.txtDoRoliczenia.Size = new System.Drawing.Size(112, 23);
                        this.txtDoRoliczenia.TabIndex = 38;
                        this.txtDoRoliczenia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        // 
                        // Label5
                        // 
                        this.Label5.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.Label5.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
                        this.Label5.Location = new System.Drawing.Point(461, 306);
                        this.Label5.Name = "Label5";
                        this.Label5.Size = new System.Drawing.Size(136, 24);
                        this.Label5.TabIndex = 37;
                        this.Label5.Text = "Do rozliczenia pozostało";
                        this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // Label6
                        // 
                        this.Label6.Location = new System.Drawing.Point(378, 67);
                        this.Label6.Name = "Label6";
                        this.Label6.Size = new System.Drawing.Size(34, 23);
                        this.Label6.TabIndex = 39;
                        this.Label6.Text = "Opis";
                        this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // txtKwota
                        // 
                        this.txtKwota.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtKwota.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
                        this.txtKwota.FontPlaceholder = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
                        this.txtKwota.ForeColorPlaceholder = Color.Empty;
                        this.txtKwota.Location = new System.Drawing.Point(471, 7);
                        this.txtKwota.Mask = null;
                        this.txtKwota.MaxLength = 15;
                        this.txtKwota.Mulitiline = false;
                        this.txtKwota.Name = "txtKwota";
                        this.txtKwota.Placeholder = "";
                        this.txtKwota.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtKwota.SelectionLength = 0;
                        this.txtKwota.SelectionStart = 0;
                        this.txtKwota.Size = new System.Drawing.Size(122, 23);
                        this.txtKwota.TabIndex = 11;
                        this.txtKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.txtKwota.KeyPress += new KeyPressEventHandler(this.txtKwota_KeyPress);
                        this.txtKwota.KeyUp += new KeyEventHandler(this.txtKwota_KeyUp);
                        this.txtKwota.Leave += new EventHandler(this.txtKwota_Leave);
                        // 
                        // Label7
                        // 
                        this.Label7.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
                        this.Label7.Location = new System.Drawing.Point(391, 7);
                        this.Label7.Name = "Label7";
                        this.Label7.Size = new System.Drawing.Size(74, 23);
                        this.Label7.TabIndex = 40;
                        this.Label7.Text = "Kwota";
                        this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        // 
                        // cbRozliczona
                        // 
                        this.cbRozliczona.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.cbRozliczona.AutoSize = true;
                        this.cbRozliczona.Location = new System.Drawing.Point(118, 310);
                        this.cbRozliczona.Name = "cbRozliczona";
                        this.cbRozliczona.Size = new System.Drawing.Size(127, 19);
                        this.cbRozliczona.TabIndex = 14;
                        this.cbRozliczona.Text = "płatność rozliczona";
                        this.cbRozliczona.UseVisualStyleBackColor = true;
                        this.cbRozliczona.CheckedChanged += new EventHandler(this.cbRozliczona_CheckedChanged);
                        // 
                        // Tabelka
                        // 
                        this.Tabelka.AllowUserToAddRows = false;
                        this.Tabelka.AllowUserToDeleteRows = false;
                        this.Tabelka.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                        this.Tabelka.BackgroundColor = System.Drawing.SystemColors.Control;
                        this.Tabelka.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.Tabelka.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
                        dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
                        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        this.Tabelka.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
                        this.Tabelka.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        this.Tabelka.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.D_id, this.id2, this.poz_termin, this.poz_data, this.nazwa, this.poz_kwota, this.rozliczono, this.dok_id, this.koszt_id });
                        this.Tabelka.Enabled = false;
                        this.Tabelka.Location = new System.Drawing.Point(6, 116);
                        this.Tabelka.MultiSelect = false;
                        this.Tabelka.Name = "Tabelka";
                        this.Tabelka.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
                        this.Tabelka.RowHeadersVisible = false;
                        this.Tabelka.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                        this.Tabelka.ShowCellErrors = false;
                        this.Tabelka.ShowCellToolTips = false;
                        this.Tabelka.ShowEditingIcon = false;
                        this.Tabelka.ShowRowErrors = false;
                        this.Tabelka.Size = new System.Drawing.Size(711, 184);
                        this.Tabelka.StandardTab = true;
                        this.Tabelka.TabIndex = 13;
                        this.Tabelka.TabStop = false;
                        this.Tabelka.CellClick += new DataGridViewCellEventHandler(this.Tabelka_CellClick);
                        this.Tabelka.CellContentClick += new DataGridViewCellEventHandler(this.Tabelka_CellContentClick);
                        this.Tabelka.CellEndEdit += new DataGridViewCellEventHandler(this.Tabelka_CellEndEdit);
                        this.Tabelka.CellMouseDown += new DataGridViewCellMouseEventHandler(this.Tabelka_CellMouseDown);
                        this.Tabelka.CellParsing += new DataGridViewCellParsingEventHandler(this.Tabelka_CellParsing);
                        this.Tabelka.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.Tabelka_EditingControlShowing);
                        // 
                        // D_id
                        // 
                        this.D_id.DataPropertyName = "id";
                        this.D_id.HeaderText = "id";
                        this.D_id.Name = "D_id";
                        this.D_id.Visible = false;
                        // 
                        // id2
                        // 
                        this.id2.DataPropertyName = "id2";
                        this.id2.HeaderText = "";
                        this.id2.Name = "id2";
                        this.id2.ReadOnly = true;
                        this.id2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                        this.id2.Width = 30;
                        // 
                        // poz_termin
                        // 
                        this.poz_termin.DataPropertyName = "poz_termin";
                        dataGridViewCellStyle2.Format = "d";
                        dataGridViewCellStyle2.NullValue = null;
                        this.poz_termin.DefaultCellStyle = dataGridViewCellStyle2;
                        this.poz_termin.HeaderText = "Termin";
                        this.poz_termin.Name = "poz_termin";
                        this.poz_termin.ReadOnly = true;
                        this.poz_termin.Width = 80;
                        // 
                        // poz_data
                        // 
                        this.poz_data.DataPropertyName = "poz_data";
                        this.poz_data.HeaderText = "Data wystawienia";
                        this.poz_data.Name = "poz_data";
                        this.poz_data.ReadOnly = true;
                        // 
                        // nazwa
                        // 
                        this.nazwa.DataPropertyName = "nazwa";
                        this.nazwa.HeaderText = "Dokument";
                        this.nazwa.Name = "nazwa";
                        this.nazwa.ReadOnly = true;
                        this.nazwa.Width = 200;
                        // 
                        // poz_kwota
                        // 
                        this.poz_kwota.DataPropertyName = "poz_kwota";
                        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                        dataGridViewCellStyle3.Format = "N2";
                        dataGridViewCellStyle3.NullValue = null;
                        this.poz_kwota.DefaultCellStyle = dataGridViewCellStyle3;
                        this.poz_kwota.HeaderText = "Do rozliczenia";
                        this.poz_kwota.Name = "poz_kwota";
                        this.poz_kwota.ReadOnly = true;
                        this.poz_kwota.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                        // 
                        // rozliczono
                        // 
                        this.rozliczono.DataPropertyName = "rozliczono";
                        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                        dataGridViewCellStyle4.Format = "N2";
                        dataGridViewCellStyle4.NullValue = "0";
                        this.rozliczono.DefaultCellStyle = dataGridViewCellStyle4;
                        this.rozliczono.HeaderText = "Rozliczenie";
                        this.rozliczono.Name = "rozliczono";
                        // 
                        // dok_id
                        // 
                        this.dok_id.DataPropertyName = "dok_id";
                        this.dok_id.HeaderText = "dok_id";
                        this.dok_id.Name = "dok_id";
                        this.dok_id.Visible = false;
                        // 
                        // koszt_id
                        // 
                        this.koszt_id.DataPropertyName = "koszt_id";
                        this.koszt_id.HeaderText = "koszt_id";
                        this.koszt_id.Name = "koszt_id";
                        this.koszt_id.Visible = false;
                        // 
                        // txtNr
                        // 
                        this.txtNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.txtNr.FontPlaceholder = null;
                        this.txtNr.ForeColorPlaceholder = Color.Empty;
                        this.txtNr.Location = new System.Drawing.Point(40, 7);
                        this.txtNr.Mask = null;
                        this.txtNr.MaxLength = 10;
                        this.txtNr.Mulitiline = false;
                        this.txtNr.Name = "txtNr";
                        this.txtNr.Placeholder = "";
                        this.txtNr.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.txtNr.SelectionLength = 0;
                        this.txtNr.SelectionStart = 0;
                        this.txtNr.Size = new System.Drawing.Size(35, 23);
                        this.txtNr.TabIndex = 0;
                        this.txtNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        this.txtNr.Leave += new EventHandler(this.txtNr_Leave);
                        // 
                        // btNotatka
                        // 
                        this.btNotatka.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
                        this.btNotatka.FlatAppearance.BorderSize = 0;
                        this.btNotatka.FlatAppearance.MouseDownBackColor = Color.Transparent;
                        this.btNotatka.FlatAppearance.MouseOverBackColor = Color.Transparent;
                        this.btNotatka.FlatStyle = FlatStyle.Flat;
                        this.btNotatka.Image = (Image)resources.GetObject("btNotatka.Image");
                        this.btNotatka.Location = new System.Drawing.Point(533, 362);
                        this.btNotatka.Name = "btNotatka";
                        this.btNotatka.Size = new System.Drawing.Size(19, 24);
                        this.btNotatka.TabIndex = 41;
                        this.btNotatka.Tag = "";
                        this.toolTip1.SetToolTip(this.btNotatka, "Notatka");
                        this.btNotatka.UseVisualStyleBackColor = true;
                        this.btNotatka.Click += new EventHandler(this.btNotatka_Click);
                        this.btNotatka.MouseDown += new MouseEventHandler(this.btNotatka_MouseDown);
                        this.btNotatka.MouseUp += new MouseEventHandler(this.btNotatka_MouseUp);
                        // 
                        // fDokumentFinansowy
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                        this.ClientSize = new System.Drawing.Size(729, 398);
                        this.Controls.Add(this.btNotatka);
                        this.Controls.Add(this.txtNr);
                        this.Controls.Add(this.Tabelka);
                        this.Controls.Add(this.cbRozliczona);
                        this.Controls.Add(this.txtKwota);
                        this.Controls.Add(this.Label7);
                        this.Controls.Add(this.Label6);
                        this.Controls.Add(this.txtDoRoliczenia);
                        this.Controls.Add(this.Label5);
                        this.Controls.Add(this.txtDataSp);
                        this.Controls.Add(this.txtRozliczone);
                        this.Controls.Add(this.Label12);
                        this.Controls.Add(this.cbWystawiajacy);
                        this.Controls.Add(this.Label13);
                        this.Controls.Add(this.btAnuluj);
                        this.Controls.Add(this.btZapisz);
                        this.Controls.Add(this.txtOpis);
                        this.Controls.Add(this.lSprzedazy);
                        this.Controls.Add(this.GroupBox1);
                        this.Controls.Add(this.txtNrDok);
                        this.Controls.Add(this.Label1);
                        this.Icon = Properties.Resources.a2;
                        this.Name = "fDokumentFinansowy";
                        this.StartPosition = FormStartPosition.Manual;
                        this.Text = "Dokument ";
                        this.FormClosed += new FormClosedEventHandler(this.fDokumentFinansowy_FormClosed);
                        this.Load += new EventHandler(this.fDokumentFinansowy_Load);
                        this.GroupBox1.ResumeLayout(false);
                        ((System.ComponentModel.ISupportInitialize)(this.Tabelka)).EndInit();
                        this.ResumeLayout(false);
                        this.PerformLayout();

                }

                private static string nazwaFormy = "DokKP";
                internal DateTimePicker txtDataSp;
                public TextBoxWartosc txtDoRoliczenia;
                protected Label Label5;
                protected Label Label6;
                public TextBoxWartosc txtKwota;
                internal CheckBox cbRozliczona;
                internal DataGridView Tabelka;
                internal DataGridViewTextBoxColumn D_id;
                internal DataGridViewCheckBoxColumn id2;
                internal DataGridViewTextBoxColumn poz_termin;
                internal DataGridViewTextBoxColumn poz_data;
                internal DataGridViewTextBoxColumn nazwa;
                internal DataGridViewTextBoxColumn poz_kwota;
                internal DataGridViewTextBoxColumn rozliczono;
                internal DataGridViewTextBoxColumn dok_id;
                internal DataGridViewTextBoxColumn koszt_id;
                protected Label Label7;
                protected Label Label1;
                protected TextBox txtNrDok;
                protected GroupBox GroupBox1;
                protected TextBoxPlaceholder txtNazwa;
                protected Label Label4;
                protected TextBoxPlaceholder txtKod;
                protected Label Label3;
                protected TextBoxPlaceholder txtNip;
                protected Label Label2;
                protected TextBoxPlaceholder txtOpis;
                protected Button btAnuluj;
                protected Button btZapisz;
                protected Button btLista;
                protected Label Label13;
                protected ComboBox cbWystawiajacy;
                protected Label lSprzedazy;
                public TextBoxWartosc txtRozliczone;
                protected Label Label12;
                protected TextBoxIntegerBezMinus txtNr;
                protected Button btNotatka;
                private ToolTip toolTip1;

        }
}
