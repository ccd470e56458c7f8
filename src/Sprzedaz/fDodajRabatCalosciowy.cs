/*
 * Dialog that reads one discount percentage and exposes it through Procent and Ok for the caller
 * to check after it closes. Confirming keeps the dialog open with focus in the box when the text
 * does not parse, while cancelling closes it with Ok false.
 */
using System;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal class fDodajRabatCalosciowy : Form
{
    private decimal _procent;

    private bool _ok;

    private System.ComponentModel.IContainer components;

    private Label label1;

    private Label label2;

    private TextBoxWartosc txtRabat;

    private Label label3;

    private Label label4;

    private Button btZatwierdz;

    private Button btAnuluj;

    public decimal Procent => _procent;

    public bool Ok => _ok;

    public fDodajRabatCalosciowy()
    {
        InitializeComponent();
    }

    private void btAnuluj_Click(object sender, EventArgs e)
    {
        _ok = false;
        Close();
    }

    private void btZatwierdz_Click(object sender, EventArgs e)
    {
        // Set only after a successful parse, so an unparsable entry does not confirm.
        _ok = false;
        try
        {
            // Parses with the current culture's number format. Any decimal is taken as is, so
            // "150" yields 150.
            _procent = Convert.ToDecimal(txtRabat.Text);
            _ok = true;
        }
        catch
        {
            // Clears the value so that an earlier successful entry is not left behind in Procent.
            _procent = 0m;
            txtRabat.Focus();
            return;
        }
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        label1 = new Label();
        label2 = new Label();
        txtRabat = new TextBoxWartosc();
        label3 = new Label();
        label4 = new Label();
        btZatwierdz = new Button();
        btAnuluj = new Button();
        SuspendLayout();
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(61, 9);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(274, 15);
        label1.TabIndex = 0;
        label1.Text = "Nadaj rabat dla wszystkich pozycji na dokumencie.";
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(116, 44);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(37, 15);
        label2.TabIndex = 1;
        label2.Text = "Rabat";
        txtRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        txtRabat.FontPlaceholder = null;
        txtRabat.ForeColorPlaceholder = System.Drawing.Color.Empty;
        txtRabat.Location = new System.Drawing.Point(161, 40);
        txtRabat.Mask = null;
        txtRabat.MaxLength = 32767;
        txtRabat.Mulitiline = false;
        txtRabat.Name = "txtRabat";
        txtRabat.Placeholder = "Rabat";
        txtRabat.ScrollBars = System.Windows.Forms.ScrollBars.None;
        txtRabat.SelectionLength = 0;
        txtRabat.SelectionStart = 0;
        txtRabat.Size = new System.Drawing.Size(45, 23);
        txtRabat.TabIndex = 13;
        txtRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(212, 43);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(17, 15);
        label3.TabIndex = 14;
        label3.Text = "%";
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 66);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(344, 15);
        label4.TabIndex = 15;
        label4.Text = "UWAGA: Po zatwierdzeniu wszystkie pozycje zostaną zmienione.";
        btZatwierdz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btZatwierdz.Location = new System.Drawing.Point(215, 112);
        btZatwierdz.Name = "btZatwierdz";
        btZatwierdz.Size = new System.Drawing.Size(75, 23);
        btZatwierdz.TabIndex = 16;
        btZatwierdz.Text = "Zatwierdz";
        btZatwierdz.UseVisualStyleBackColor = true;
        btZatwierdz.Click += new System.EventHandler(btZatwierdz_Click);
        btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        btAnuluj.Location = new System.Drawing.Point(296, 112);
        btAnuluj.Name = "btAnuluj";
        btAnuluj.Size = new System.Drawing.Size(75, 23);
        btAnuluj.TabIndex = 17;
        btAnuluj.Text = "Anuluj";
        btAnuluj.UseVisualStyleBackColor = true;
        btAnuluj.Click += new System.EventHandler(btAnuluj_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        AutoSize = true;
        base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        base.ClientSize = new System.Drawing.Size(383, 147);
        base.Controls.Add(btAnuluj);
        base.Controls.Add(btZatwierdz);
        base.Controls.Add(label4);
        base.Controls.Add(label3);
        base.Controls.Add(txtRabat);
        base.Controls.Add(label2);
        base.Controls.Add(label1);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = Properties.Resources.a2;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "fDodajRabatCalosciowy";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Rabat dla wszystkich pozycji";
        ResumeLayout(false);
        PerformLayout();
    }
}
