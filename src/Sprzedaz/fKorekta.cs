using System.Data;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    /// <summary>
    /// Correction of a sales (Wywolanie 0) or purchase (Wywolanie 1) document. It is the document
    /// editor opened on a new correction document made from the corrected one: the lines come over
    /// as they stand and are changed to the state after the correction. After saving, the new
    /// document points at the corrected one (dok.skorygowany), the corrected one at the new one
    /// (dok.korekta), each old line at its new line (dane.korekta), and the VAT summary is written
    /// again so that it holds the difference.
    /// </summary>
    internal partial class fKorekta : fDokument
    {
        /// <summary>
        /// Id of the document being corrected; 0 while an existing correction is edited.
        /// </summary>
        private int idKorygowanego = 0;

        internal fKorekta()
        {
            InitializeComponentKorekta();
        }

        /// <summary>
        /// Opens the document ID. A correction (skorygowany set) opens for editing, unless
        /// czyKorektaDok asks for a further correction of it; any other document gets a new
        /// correction.
        /// </summary>
        public void Odpalk(bool czyKorektaDok = false)
        {
            cDok dok = new cDok();
            dok.CzyJestDokumentPoId(ID);

            if (dok.skorygowany > 0 && !czyKorektaDok)
            {
                Odpal();
                txtPrzyczyna.Text = dok.przyczyna;
                return;
            }

            cTypDok typ = new cTypDok(dok.typ);
            idKorygowanego = dok.id;
            Odpal();
            Dok_na_Dok(TypKorekty(typ.Skrot));
            txtPrzyczyna.Text = "";
        }

        /// <summary>
        /// The correction type for a document type: PAR gives KPA, RUP KRU, RAC KRA, RAW KRAW,
        /// another type K plus its code; a correction keeps its own type.
        /// </summary>
        private static string TypKorekty(string skrot)
        {
            switch (skrot)
            {
                case "PAR": return "KPA";
                case "RUP": return "KRU";
                case "RAC": return "KRA";
                case "RAW": return "KRAW";
            }
            if (new cTypDok("K" + skrot).id > 0)
                return "K" + skrot;
            return skrot;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (idDdok > 0)
            {
                if (idKorygowanego > 0 && idDdok != idKorygowanego)
                {
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "skorygowany", idKorygowanego }, { "przyczyna", txtPrzyczyna.Text } }, "id=" + idDdok);
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "korekta", idDdok } }, "id=" + idKorygowanego);

                    // Lines were copied in order, so the n-th old line is corrected by the n-th new one.
                    DataTable stare = mDanePodstawowe.mDB.rs_datatabel("select id from dane where nrdok=" + idKorygowanego + " order by id");
                    DataTable nowe = mDanePodstawowe.mDB.rs_datatabel("select id from dane where nrdok=" + idDdok + " order by id");
                    for (int i = 0; i < stare.Rows.Count && i < nowe.Rows.Count; i++)
                    {
                        mDanePodstawowe.mDB.ZapiszDoBazy("dane", new object[,] { { "korekta", Convert.ToInt32(nowe.Rows[i]["id"]) } }, "id=" + Convert.ToInt32(stare.Rows[i]["id"]));
                    }

                    new cZapiszVat().ZapiszVat(idDdok, Typ, nowe.Rows.Count);
                }
                else if (idKorygowanego == 0)
                {
                    mDanePodstawowe.mDB.ZapiszDoBazy("dok", new object[,] { { "przyczyna", txtPrzyczyna.Text } }, "id=" + idDdok);
                }

                try
                {
                    if (Wywolanie == 0)
                        Wywolanie_dok.Odswiez(idDdok);
                    else if (Wywolanie == 1)
                        Wywolanie_dokzak.Odswiez(idDdok);
                }
                catch { }
            }
            base.OnFormClosed(e);
        }
    }
}
