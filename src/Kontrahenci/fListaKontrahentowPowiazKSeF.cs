/*
 * Shows a contractor list for linking the seller of a KSeF invoice (Podmiot1 of an
 * eFaktura2.Faktura) to a stored contractor, or for creating one from it. The caller assigns
 * eFaktura before showing the form. On Load the inherited grid and search controls move down to
 * make room for two labels describing the seller, and the search box receives the seller's NIP.
 * Shown then runs Szukaj, so the first search already uses that NIP. The Add button opens a
 * contractor editor prefilled from the invoice, after which the form either closes with the new ID
 * or calls NoweDane and selects the new row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZaldeVel.Kontrahenci;
using Devart.Data.MySql;

namespace ZaldeVel.Kontrahenci
{
    internal class fListaKontrahentowPowiazKSeF : fListKontrahentow
    {
        /// <summary>
        /// Podmiot1 of this invoice feeds the labels, the first search and the prefill. Load
        /// tolerates null, but DodajNaPodstawie reads it without a check, so it must be set before
        /// Add is clicked.
        /// </summary>
        internal eFaktura2.Faktura eFaktura;
        private Label lblFirma;
        private Label lblKontakt;
        private IContainer components;

        public fListaKontrahentowPowiazKSeF()
        {
            InitializeComponent();
            var panelWidth = spliter.Panel2.Width - 20;

            // Utwórz labela do wyświetlania informacji
            lblFirma = new Label();
            lblFirma.AutoSize = true;
            lblFirma.Location = new Point(5, 5);
            lblFirma.Name = "lblFirma";
            lblFirma.Size = new Size(260, 48);
            lblFirma.TabIndex = 0;
            lblFirma.Text = "";

            spliter.Panel2.Controls.Add(lblFirma);

            // Utwórz labela do wyświetlania informacji
            lblKontakt = new Label();
            lblKontakt.AutoSize = true;
            // The contact label starts at X = 5 + 260 + 5 = 270, leaving a 260 pixel slot for the
            // company label.
            lblKontakt.Location = new Point(lblFirma.Location.X + 260 + 5, lblFirma.Location.Y);
            lblKontakt.Name = "lblKontakt";
            lblKontakt.Size = new Size(260, 48);
            lblKontakt.TabIndex = 0;
            lblKontakt.Text = "";

            spliter.Panel2.Controls.Add(lblKontakt);

            // Shown fires after Load, so Szukaj runs only once txtSzukaj already holds the NIP.
            Shown += fListaKontrahentowPowiazKSeF_Shown;

        }

        private void fListaKontrahentowPowiazKSeF_Load(object sender, EventArgs e)
        {

            PrzesunieciePola(Grid);
            PrzesunieciePola(lblSzukaj);
            PrzesunieciePola(txtSzukaj);
            PrzesunieciePola(cbTypKlienta);
            PrzesunieciePola(btReload);

            // With no invoice the controls are still shifted, but both labels stay empty and the
            // search text is left unchanged.
            if (eFaktura != null)
            {

                try
                {

                    txtSzukaj.Text = eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP;

                    lblFirma.Text = eFaktura.Podmiot1.DaneIdentyfikacyjne.Nazwa;
                    lblFirma.Text += Environment.NewLine;
                    lblFirma.Text += "NIP: " + (!string.IsNullOrEmpty(eFaktura.Podmiot1.PrefiksPodatnika) ? eFaktura.Podmiot1.PrefiksPodatnika : "") + eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP;
                    lblFirma.Text += Environment.NewLine;
                    lblFirma.Text += eFaktura.Podmiot1.Adres.AdresL1;
                    if (!string.IsNullOrEmpty(eFaktura.Podmiot1.Adres.AdresL2)) lblFirma.Text += Environment.NewLine + eFaktura.Podmiot1.Adres.AdresL2;
                    // The country code is shown only for addresses outside "PL"; a null KodKraju
                    // also differs from "PL" and adds an empty line.
                    if (eFaktura.Podmiot1.Adres.KodKraju != "PL") lblFirma.Text += Environment.NewLine + eFaktura.Podmiot1.Adres.KodKraju;

                    lblKontakt.Text = "";

                    // Each contact entry adds one line per non-empty phone or email. A null
                    // DaneKontaktowe, like any other exception in this block, ends in the empty
                    // catch, so lblKontakt stays empty and lblFirma keeps the text built so far.
                    foreach (var kontakt in eFaktura.Podmiot1.DaneKontaktowe)
                    {
                        if (!string.IsNullOrEmpty(kontakt.Telefon))
                        {
                            lblKontakt.Text += "Tel: " + kontakt.Telefon + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(kontakt.Email))
                        {
                            lblKontakt.Text += "Email: " + kontakt.Email + Environment.NewLine;
                        }
                    }



                }
                catch { }

            }



        }


        /// <summary>
        /// Taking dynamic lets any control with a Location be moved. The shift is 60 pixels scaled
        /// by the form's factor: f = 1.25 gives (int)(60 * 1.25) = 75, and f = 1 gives 60. Point is
        /// a struct, so the changed copy is written back to Location.
        /// </summary>
        private void PrzesunieciePola(dynamic pole)
        {
            Point p = new Point();
            p = pole.Location;

            var f = mDanePodstawowe.CalculateScaleFactor(this);
            if (f != 1)
                p.Y += (int)(60f * f);
            else
                p.Y += 60;
            pole.Location = p;

        }


        private void fListaKontrahentowPowiazKSeF_Shown(object sender, EventArgs e)
        {
            Szukaj();

        }

        /// <summary>
        /// Replaces the inherited Add handler, so a new contractor starts from the invoice's seller
        /// data.
        /// </summary>
        protected override void btDodaj_Click(object sender, EventArgs e)
        {
            DodajNaPodstawie();
        }
        protected void DodajNaPodstawie()
        {
            mKontrahent = new fKontrahent();

            string nazwa = eFaktura.Podmiot1.DaneIdentyfikacyjne.Nazwa; ;
            string prefix = eFaktura.Podmiot1.PrefiksPodatnika;
            string nip = eFaktura.Podmiot1.DaneIdentyfikacyjne.NIP;
            string adres1 = eFaktura.Podmiot1.Adres.AdresL1;
            string adres2 = (string.IsNullOrEmpty(eFaktura.Podmiot1.Adres.AdresL2) ? "" : eFaktura.Podmiot1.Adres.AdresL2);
            string kraj = eFaktura.Podmiot1.Adres.KodKraju;
            string telefony = "";
            string email = "";

            // Phones and emails from every entry are joined with "; ", so phones "111" and "222"
            // become "111; 222"; empty values are skipped, which prevents stray separators.
            if (eFaktura.Podmiot1.DaneKontaktowe != null)
            {
                foreach (var kontakt in eFaktura.Podmiot1.DaneKontaktowe)
                {
                    if (!string.IsNullOrEmpty(kontakt.Telefon))
                    {
                        telefony += (telefony != "" ? "; " : "") + kontakt.Telefon;
                    }

                    if (!string.IsNullOrEmpty(kontakt.Email))
                    {
                        email += (email != "" ? "; " : "") + kontakt.Email;
                    }
                }
            }

            // Wywołaj metodę z danymi
            mKontrahent.DodajNaPodstawie(nazwa, prefix, nip, adres1, adres2, kraj, telefony, email);


            mKontrahent.ShowDialog(this);

            // Closing the editor without saving leaves the list and mId_ untouched.
            if (mKontrahent.Zapisane == false)
                return;

            // In picking mode (btUzyj visible), a positive saved ID is returned at once by closing
            // the form.
            if (mKontrahent.ID > 0 && btUzyj.Visible == true)
            {
                mId_ = mKontrahent.ID;
                this.Close();
                return;
            }

            mId_ = mKontrahent.ID;

            // After NoweDane the grid is scanned for the row whose colId equals mId_; the first
            // match is selected and made current.
            NoweDane();

            if (mId_ > 0)
            {
                int rowCount = Grid.RowCount;

                for (int i = 0; i < rowCount; i++)
                {
                    if (Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value) == mId_)
                    {
                        Grid.Rows[0].Selected = false;
                        Grid.Rows[i].Selected = true;
                        Grid.CurrentCell = Grid.Rows[i].Cells["colNazwa"];
                        // If scrolling to the row throws, only the scroll is skipped and the
                        // selection stays.
                        try { Grid.FirstDisplayedScrollingRowIndex = i; }
                        catch { }
                        break;
                    }
                }

            }

        }






        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only inherited designer state: Grid at (8, 50), which Load then moves to Y 110 at
        /// factor 1, a 734 x 494 client area, the caption and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)spliter).BeginInit();
            spliter.Panel1.SuspendLayout();
            spliter.Panel2.SuspendLayout();
            spliter.SuspendLayout();
            panelPrzyciski.SuspendLayout();
            SuspendLayout();
            // 
            // Grid
            // 
            Grid.Location = new Point(8, 50);
            // 
            // fListaKontrahentowPowiazKSeF
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            ClientSize = new Size(734, 494);
            Name = "fListaKontrahentowPowiazKSeF";
            Text = "Lista kontrahentów - powiąż z dokumentem KSeF";
            Load += fListaKontrahentowPowiazKSeF_Load;
            Controls.SetChildIndex(spliter, 0);
            spliter.Panel1.ResumeLayout(false);
            spliter.Panel2.ResumeLayout(false);
            spliter.Panel2.PerformLayout();
            ((ISupportInitialize)spliter).EndInit();
            spliter.ResumeLayout(false);
            panelPrzyciski.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
