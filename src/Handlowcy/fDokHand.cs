/*
 * Edits one commission record for a document and salesperson. The constructor fills the
 * salesperson combo. Odpal must run before the form loads: it stores the document id and looks up
 * any record for it in ID. Load then either fills the fields from the stored record or starts a
 * new one with the salesperson's percent and the document's net value and sale date. Save checks
 * the input, writes dates that are not ticked as an empty-date marker, and either updates ID or
 * inserts a record; the caller reads Zapisane afterwards.
 */
using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Handlowcy
{
    /// <summary>
    /// One commission entry (dokhand): the salesperson, the document, its net value, costs, the
    /// commission percent and the sale, payment and settlement dates. ID 0 adds a new entry;
    /// odpal(idDok) opens the entry of a document, or prepares a new one from the document.
    /// </summary>
    internal partial class fDokHand : Form
    {
        private readonly int idHandlowca;
        private int idDok = 0;

        public int ID = 0;
        public bool Zapisane = false;

        internal fDokHand(int idHandlowca)
        {
            InitializeComponent();
            this.idHandlowca = idHandlowca;
            cbHandlowiec.DataSource = mDanePodstawowe.mDB.rs_datatabel("select id, nazwa from handlowiec order by nazwa");
            cbHandlowiec.DisplayMember = "nazwa";
            cbHandlowiec.ValueMember = "id";
        }

        public void odpal(int idDokumentu)
        {
            idDok = idDokumentu;
            DataTable t = mDanePodstawowe.mDB.rs_datatabel("select id from dokhand where iddok=" + idDokumentu);
            // When a document has several records, the first row returned is used; when it has
            // none, ID is 0 and the form adds a new record.
            ID = t.Rows.Count > 0 ? Convert.ToInt32(t.Rows[0]["id"]) : 0;
        }

        private void fDokHand_Load(object sender, EventArgs e)
        {
            Zapisane = false;
            chkDataZP.Checked = false;
            chkDataRoz.Checked = false;
            if (ID > 0)
            {
                cDokHand d = new cDokHand();
                d.id = ID;
                d.CzyJest();
                // The document id is taken from the stored record, so the label and a later save
                // use the record's own document.
                idDok = d.idDok;
                cbHandlowiec.SelectedValue = d.idHand;
                txtWartosc.Text = d.wartosc.ToString("0.00");
                txtKoszt.Text = d.koszt.ToString("0.00");
                txtProcent.Text = d.procent.ToString("0.00");
                // A year above 1900 counts as a real date; both empty markers that btZapisz writes
                // have earlier years, so they show as unticked or as today.
                txtDataSP.Value = d.dataSP.Year > 1900 ? d.dataSP : DateTime.Today;
                chkDataZP.Checked = d.dataZP.Year > 1900;
                if (chkDataZP.Checked) txtDataZP.Value = d.dataZP;
                chkDataRoz.Checked = d.dataRoz.Year > 1900;
                if (chkDataRoz.Checked) txtDataRoz.Value = d.dataRoz;
            }
            else
            {
                // The constructor's salesperson is preselected, and the percent is filled from
                // that salesperson's record.
                if (idHandlowca > 0)
                    cbHandlowiec.SelectedValue = idHandlowca;
                WpiszHandlowca();
                txtKoszt.Text = "0.00";
                if (idDok > 0)
                {
                    cDok dok = new cDok();
                    dok.CzyJestDokumentPoId(idDok);
                    txtWartosc.Text = dok.netto.ToString("0.00");
                    txtDataSP.Value = dok.sprz;
                }
                else
                    txtWartosc.Text = "0.00";
            }
            lblDokument.Text = NazwaDokumentu();
        }

        private string NazwaDokumentu()
        {
            if (idDok == 0)
                return "";
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(idDok);
            return dok.nazwa + "  " + dok.nazwaKontrahent;
        }

        private void WpiszHandlowca()
        {
            if (cbHandlowiec.SelectedValue == null)
                return;
            cHandlowiec h = new cHandlowiec();
            h.id = Convert.ToInt32(cbHandlowiec.SelectedValue);
            if (h.CzyJest())
                txtProcent.Text = h.procent.ToString("0.00");
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when Load sets SelectedValue,
        /// so an edited record keeps its stored percent.
        /// </summary>
        private void cbHandlowiec_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WpiszHandlowca();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (cbHandlowiec.SelectedValue == null)
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wybierz handlowca.");
                return;
            }
            decimal wartosc, koszt, procent;
            // Parsing uses the current culture; if any one of the three fields fails, nothing is
            // saved.
            if (!decimal.TryParse(txtWartosc.Text, out wartosc) || !decimal.TryParse(txtKoszt.Text, out koszt) || !decimal.TryParse(txtProcent.Text, out procent))
            {
                cFunkcje.OknoWiadomosciOstrzezenie("Wpisz poprawne kwoty i procent.");
                return;
            }
            // The empty-date marker depends on the database: year 1 on MySQL, otherwise the OLE
            // Automation zero date.
            DateTime pusta = mDanePodstawowe.MySql == 1 ? new DateTime(1, 1, 1) : new DateTime(1899, 12, 30);

            cDokHand d = new cDokHand();
            d.idDok = idDok;
            d.idHand = Convert.ToInt32(cbHandlowiec.SelectedValue);
            d.wartosc = wartosc;
            d.koszt = koszt;
            d.procent = procent;
            d.dataSP = txtDataSP.Value.Date;
            d.dataZP = chkDataZP.Checked ? txtDataZP.Value.Date : pusta;
            d.dataRoz = chkDataRoz.Checked ? txtDataRoz.Value.Date : pusta;
            if (ID > 0)
                d.Zapisz(ID);
            else
                d.Dodaj();
            // Zapisane is set only on this path, so cancelling or closing the window leaves it
            // false.
            Zapisane = true;
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
