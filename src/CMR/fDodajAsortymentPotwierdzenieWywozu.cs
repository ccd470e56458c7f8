/*
 * Lets the user pick one goods item from the goods list dialog, set its quantity and unit, and
 * return them to the caller through public properties. In add mode (mId is 0) loading the form
 * opens the list at once and closes the form if nothing is picked. In edit mode the caller fills
 * mId, Nazwa, Ilosc and Jm before showing the form, and Load copies them into the fields. The
 * caller should read Nazwa, Jm and Ilosc only when Zapisane is true. Window position is restored
 * on load and stored on close under one key.
 */
using ZaldeVel.Class;
using ZaldeVel.Towary;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.CMR
{
    internal class fDodajAsortymentPotwierdzenieWywozu : Form
    {
        /// <summary>
        /// Set by txtNazwa_KeyDown and read by txtNazwa_KeyPress, which fires after it for the same
        /// key: true means a plain Enter, which is swallowed, and false means Shift+Enter, which is
        /// let through to the multiline box.
        /// </summary>
        private bool enter = true;
        /// <summary>
        /// Key under which ObslugaFormy reads and saves this window's position; load and close must
        /// use the same value.
        /// </summary>
        private readonly string nazwaFormy = "DTowPotW";
        /// <summary>
        /// Goods list dialog, reused between clicks; it starts as null, so its first use ends in
        /// the catch branch of btLista_Click or fDodajTowar_Load, which creates it.
        /// </summary>
        fListaTowarow mListaTowarow;
        /// <summary>
        /// Becomes true only in btDodaj_Click or in the automatic add in fDodajTowar_Load; Cancel
        /// sets it to false.
        /// </summary>
        private bool mZapisane;

        /// <summary>
        /// A nonzero id selects edit mode in fDodajTowar_Load; after a pick it holds the id
        /// returned by the list, and 0 means nothing was chosen.
        /// </summary>
        public int mId { get; set; } = 0;
        public string Nazwa { get; set; }
        public string Jm { get; set; }
        public decimal Ilosc { get; set; }
        public bool Zapisane { get { return mZapisane; } }

        #region " Składowe Formularza "

        private IContainer components;

        internal Button btAnuluj;
        internal Button btDodaj;
        internal TextBoxPlaceholder txtNazwa;
        internal Label Label4;
        internal Label Label5;
        internal TextBoxWartosc txtIlosc;
        public Button btLista;
        protected DataGridView GridCena;
        private DataGridViewTextBoxColumn colData;
        private DataGridViewTextBoxColumn colIlosc;
        private DataGridViewTextBoxColumn colWartosc;
        internal Label lblOstanieceny;
        protected DataGridView GridCenaK;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        internal Label lblOstaniecenyK;
        public TextBoxPlaceholder txtRodzaj;
        internal Label label1;

        #endregion " Składowe Formularza "

        #region " Funkcje  "

        internal fDodajAsortymentPotwierdzenieWywozu()
        { InitializeComponent(); }

        #endregion " Funkcje "

        #region " Obsługa zdarzeń  "

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            mZapisane = false;
            Close();
        }

        /// <summary>
        /// Reopens the list to swap the item: a live dialog is refreshed with NoweDane and a
        /// disposed one is replaced; if either step throws, including when the field is null, the
        /// catch shows a fresh dialog.
        /// </summary>
        private void btLista_Click(object sender, EventArgs e)
        {
            try
            {
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow = null;
                    mListaTowarow = new fListaTowarow();
                }
                else mListaTowarow.NoweDane();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            catch
            {
                mListaTowarow = new fListaTowarow();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            // The fields are overwritten only when the list returns a nonzero id, so closing it
            // without a choice keeps the current item.
            mId = mListaTowarow.mId_;
            if (mId != 0)
            {
                Przepisz();
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
            }
            txtNazwa.Focus();
        }

        /// <summary>
        /// Loads the goods record for mId and resets the entry to its name, unit and a quantity of
        /// 1; for example, choosing an item always shows a quantity of 1 even if another value was
        /// typed before.
        /// </summary>
        public void Przepisz()
        {
            cTowary m_Towary = new cTowary
            {
                id = mId
            };
            m_Towary.CzyJest();

            Nazwa = m_Towary.nazwa;
            Ilosc = 1;

            txtNazwa.Text = Nazwa;
            txtRodzaj.Text = m_Towary.jm;
            txtIlosc.Text = "1";
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // TryParse uses the current culture; unreadable text or a value of exactly zero keeps
            // the form open, while negative values pass.
            if (!decimal.TryParse(txtIlosc.Text, out decimal iloscWpisana) || iloscWpisana == 0)
            {
                cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
                return;
            }
            // Values are copied from the text boxes, so user edits to the name and unit are
            // returned too.
            Nazwa = txtNazwa.Text;
            Ilosc = iloscWpisana;
            Jm = txtRodzaj.Text;
            mZapisane = true;
            Close();
        }

        private void fDodajTowar_Load(object sender, EventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy ObslugaFormy = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.OdczytaniePozycji();
            // The caption and button text depend only on whether the caller preset mId.
            if (mId == 0)
            {
                Text = "Dodaj asortyment";
                btDodaj.Text = "Dodaj";
            }
            else
            {
                Text = "Edytuj asortyment";
                btDodaj.Text = "Zapisz";
            }
            if (mId != 0)
            {
                txtNazwa.Text = Nazwa;
                txtIlosc.Text = Ilosc.ToString();
                txtRodzaj.Text = Jm;
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
            }
            else
            {
                try
                {
                    if (mListaTowarow.IsDisposed)
                    {
                        mListaTowarow = null;
                        mListaTowarow = new fListaTowarow();
                    }
                    mListaTowarow.Uzyj = true;
                    mListaTowarow.ShowDialog(this);
                }
                catch
                {
                    mListaTowarow = new fListaTowarow();
                    mListaTowarow.Uzyj = true;
                    mListaTowarow.ShowDialog(this);
                }
                mId = mListaTowarow.mId_;
                if (mId != 0)
                {
                    Przepisz();
                    txtIlosc.Enabled = true;
                    btDodaj.Enabled = true;

                    // With the AutoDodajTowar setting, the picked item is accepted straight away
                    // with quantity 1, and the form closes without the user pressing Dodaj.
                    if (mDanePodstawowe.AutoDodajTowar)
                    {
                        if (Ilosc == 0)
                        {
                            cFunkcje.OknoWiadomosciInformacyjne("Ilość asortymentu nie może być zerowa.");
                            return;
                        }
                        Nazwa = txtNazwa.Text;
                        Jm = txtRodzaj.Text;
                        mZapisane = true;
                        Close();
                    }
                }
                else
                {
                    // No item was picked in add mode, so the form closes with Zapisane still
                    // false.
                    Close();
                    return;
                }
            }
        }

        private void fDodajTowar_FormClosed(object sender, FormClosedEventArgs e)
        {
            ZaldeVel.Class.ObslugaFormy ObslugaFormy = new ZaldeVel.Class.ObslugaFormy(this, nazwaFormy);
            ObslugaFormy.ZapiszPozycji();
        }

        private void txtNazwa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Shift+Enter is left to the text box so it can insert a line break in the
                // multiline name.
                if (e.KeyCode == Keys.Enter & e.Shift)
                {
                    enter = false;
                    return;
                }

                enter = true;
                // A plain Enter moves focus to the next control instead.
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        private void fDodajTowar_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, including after the list dialog closes, so focus returns
            // to the name box.
            txtNazwa.Focus();
        }

        private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Enter) && enter == true)
                e.Handled = true;
        }

        private void txtRodzaj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the unit box is swallowed and turned into a Tab.
            if (e.KeyChar == (char)(Keys.Enter))
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        #endregion " Obsługa zdarzeń "

        #region " Kod generowany przez projektanta windows "

        //Form przesłania modelu z dispose w celu czyszczenia listy składowych.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Wymagane przez projektanta Windows Form
        // Uwaga: następująca procedura jest wymagana przez Projektanta Windows Forms
        // Może być modyfikowana używając Projektanta Windows Forms.
        // Nie należy modyfikować używając edytora kodu.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            btAnuluj = new Button();
            btDodaj = new Button();
            txtNazwa = new TextBoxPlaceholder();
            Label4 = new Label();
            Label5 = new Label();
            btLista = new Button();
            txtIlosc = new TextBoxWartosc();
            GridCena = new DataGridView();
            colData = new DataGridViewTextBoxColumn();
            colIlosc = new DataGridViewTextBoxColumn();
            colWartosc = new DataGridViewTextBoxColumn();
            lblOstanieceny = new Label();
            GridCenaK = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            lblOstaniecenyK = new Label();
            txtRodzaj = new TextBoxPlaceholder();
            label1 = new Label();
            ((ISupportInitialize)GridCena).BeginInit();
            ((ISupportInitialize)GridCenaK).BeginInit();
            SuspendLayout();
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAnuluj.Location = new Point(321, 157);
            btAnuluj.Margin = new Padding(4);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new Size(75, 23);
            btAnuluj.TabIndex = 101;
            btAnuluj.Text = "&Anuluj";
            btAnuluj.Click += btAnuluj_Click;
            // 
            // btDodaj
            // 
            btDodaj.AccessibleDescription = "";
            btDodaj.AccessibleName = "";
            btDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btDodaj.Enabled = false;
            btDodaj.Location = new Point(240, 157);
            btDodaj.Margin = new Padding(4);
            btDodaj.Name = "btDodaj";
            btDodaj.Size = new Size(75, 23);
            btDodaj.TabIndex = 100;
            btDodaj.Tag = "";
            btDodaj.Text = "&Dodaj";
            btDodaj.Click += btDodaj_Click;
            // 
            // txtNazwa
            // 
            txtNazwa.BorderStyle = BorderStyle.Fixed3D;
            txtNazwa.FontPlaceholder = null;
            txtNazwa.ForeColorPlaceholder = Color.Empty;
            txtNazwa.Location = new Point(115, 38);
            txtNazwa.Margin = new Padding(4);
            txtNazwa.Mask = "";
            txtNazwa.MaxLength = 2000;
            txtNazwa.Mulitiline = true;
            txtNazwa.Name = "txtNazwa";
            txtNazwa.Placeholder = "Określenie towarów";
            txtNazwa.ScrollBars = ScrollBars.None;
            txtNazwa.SelectionLength = 0;
            txtNazwa.SelectionStart = 0;
            txtNazwa.Size = new Size(279, 50);
            txtNazwa.TabIndex = 1;
            txtNazwa.TextAlign = HorizontalAlignment.Left;
            txtNazwa.KeyDown += txtNazwa_KeyDown;
            txtNazwa.KeyPress += txtNazwa_KeyPress;
            // 
            // Label4
            // 
            Label4.Location = new Point(3, 38);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new Size(104, 23);
            Label4.TabIndex = 3;
            Label4.Text = "Towar";
            Label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Label5
            // 
            Label5.Location = new Point(3, 96);
            Label5.Margin = new Padding(4, 0, 4, 0);
            Label5.Name = "Label5";
            Label5.Size = new Size(104, 23);
            Label5.TabIndex = 9;
            Label5.Text = "Ilość sztuk";
            Label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btLista
            // 
            btLista.Location = new Point(324, 8);
            btLista.Margin = new Padding(4);
            btLista.Name = "btLista";
            btLista.Size = new Size(70, 22);
            btLista.TabIndex = 2;
            btLista.Text = "Lista";
            btLista.Click += btLista_Click;
            // 
            // txtIlosc
            // 
            txtIlosc.BorderStyle = BorderStyle.Fixed3D;
            txtIlosc.Enabled = false;
            txtIlosc.FontPlaceholder = null;
            txtIlosc.ForeColorPlaceholder = Color.Empty;
            txtIlosc.Location = new Point(115, 96);
            txtIlosc.Margin = new Padding(4);
            txtIlosc.Mask = null;
            txtIlosc.MaxLength = 32767;
            txtIlosc.Mulitiline = false;
            txtIlosc.Name = "txtIlosc";
            txtIlosc.Placeholder = "";
            txtIlosc.ScrollBars = ScrollBars.None;
            txtIlosc.SelectionLength = 0;
            txtIlosc.SelectionStart = 0;
            txtIlosc.Size = new Size(100, 23);
            txtIlosc.TabIndex = 2;
            txtIlosc.TextAlign = HorizontalAlignment.Right;
            // 
            // GridCena
            // 
            GridCena.AllowUserToAddRows = false;
            GridCena.AllowUserToDeleteRows = false;
            GridCena.AllowUserToResizeRows = false;
            GridCena.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            GridCena.BackgroundColor = SystemColors.Control;
            GridCena.BorderStyle = BorderStyle.None;
            GridCena.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            GridCena.Columns.AddRange(new DataGridViewColumn[] { colData, colIlosc, colWartosc });
            GridCena.EditMode = DataGridViewEditMode.EditProgrammatically;
            GridCena.GridColor = SystemColors.ControlLight;
            GridCena.Location = new Point(408, 38);
            GridCena.Margin = new Padding(4);
            GridCena.Name = "GridCena";
            GridCena.ReadOnly = true;
            GridCena.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            GridCena.RowHeadersVisible = false;
            GridCena.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            GridCena.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GridCena.Size = new Size(198, 107);
            GridCena.TabIndex = 60;
            GridCena.Visible = false;
            // 
            // colData
            // 
            colData.DataPropertyName = "data";
            colData.HeaderText = "Data";
            colData.Name = "colData";
            colData.ReadOnly = true;
            colData.Width = 75;
            // 
            // colIlosc
            // 
            colIlosc.DataPropertyName = "ilosc";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            colIlosc.DefaultCellStyle = dataGridViewCellStyle1;
            colIlosc.HeaderText = "Ilość";
            colIlosc.Name = "colIlosc";
            colIlosc.ReadOnly = true;
            colIlosc.Width = 40;
            // 
            // colWartosc
            // 
            colWartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            colWartosc.DefaultCellStyle = dataGridViewCellStyle2;
            colWartosc.HeaderText = "Cena";
            colWartosc.Name = "colWartosc";
            colWartosc.ReadOnly = true;
            colWartosc.Width = 80;
            // 
            // lblOstanieceny
            // 
            lblOstanieceny.Location = new Point(408, 15);
            lblOstanieceny.Margin = new Padding(4, 0, 4, 0);
            lblOstanieceny.Name = "lblOstanieceny";
            lblOstanieceny.Size = new Size(160, 18);
            lblOstanieceny.TabIndex = 61;
            lblOstanieceny.Text = "Ost. ceny sprzedaży";
            lblOstanieceny.Visible = false;
            // 
            // GridCenaK
            // 
            GridCenaK.AllowUserToAddRows = false;
            GridCenaK.AllowUserToDeleteRows = false;
            GridCenaK.AllowUserToResizeRows = false;
            GridCenaK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            GridCenaK.BackgroundColor = SystemColors.Control;
            GridCenaK.BorderStyle = BorderStyle.None;
            GridCenaK.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            GridCenaK.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3 });
            GridCenaK.EditMode = DataGridViewEditMode.EditProgrammatically;
            GridCenaK.GridColor = SystemColors.ControlLight;
            GridCenaK.Location = new Point(612, 38);
            GridCenaK.Margin = new Padding(4);
            GridCenaK.Name = "GridCenaK";
            GridCenaK.ReadOnly = true;
            GridCenaK.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            GridCenaK.RowHeadersVisible = false;
            GridCenaK.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            GridCenaK.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GridCenaK.Size = new Size(198, 107);
            GridCenaK.TabIndex = 62;
            GridCenaK.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "data";
            dataGridViewTextBoxColumn1.HeaderText = "Data";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 75;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "ilość";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewTextBoxColumn2.HeaderText = "Ilosc";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 40;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "wartosc";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn3.HeaderText = "Cena";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 80;
            // 
            // lblOstaniecenyK
            // 
            lblOstaniecenyK.Location = new Point(609, 15);
            lblOstaniecenyK.Margin = new Padding(4, 0, 4, 0);
            lblOstaniecenyK.Name = "lblOstaniecenyK";
            lblOstaniecenyK.Size = new Size(160, 18);
            lblOstaniecenyK.TabIndex = 63;
            lblOstaniecenyK.Text = "Ost. ceny sprzedaży dla kontrahenta";
            lblOstaniecenyK.Visible = false;
            // 
            // txtRodzaj
            // 
            txtRodzaj.BorderStyle = BorderStyle.Fixed3D;
            txtRodzaj.FontPlaceholder = null;
            txtRodzaj.ForeColorPlaceholder = Color.Empty;
            txtRodzaj.Location = new Point(115, 124);
            txtRodzaj.Margin = new Padding(4);
            txtRodzaj.Mask = "";
            txtRodzaj.MaxLength = 15;
            txtRodzaj.Mulitiline = false;
            txtRodzaj.Name = "txtRodzaj";
            txtRodzaj.Placeholder = "";
            txtRodzaj.ScrollBars = ScrollBars.None;
            txtRodzaj.SelectionLength = 0;
            txtRodzaj.SelectionStart = 0;
            txtRodzaj.Size = new Size(100, 23);
            txtRodzaj.TabIndex = 4;
            txtRodzaj.TextAlign = HorizontalAlignment.Left;
            txtRodzaj.KeyPress += txtRodzaj_KeyPress;
            // 
            // label1
            // 
            label1.Location = new Point(3, 123);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(104, 23);
            label1.TabIndex = 64;
            label1.Text = "j.m.";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // fDodajAsortymentPotwierdzenieWywozu
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(407, 193);
            Controls.Add(txtRodzaj);
            Controls.Add(label1);
            Controls.Add(lblOstaniecenyK);
            Controls.Add(GridCenaK);
            Controls.Add(lblOstanieceny);
            Controls.Add(GridCena);
            Controls.Add(btLista);
            Controls.Add(txtIlosc);
            Controls.Add(Label5);
            Controls.Add(txtNazwa);
            Controls.Add(Label4);
            Controls.Add(btAnuluj);
            Controls.Add(btDodaj);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Properties.Resources.a2;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fDodajAsortymentPotwierdzenieWywozu";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Dodaj Towar";
            Activated += fDodajTowar_Activated;
            FormClosed += fDodajTowar_FormClosed;
            Load += fDodajTowar_Load;
            ((ISupportInitialize)GridCena).EndInit();
            ((ISupportInitialize)GridCenaK).EndInit();
            ResumeLayout(false);
        }

        #endregion " Kod generowany przez projektanta windows "
    }
}
