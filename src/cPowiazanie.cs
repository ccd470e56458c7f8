/*
 * Records and queries links between two documents in the powiazanie table. Each link holds a dok
 * side and a dokZ side, each with an id, a stored name and a type (TYP_CMR 1 or TYP_DOK_WZ_OFERTA
 * 0). The link helpers load both documents by id, fill the staging fields through the setters and
 * insert with Dodaj. Zapisz rewrites an existing row, the Usun methods delete by column, and the
 * static readers list linked names as newline-separated text.
 */
using System;

namespace ZaldeVel
{
    internal class cPowiazanie : cPowiazaniePola
    {
        /// <summary>
        /// Deletes every link whose dok_id is Id and returns true whatever the query did; UsunDokz
        /// and UsunCMR do the same for dokz_id and cmr_id.
        /// </summary>
        public bool UsunDok(int Id)
        {
            string sql = null;

            sql = "delete from powiazanie  where dok_id=" +
                Id.ToString()
                ;
            mDanePodstawowe.mDB.querySql(sql);

            return true;
        }
        public bool UsunDokz(int Id)
        {
            string sql = null;

            sql = "delete from powiazanie  where dokz_id=" +
                Id.ToString()
                ;
            mDanePodstawowe.mDB.querySql(sql);

            return true;
        }

        public bool UsunCMR(int Id)
        {
            string sql = null;

            sql = "delete from powiazanie  where cmr_id=" +
                Id.ToString()
                ;
            mDanePodstawowe.mDB.querySql(sql);

            return true;
        }
        /// <summary>
        /// Inserts from the staging fields filled by the setters, so any field not set beforehand
        /// goes in with its previous or default value. fir comes from mDanePodstawowe.IDFirmy, and
        /// the value ZapiszDoBazy returns is kept in mId_insert.
        /// </summary>
        public void Dodaj()
        {
            object[,] c =
                    {
                        { Pole_FIRMA, mDanePodstawowe.IDFirmy },
                        { Pole_DOK_ID, _dok_id },
                        { Pole_DOK_NR, _dok_nr },
                        { Pole_DOKZ_ID, _dokZ_id },
                        { Pole_DOKZ_NR, _dokZ_nr },
                        { Pole_TYP, _typ },
                        { Pole_TYPZ, _typZ }
                     };

            mId_insert = mDanePodstawowe.mDB.ZapiszDoBazy("powiazanie", c);
        }

        /// <summary>
        /// Updates the row with id Id from the same staging fields; fir is not touched.
        /// </summary>
        public void Zapisz(int Id)
        {
            object[,] c =
                    {
                        { Pole_DOK_ID, _dok_id },
                        { Pole_DOK_NR, _dok_nr },
                        { Pole_DOKZ_ID, _dokZ_id },
                        { Pole_DOKZ_NR, _dokZ_nr },
                        { Pole_TYP, _typ },
                        { Pole_TYPZ, _typZ }
                     };
            string warunek = " id=" + Id.ToString();

            mDanePodstawowe.mDB.ZapiszDoBazy("powiazanie", c, warunek);
        }
        /// <summary>
        /// Both documents are looked up before any field is set, and each name is whatever nazwa
        /// holds after CzyJestDokumentPoId. typ and typZ are 1 because both sides are cCMR; the
        /// next three helpers follow the same pattern, using 0 for each cDok side.
        /// </summary>
        public void CMRzCMR(int id, int z_id)
        {
            cCMR DokumentOd = new cCMR();
            DokumentOd.CzyJestDokumentPoId(id);

            cCMR DokumentZ = new cCMR();
            DokumentZ.CzyJestDokumentPoId(z_id);

            typ = 1;
            dok_id = id;
            dok_nr = DokumentOd.nazwa;

            typZ = 1;
            dokZ_id = z_id;
            dokZ_nr = DokumentZ.nazwa;

            Dodaj();
        }
        public void CMRzDOK(int id, int z_id)
        {
            cCMR DokumentOd = new cCMR();
            DokumentOd.CzyJestDokumentPoId(id);

            cDok DokumentZ = new cDok();
            DokumentZ.CzyJestDokumentPoId(z_id);

            typ = 1;
            dok_id = id;
            dok_nr = DokumentOd.nazwa;

            typZ = 0;
            dokZ_id = z_id;
            dokZ_nr = DokumentZ.nazwa;

            Dodaj();
        }
        public void DOKzDOK(int id, int z_id)
        {
            cDok DokumentOd = new cDok();
            DokumentOd.CzyJestDokumentPoId(id);

            cDok DokumentZ = new cDok();
            DokumentZ.CzyJestDokumentPoId(z_id);

            typ = 0;
            dok_id = id;
            dok_nr = DokumentOd.nazwa;

            typZ = 0;
            dokZ_id = z_id;
            dokZ_nr = DokumentZ.nazwa;

            Dodaj();
        }
        internal void DOKzCMR(int id, int z_id)
        {
            cDok DokumentOd = new cDok();
            DokumentOd.CzyJestDokumentPoId(id);

            cCMR DokumentZ = new cCMR();
            DokumentZ.CzyJestDokumentPoId(z_id);

            typ = 0;
            dok_id = id;
            dok_nr = DokumentOd.nazwa;

            typZ = 1;
            dokZ_id = z_id;
            dokZ_nr = DokumentZ.nazwa;

            Dodaj();
        }
        public void DOKzDOKow(int id , string mDOKzDOKZ)
        {
            // ID wystawionego dokumentu ,mDOKzDOKZ wszystkie id do których się odwołuje
            foreach (string s in mDOKzDOKZ.Split(','))
            {
                // Each comma-separated piece becomes one DOKzDOK link, so "3,7" inserts two rows.
                // Parsing tolerates surrounding spaces, but an empty piece (from "" or "3,,7")
                // throws, and the links already inserted stay in place.
                DOKzDOK(id, Convert.ToInt32(s));
            }
        }

        internal static string pobierzDokumentyPowiazaneWygenerowane(int idDok)
        {
            return pobierzDokumentyPowiazaneWygenerowaneZTypu(idDok, TYP_DOK_WZ_OFERTA);
        }

        /// <summary>
        /// Selects rows whose dokz_id is idDok and whose typz equals typ, so typ is the kind of
        /// document idDok is. It then lists each row's dok_nr, the names of the documents that
        /// point at idDok.
        /// </summary>
        internal static string pobierzDokumentyPowiazaneWygenerowaneZTypu(int idDok, int typ)
        {
            string opis = "";
            string sql = "SELECT " +
                                $" {Pole_DOKZ_ID}," +
                                $" {Pole_DOK_NR} " +
                                " FROM powiazanie " +
                                $" where {Pole_TYPZ}={typ} and " +
                                $" {Pole_DOKZ_ID}=" + idDok.ToString();

            IZestawRekordowService mPowiazanie = new ZestawRekordowService(sql);

            if (mPowiazanie.Ilosc() > 0)
            {
                while (!mPowiazanie.czyKoniec())
                {
                    // Each name is followed by "\n": names A and B give "A\nB\n", and no rows give
                    // "".
                    opis = opis + mPowiazanie.wartoscTekstowa(Pole_DOK_NR) + "\n";
                    mPowiazanie.nastepnyRekord();
                }
            }
            return opis;
        }

        internal static string pobierzDokumentyPowiazaneUtworzeone(int idDok)
        {
            return pobierzDokumentyPowiazaneUtworzeoneDlaTypu(idDok, TYP_DOK_WZ_OFERTA);
        }
        /// <summary>
        /// Mirror of the reader above: selects rows whose dok_id is idDok and whose typ matches,
        /// and lists dokz_nr, the documents idDok points at.
        /// </summary>
        static string pobierzDokumentyPowiazaneUtworzeoneDlaTypu(int idDok, int typ)
        {
            string opis = "";
            string sql = "SELECT " +
                                $" {Pole_DOK_ID}," +
                                $" {Pole_DOKZ_NR} " +
                                " FROM powiazanie " +
                                $" where {Pole_TYP}={typ} and " +
                                $" {Pole_DOK_ID} =" + idDok.ToString();

            IZestawRekordowService mPowiazanie = new ZestawRekordowService(sql);

            if (mPowiazanie.Ilosc() > 0)
            {
                while (!mPowiazanie.czyKoniec())
                {
                    opis = opis + mPowiazanie.wartoscTekstowa(Pole_DOKZ_NR) + "\n";
                    mPowiazanie.nastepnyRekord();
                }
            }
            return opis;
        }

        /// <summary>
        /// Both CMR variants pass TYP_CMR, so idDok is matched as a CMR id.
        /// </summary>
        internal static string pobierzDokumentyPowiazaneZCMRUtworzeone(int idDok)
        {
            return pobierzDokumentyPowiazaneUtworzeoneDlaTypu(idDok, TYP_CMR);
        }
        internal static string pobierzDokumentyPowiazaneZCMRWygenerowane(int idDok)
        {
            return pobierzDokumentyPowiazaneWygenerowaneZTypu(idDok, TYP_CMR);
        }
    }
}
