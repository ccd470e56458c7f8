#pragma warning disable IDE1006 // Naming Styles

using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

partial class fDodajTowarNr : Form
{
    internal fDodajTowarNr()
    {
        InitializeComponent();
    }

    //Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;
    internal Button btAnuluj;
    internal Button btDodaj;
    internal TextBoxPlaceholder txtNazwa;
    internal Label Label4;
    internal TextBoxPlaceholder txtKod;
    internal Label Label3;
    internal Label Label5;
    internal TextBoxWartoscBezMinus txtIlosc;
    internal Button btLista;
    internal TextBoxPlaceholder txtNrSeryjny;
    internal Label Label10;
    internal TextBoxPlaceholder txtGw;
    internal Label Label1;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        btAnuluj = new Button();
        btDodaj = new Button();
        txtNazwa = new TextBoxPlaceholder();
        Label4 = new Label();
        txtKod = new TextBoxPlaceholder();
        Label3 = new Label();
        Label5 = new Label();
        btLista = new Button();
        txtNrSeryjny = new TextBoxPlaceholder();
        Label10 = new Label();
        txtGw = new TextBoxPlaceholder();
        Label1 = new Label();
        txtIlosc = new TextBoxWartoscBezMinus();
        SuspendLayout();
        // 
        // btAnuluj
        // 
        btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btAnuluj.Location = new System.Drawing.Point(326, 201);
        btAnuluj.Name = "btAnuluj";
        btAnuluj.Size = new System.Drawing.Size(75, 23);
        btAnuluj.TabIndex = 20;
        btAnuluj.Text = "&Anuluj";
        btAnuluj.Click += new EventHandler(btAnuluj_Click);
        // 
        // btDodaj
        // 
        btDodaj.AccessibleDescription = "";
        btDodaj.AccessibleName = "";
        btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btDodaj.Enabled = false;
        btDodaj.Location = new System.Drawing.Point(245, 201);
        btDodaj.Name = "btDodaj";
        btDodaj.Size = new System.Drawing.Size(75, 23);
        btDodaj.TabIndex = 19;
        btDodaj.Tag = "";
        btDodaj.Text = "&Dodaj";
        btDodaj.Click += new EventHandler(btDodaj_Click);
        // 
        // txtNazwa
        // 
        txtNazwa.BorderStyle = BorderStyle.Fixed3D;
        txtNazwa.FontPlaceholder = null;
        txtNazwa.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtNazwa.Location = new System.Drawing.Point(60, 41);
        txtNazwa.Mask = "";
        txtNazwa.MaxLength = 2000;
        txtNazwa.Mulitiline = true;
        txtNazwa.Name = "txtNazwa";
        txtNazwa.Placeholder = "Nazwa Towaru";
        txtNazwa.ScrollBars = ScrollBars.None;
        txtNazwa.SelectionLength = 0;
        txtNazwa.SelectionStart = 0;
        txtNazwa.Size = new System.Drawing.Size(342, 50);
        txtNazwa.TabIndex = 3;
        txtNazwa.TextAlign = HorizontalAlignment.Left;
        txtNazwa.KeyPress += new KeyPressEventHandler(txtNazwa_KeyPress);
        // 
        // Label4
        // 
        Label4.Location = new System.Drawing.Point(2, 41);
        Label4.Name = "Label4";
        Label4.Size = new System.Drawing.Size(52, 23);
        Label4.TabIndex = 2;
        Label4.Text = "Nazwa";
        Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtKod
        // 
        txtKod.BorderStyle = BorderStyle.Fixed3D;
        txtKod.Enabled = false;
        txtKod.FontPlaceholder = null;
        txtKod.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtKod.Location = new System.Drawing.Point(60, 12);
        txtKod.Mask = "";
        txtKod.MaxLength = 15;
        txtKod.Mulitiline = false;
        txtKod.Name = "txtKod";
        txtKod.Placeholder = "Kod Towaru";
        txtKod.ScrollBars = ScrollBars.None;
        txtKod.SelectionLength = 0;
        txtKod.SelectionStart = 0;
        txtKod.Size = new System.Drawing.Size(136, 23);
        txtKod.TabIndex = 1;
        txtKod.TextAlign = HorizontalAlignment.Left;
        txtKod.KeyPress += new KeyPressEventHandler(txtKod_KeyPress);
        // 
        // Label3
        // 
        Label3.Location = new System.Drawing.Point(2, 12);
        Label3.Name = "Label3";
        Label3.Size = new System.Drawing.Size(52, 23);
        Label3.TabIndex = 0;
        Label3.Text = "Kod";
        Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Label5
        // 
        Label5.Location = new System.Drawing.Point(4, 97);
        Label5.Name = "Label5";
        Label5.Size = new System.Drawing.Size(86, 23);
        Label5.TabIndex = 9;
        Label5.Text = "Ilość";
        Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btLista
        // 
        btLista.Location = new System.Drawing.Point(332, 10);
        btLista.Name = "btLista";
        btLista.Size = new System.Drawing.Size(70, 22);
        btLista.TabIndex = 4;
        btLista.Text = "Lista";
        btLista.Click += new EventHandler(btLista_Click);
        // 
        // txtNrSeryjny
        // 
        txtNrSeryjny.BorderStyle = BorderStyle.Fixed3D;
        txtNrSeryjny.FontPlaceholder = null;
        txtNrSeryjny.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtNrSeryjny.Location = new System.Drawing.Point(96, 126);
        txtNrSeryjny.Mask = null;
        txtNrSeryjny.MaxLength = 32767;
        txtNrSeryjny.Mulitiline = false;
        txtNrSeryjny.Name = "txtNrSeryjny";
        txtNrSeryjny.Placeholder = "Numer seryjny";
        txtNrSeryjny.ScrollBars = ScrollBars.None;
        txtNrSeryjny.SelectionLength = 0;
        txtNrSeryjny.SelectionStart = 0;
        txtNrSeryjny.Size = new System.Drawing.Size(304, 23);
        txtNrSeryjny.TabIndex = 11;
        txtNrSeryjny.TextAlign = HorizontalAlignment.Left;
        txtNrSeryjny.KeyPress += new KeyPressEventHandler(txtNrSeryjny_KeyPress);
        // 
        // Label10
        // 
        Label10.Location = new System.Drawing.Point(2, 126);
        Label10.Name = "Label10";
        Label10.Size = new System.Drawing.Size(88, 23);
        Label10.TabIndex = 21;
        Label10.Text = "Numer seryjny";
        Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtGw
        // 
        txtGw.BorderStyle = BorderStyle.Fixed3D;
        txtGw.FontPlaceholder = null;
        txtGw.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtGw.Location = new System.Drawing.Point(96, 155);
        txtGw.Mask = null;
        txtGw.MaxLength = 10;
        txtGw.Mulitiline = false;
        txtGw.Name = "txtGw";
        txtGw.Placeholder = "Gwarancja";
        txtGw.ScrollBars = ScrollBars.None;
        txtGw.SelectionLength = 0;
        txtGw.SelectionStart = 0;
        txtGw.Size = new System.Drawing.Size(100, 23);
        txtGw.TabIndex = 12;
        txtGw.TextAlign = HorizontalAlignment.Left;
        txtGw.KeyPress += new KeyPressEventHandler(txtGw_KeyPress);
        // 
        // Label1
        // 
        Label1.Location = new System.Drawing.Point(8, 155);
        Label1.Name = "Label1";
        Label1.Size = new System.Drawing.Size(82, 23);
        Label1.TabIndex = 23;
        Label1.Text = "Gwarancja";
        Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtIlosc
        // 
        txtIlosc.BorderStyle = BorderStyle.Fixed3D;
        txtIlosc.Enabled = false;
        txtIlosc.FontPlaceholder = null;
        txtIlosc.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtIlosc.Location = new System.Drawing.Point(96, 97);
        txtIlosc.Mask = null;
        txtIlosc.MaxLength = 32767;
        txtIlosc.Mulitiline = false;
        txtIlosc.Name = "txtIlosc";
        txtIlosc.Placeholder = "";
        txtIlosc.ScrollBars = ScrollBars.None;
        txtIlosc.SelectionLength = 0;
        txtIlosc.SelectionStart = 0;
        txtIlosc.Size = new System.Drawing.Size(100, 23);
        txtIlosc.TabIndex = 10;
        txtIlosc.TextAlign = HorizontalAlignment.Right;
        txtIlosc.KeyPress += new KeyPressEventHandler(txtIlosc_KeyPress);
        // 
        // fDodajTowarNr
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new System.Drawing.Size(413, 236);
        Controls.Add(txtGw);
        Controls.Add(Label1);
        Controls.Add(txtNrSeryjny);
        Controls.Add(Label10);
        Controls.Add(btLista);
        Controls.Add(txtIlosc);
        Controls.Add(Label5);
        Controls.Add(txtNazwa);
        Controls.Add(Label4);
        Controls.Add(txtKod);
        Controls.Add(Label3);
        Controls.Add(btAnuluj);
        Controls.Add(btDodaj);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = ZaldeVel.Properties.Resources.a2;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "fDodajTowarNr";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Dodaj Towar";
        Activated += new EventHandler(fDodajTowarNr_Activated);
        FormClosed += new FormClosedEventHandler(fDodajTowarNr_FormClosed);
        Load += new EventHandler(fDodajTowarNr_Load);
        ResumeLayout(false);
    }
}
