/*
 * Shows a contractor list for linking the seller of a KSeF invoice (Podmiot1 of a
 * ZaldeVel.eFaktura3.Faktura) to a stored contractor, or for creating one from it. The eFaktura
 * field must be assigned before display. Load moves the inherited search controls and grid down,
 * fills two labels in spliter.Panel2 with the seller's details and puts the NIP in the search box.
 * Shown then calls Szukaj with that text. Add opens a prefilled fKontrahent, then either closes
 * with the saved ID or calls NoweDane and selects the saved row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZaldeVel.Kontrahenci;
using ZaldeVel.eFaktura3;
using Devart.Data.MySql;

namespace ZaldeVel.Kontrahenci
{
    internal class fListaKontrahentowPowiazKSeFv3 : fListKontrahentow
    {
        /// <summary>
        /// Source of the labels, the initial search and the prefill. Load checks it for null, but
        /// DodajNaPodstawie dereferences it directly.
        /// </summary>
        internal ZaldeVel.eFaktura3.Faktura eFaktura;
        private Label lblFirma;
        private Label lblKontakt;
        private IContainer components;

        public fListaKontrahentowPowiazKSeFv3()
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
            // Places the contact column at X = 5 + 260 + 5 = 270, beside the 260 pixel company
            // column.
            lblKontakt.Location = new Point(lblFirma.Location.X + 260 + 5, lblFirma.Location.Y);
            lblKontakt.Name = "lblKontakt";
            lblKontakt.Size = new Size(260, 48);
            lblKontakt.TabIndex = 0;
            lblKontakt.Text = "";

            spliter.Panel2.Controls.Add(lblKontakt);

            // Because Shown comes after Load, Szukaj searches for the NIP placed there.
            Shown += fListaKontrahentowPowiazKSeF_Shown;

        }

        private void fListaKontrahentowPowiazKSeF_Load(object sender, EventArgs e)
        {

            PrzesunieciePola(Grid);
            PrzesunieciePola(lblSzukaj);
            PrzesunieciePola(txtSzukaj);
            PrzesunieciePola(cbTypKlienta);
            PrzesunieciePola(btReload);

            // Without an invoice only the control shift happens; the labels stay blank.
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
                    // KodKraju is appended only when it is not "PL", so a domestic address shows
                    // no country line.
                    if (eFaktura.Podmiot1.Adres.KodKraju != "PL") lblFirma.Text += Environment.NewLine + eFaktura.Podmiot1.Adres.KodKraju;

                    lblKontakt.Text = "";

                    // Adds a "Tel:" or "Email:" line for each non-empty value. Any exception here,
                    // including a null DaneKontaktowe, is swallowed by the empty catch, leaving
                    // the labels with whatever text was built before it.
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
        /// Works on any control through dynamic. The control moves down 60 pixels times the scale
        /// factor, e.g. f = 1.5 gives (int)(60 * 1.5) = 90, and f = 1 gives exactly 60. Location
        /// returns a Point copy, so the modified value must be assigned back.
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
        /// Overrides the inherited Add action with a prefilled editor.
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

            // Values from all contact entries are joined with "; ", so emails "a" and "b" give "a;
            // b"; a null list leaves both strings empty.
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

            // If the editor was closed without saving, nothing changes.
            if (mKontrahent.Zapisane == false)
                return;

            // When btUzyj is visible and the ID is positive, the form closes with mId_ holding the
            // new contractor.
            if (mKontrahent.ID > 0 && btUzyj.Visible == true)
            {
                mId_ = mKontrahent.ID;
                this.Close();
                return;
            }

            mId_ = mKontrahent.ID;

            // NoweDane is called first, so the scan for colId == mId_ covers the refreshed rows;
            // the loop stops at the first match.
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
                        // A failed scroll is ignored, so the row stays selected even if it cannot
                        // be brought into view.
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
        /// Adjusts inherited designer state only: Grid at (8, 50), which Load moves to Y 110 at
        /// factor 1, a 734 x 494 client area, the caption, the form name
        /// "fListaKontrahentowPowiazKSeF" and the Load handler.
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
