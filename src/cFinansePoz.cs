/*
 * Keeps finanse_poz lines and the documents they settle in step. Each line links a finance entry
 * (poz_f_id) to a sales document (dok_id), a purchase document (koszt_id), or both. Each method
 * that writes or removes lines then re-reads the linked dok row, moves its zaplacono by the line's
 * rozliczono, and sets zaplacony by comparing brutto with zaplacono rounded to cents; on the sales
 * side it also sets or resets dokhand.datazp. The instance methods work from the protected fields
 * in cFinansePozPola, so the property setters must run before Dodaj or Zapisz. Every literal is
 * formatted per engine: when MySql is 1, decimals get a dot and dates are written as yyyy-MM-dd.
 */
using System;
using static ZaldeVel.cFinansePozPola;

namespace ZaldeVel
{
    /// <summary>
    /// Dodaj, Zapisz and CzyJest read the instance fields. Usun is static and works only from the
    /// stored rows.
    /// </summary>
    class cFinansePoz : cFinansePozPola
    {
        /// <summary>
        /// Returns true when at least one line has poz_f_id equal to _poz_f_id. The query stays in
        /// daneZBazy, so afterwards the base-class getters read its first row.
        /// </summary>
        public bool CzyJest()
        {
            string sql = null;
            bool rslt = false;
            rslt = false;
            // Ordering by id makes the lowest-id line of the entry the current row for the
            // getters.
            sql = $"select *"
                    + $" from finanse_poz"
                    + $" where {Pole_F_ID}=" + _poz_f_id.ToString()
                    + $" order by id";
            daneZBazy = new ZestawRekordowService(sql);
            if (!daneZBazy.czyKoniec())
            {
                rslt = true;
            }
            return rslt;
        }
        /// <summary>
        /// Removes every line of finance entry Id. First, each line's rozliczono is taken back out
        /// of the zaplacono of each document it links, and zaplacony is recomputed. The delete
        /// comes last because the loop reads these same rows.
        /// </summary>
        public static void Usun(int Id)
        {
            string sql = $"select {Pole_ROZLICZONO}, {Pole_DOK_ID},{Pole_KOSZT_ID}"
                         + $" from finanse_poz"
                         + $" where {Pole_F_ID}=" + Id.ToString();
            IZestawRekordowService rs = new ZestawRekordowService(sql);
            // A line may carry both a sales and a purchase link. The two blocks below run
            // independently for the same row.
            while (!rs.czyKoniec())
            {
                decimal zaplacono;
                if (rs.wartoscCalkowita(Pole_DOK_ID) > 0)
                {
                    sql = $"select zaplacono "
                            + $" from dok "
                            + $" where id=" + rs.wartoscCalkowita(Pole_DOK_ID).ToString();
                    IZestawRekordowService rs1 = new ZestawRekordowService(sql);
                    sql = $"update dok"
                            + $" set zaplacono= '";
                    // Both branches compute the same amount. Only the MySQL branch swaps the
                    // culture decimal separator for a dot before the value goes into the quoted
                    // literal.
                    if (mDanePodstawowe.MySql != 1)
                    {
                        zaplacono = rs1.wartoscDziesietna("zaplacono");
                        decimal zaplaconodwadziescia = Convert.ToDecimal(zaplacono.ToString("0.00")); //utrata precyzji dla porownania
                        zaplacono = rs.wartoscDziesietna(Pole_ROZLICZONO);
                        // Both values are cut to cents by formatting with 0.00 and parsing back.
                        // For example, zaplacono 100.004 and rozliczono 40.006 give 100.00 - 40.01
                        // = 59.99.
                        zaplacono = Convert.ToDecimal(zaplaconodwadziescia - Convert.ToDecimal(zaplacono.ToString("0.00")));
                        sql += zaplacono.ToString();
                    }
                    else
                    {
                        zaplacono = rs1.wartoscDziesietna("zaplacono");
                        decimal zaplaconodwadziescia = Convert.ToDecimal(zaplacono.ToString("0.00")); //utrata precyzji dla porownania
                        zaplacono = rs.wartoscDziesietna(Pole_ROZLICZONO);
                        zaplacono = Convert.ToDecimal(zaplaconodwadziescia - Convert.ToDecimal(zaplacono.ToString("0.00")));
                        sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                    }
                    sql += $"'";
                    sql += $" where id = " + rs.wartoscCalkowita(Pole_DOK_ID).ToString();
                    mDanePodstawowe.mDB.querySql(sql);

                    //'' dodanie aktualizacji zaplacony
                    sql = $"select ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as rozliczono "
                            + $" from dok "
                            + $" where id=" + rs.wartoscCalkowita(Pole_DOK_ID).ToString();
                    rs1 = new ZestawRekordowService(sql);
                    // Both sides are rounded to two places after the same offset is added, so
                    // rozliczono is the open balance in cents. For example, brutto 123.45 and
                    // zaplacono 123.45 give 0, which sets zaplacony=1.
                    if (rs1.wartoscDziesietna("rozliczono") == 0)
                    {
                        sql = $"update dok set zaplacony=1";
                    }
                    else
                    {
                        sql = $"update dok set zaplacony=0";
                    }
                    sql += $" where id = " + rs.wartoscCalkowita(Pole_DOK_ID).ToString();
                    mDanePodstawowe.mDB.querySql(sql);

                    // dokhand.datazp is reset to an engine-specific literal only when a balance
                    // remains. A document that is still settled keeps its datazp here.
                    if (rs1.wartoscDziesietna("rozliczono") != 0)
                    {
                        if (mDanePodstawowe.MySql == 1)
                        {
                            sql = $"update dokhand set datazp='0001-01-01'";
                        }
                        else
                        {
                            sql = $"update dokhand set datazp='00:00:00'";
                        }
                        sql += $" where iddok = " + rs.wartoscCalkowita(Pole_DOK_ID).ToString();
                        mDanePodstawowe.mDB.querySql(sql);

                    }
                }
                // Purchase side. The stored rozliczono is added rather than subtracted, which
                // takes the line out when purchase lines are stored negative, as Aktualizacja2930
                // makes them. No datazp update follows on this side.
                if (rs.wartoscCalkowita(Pole_KOSZT_ID) > 0)
                {
                    sql = $"select zaplacono "
                            + $" from dok "
                            + $" where id=" + rs.wartoscCalkowita(Pole_KOSZT_ID).ToString();
                    IZestawRekordowService rs1 = new ZestawRekordowService(sql);
                    sql = $"update dok "
                            + $" set zaplacono= '";
                    if (mDanePodstawowe.MySql != 1)
                    {
                        zaplacono = rs1.wartoscDziesietna("zaplacono");
                        decimal zaplaconodwadziescia = Convert.ToDecimal(zaplacono.ToString("0.00")); //utrata precyzji dla porownania
                        zaplacono = rs.wartoscDziesietna(Pole_ROZLICZONO);
                        zaplacono = Convert.ToDecimal(zaplaconodwadziescia + Convert.ToDecimal(zaplacono.ToString("0.00")));
                        sql += zaplacono.ToString();
                    }
                    else
                    {
                        zaplacono = rs1.wartoscDziesietna("zaplacono");
                        decimal zaplaconodwadziescia = Convert.ToDecimal(zaplacono.ToString("0.00")); //utrata precyzji dla porownania
                        zaplacono = rs.wartoscDziesietna(Pole_ROZLICZONO);
                        zaplacono = Convert.ToDecimal(zaplaconodwadziescia + Convert.ToDecimal(zaplacono.ToString("0.00")));
                        sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                    }
                    sql += $"'";
                    sql += $" where id = " + rs.wartoscCalkowita(Pole_KOSZT_ID).ToString();
                    mDanePodstawowe.mDB.querySql(sql);

                    //'' dodanie aktualizacji zaplacony
                    sql = $"select ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as rozliczono"
                            + $" from dok"
                            + $" where id=" + rs.wartoscCalkowita(Pole_KOSZT_ID).ToString();
                    rs1 = new ZestawRekordowService(sql);
                    if (rs1.wartoscDziesietna("rozliczono") == 0)
                    {
                        sql = $"update dok set zaplacony=1";
                    }
                    else
                    {
                        sql = $"update dok set zaplacony=0";
                    }
                    sql += $" where id = " + rs.wartoscCalkowita(Pole_KOSZT_ID).ToString();
                    mDanePodstawowe.mDB.querySql(sql);
                }
                rs.nastepnyRekord();
            }
            // A single statement after the loop deletes every line of the entry, including lines
            // with no document link.
            sql = $" delete from finanse_poz"
                    + $" where {Pole_F_ID}=" + Id.ToString();
            mDanePodstawowe.mDB.querySql(sql);
        }
        /// <summary>
        /// For each line linked to sales document Id, this deletes that document's dokhand rows and
        /// the line itself. It then recomputes the parent finanse row: rozliczono becomes the sum
        /// of the remaining lines, followed by dorozliczenia and rozlicz. It does not change
        /// dok.zaplacono.
        /// </summary>
        public void UsunDokumentSprzedazy(int Id)
        {
            string sql = "";
            sql = $"select {Pole_ROZLICZONO}, {Pole_DOK_ID},{Pole_KOSZT_ID},{Pole_F_ID},id"
                    + $" from finanse_poz"
                    + $" where {Pole_DOK_ID}="
                    + Id.ToString();
            IZestawRekordowService rs = new ZestawRekordowService(sql);
            while (!rs.czyKoniec())
            {
                // This runs once per line, so when a document has several lines, the later passes
                // match no dokhand rows.
                sql = $" delete from dokhand"
                       + $" where iddok=" + rs.wartoscCalkowita(Pole_DOK_ID).ToString();
                mDanePodstawowe.mDB.querySql(sql);
                sql = $" delete from finanse_poz"
                        + $" where id=" + rs.wartoscCalkowita("id").ToString();
                mDanePodstawowe.mDB.querySql(sql);
                // The sum runs after this line's delete, so it covers only the remaining lines.
                // For example, if entry 5 has lines of 30 and 20 and the 20 line is deleted,
                // finanse.rozliczono becomes 30.
                sql = $"select sum({Pole_ROZLICZONO}) as rozliczono"
                        + $" from finanse_poz"
                        + $" where {Pole_F_ID}="
                        + rs.wartoscCalkowita(Pole_F_ID).ToString();
                IZestawRekordowService rs1 = new ZestawRekordowService(sql);
                sql = $"update finanse"
                        + $" set rozliczono='" +
                        (mDanePodstawowe.MySql == 1 ?
                        rs1.wartoscDziesietna("rozliczono").ToString().Replace(mDanePodstawowe.Przecinek, ".") :
                        rs1.wartoscDziesietna("rozliczono").ToString()) + "'";

                sql += $" where id = {rs.wartoscCalkowita(Pole_F_ID).ToString()}";
                mDanePodstawowe.mDB.querySql(sql);
                // This update depends on the rozliczono just written, so the order matters.
                // dorozliczenia = kwota - rozliczono, and rozlicz is 1 only when that difference
                // is exactly 0. The engines differ only in the conditional function: if on MySQL,
                // iif otherwise.
                if (mDanePodstawowe.MySql == 1)
                {
                    sql = $"update finanse"
                            + $" set dorozliczenia=kwota-rozliczono,rozlicz=if(kwota-rozliczono=0,1,0) ";
                }
                else
                {
                    sql = $"update finanse"
                            + $" set dorozliczenia=kwota-rozliczono,rozlicz=iif([kwota]-[rozliczono]=0,1,0) ";
                }
                sql += $" where id = " + rs.wartoscCalkowita(Pole_F_ID).ToString();
                mDanePodstawowe.mDB.querySql(sql);
                rs.nastepnyRekord();
            }
        }
        /// <summary>
        /// Works like UsunDokumentSprzedazy, but for lines found through koszt_id, and it deletes
        /// no dokhand rows.
        /// </summary>
        public void UsunDokumentZakupu(int Id)
        {
            string sql = "";
            sql = $"select {Pole_ROZLICZONO}, {Pole_DOK_ID},{Pole_KOSZT_ID},{Pole_F_ID},id"
                    + $" from finanse_poz"
                    + $" where {Pole_KOSZT_ID}="
                    + Id.ToString();
            IZestawRekordowService rs = new ZestawRekordowService(sql);
            while (!rs.czyKoniec())
            {
                sql = $" delete from finanse_poz"
                        + $" where id=" + rs.wartoscCalkowita("id").ToString();
                mDanePodstawowe.mDB.querySql(sql);
                // poz_rozliczono here is the same column as Pole_ROZLICZONO.
                sql = $"select sum(poz_rozliczono) as rozliczono"
                        + $" from finanse_poz"
                        + $" where {Pole_F_ID}="
                        + rs.wartoscCalkowita(Pole_F_ID).ToString();
                IZestawRekordowService rs1 = new ZestawRekordowService(sql);
                sql = $"update finanse"
                        + $" set rozliczono='" +
                        (mDanePodstawowe.MySql == 1 ?
                        rs1.wartoscDziesietna("rozliczono").ToString().Replace(mDanePodstawowe.Przecinek, ".") :
                        rs1.wartoscDziesietna("rozliczono").ToString()) + "'";

                sql += $" where id = {rs.wartoscCalkowita(Pole_F_ID).ToString()}";
                mDanePodstawowe.mDB.querySql(sql);
                if (mDanePodstawowe.MySql == 1)
                {
                    sql = $"update finanse"
                            + $" set dorozliczenia=kwota-rozliczono,rozlicz=if(kwota-rozliczono=0,1,0) ";
                }
                else
                {
                    sql = $"update finanse"
                            + $" set dorozliczenia=kwota-rozliczono,rozlicz=iif([kwota]-[rozliczono]=0,1,0) ";
                }
                sql += $" where id = {rs.wartoscCalkowita(Pole_F_ID).ToString()}";
                mDanePodstawowe.mDB.querySql(sql);
                rs.nastepnyRekord();
            }
        }
        /// <summary>
        /// Writes a new line from the fields and applies its rozliczono to the linked documents.
        /// Does nothing when _nazwa is null or empty.
        /// </summary>
        public void Dodaj()
        {
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // There are 14 name/value pairs, including fir from mDanePodstawowe.IDFirmy. Zapisz's
            // 13 pairs leave fir out.
            object[,] pola1 = new object[14, 2];
            pola1[0, 0] = Pole_FIRMA; pola1[0, 1] = mDanePodstawowe.IDFirmy;
            pola1[1, 0] = Pole_NAZWA; pola1[1, 1] = _nazwa;
            pola1[2, 0] = Pole_F_ID; pola1[2, 1] = _poz_f_id;
            pola1[3, 0] = Pole_DOK_ID; pola1[3, 1] = _dok_id;
            pola1[4, 0] = Pole_KOSZT_ID; pola1[4, 1] = _koszt_id;
            // On MySQL, decimals get a dot in place of the culture separator and dates are written
            // as yyyy-MM-dd (the timestamp also gets HH:mm:ss). On other engines the default
            // ToString output is used.
            pola1[5, 0] = Pole_KWOTA; pola1[5, 1] = mDanePodstawowe.MySql == 1 ? _kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota.ToString();
            pola1[6, 0] = Pole_KWOTA_WALUTA; pola1[6, 1] = mDanePodstawowe.MySql == 1 ? _kwota_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota_waluta.ToString();
            pola1[7, 0] = Pole_TERMIN; pola1[7, 1] = mDanePodstawowe.MySql == 1 ? _termin.ToString("yyyy-MM-dd") : _termin.ToString();
            pola1[8, 0] = Pole_DATA; pola1[8, 1] = mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString();
            pola1[9, 0] = Pole_SUMA_ODSETEK; pola1[9, 1] = mDanePodstawowe.MySql == 1 ? _sumaOdsetek.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _sumaOdsetek.ToString();
            pola1[10, 0] = Pole_SUMA_ODSETEK_WALUTA; pola1[10, 1] = mDanePodstawowe.MySql == 1 ? _sumaOdsetek_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _sumaOdsetek_waluta.ToString();
            pola1[11, 0] = Pole_ROZLICZONO; pola1[11, 1] = mDanePodstawowe.MySql == 1 ? _rozliczono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono.ToString();
            pola1[12, 0] = Pole_ROZLICZONO_WALUTA; pola1[12, 1] = mDanePodstawowe.MySql == 1 ? _rozliczono_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono_waluta.ToString();
            pola1[13, 0] = Pole_AKTUALIZACJA; pola1[13, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();
            // ZapiszDoBazy gets an empty condition here, whereas Zapisz passes id=Id.
            mDanePodstawowe.mDB.ZapiszDoBazy("finanse_poz", pola1, "");

            IZestawRekordowService rs;
            string sql;
            decimal zaplacono;
            // Sales side. zaplacono is cut to cents and the unrounded _rozliczono is added. For
            // example, 50.00 paid plus 25.50 gives 75.50.
            if (_dok_id > 0)
            {
                sql = $"select zaplacono "
                        + $" from dok "
                        + $" where id=" + _dok_id.ToString();
                rs = new ZestawRekordowService(sql);
                sql = $"update dok"
                        + $" set zaplacono= '";
                if (mDanePodstawowe.MySql != 1)
                {
                    zaplacono = rs.wartoscDziesietna("zaplacono");
                    zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) + _rozliczono);
                    sql += zaplacono.ToString();
                }
                else
                {
                    zaplacono = rs.wartoscDziesietna("zaplacono");
                    zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) + _rozliczono);
                    sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                }
                sql += $"'";
                sql += $" where id = " + _dok_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);

                //'' dodane aktualizacje zaplacony
                sql = $"select ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as rozliczono "
                        + $" from dok "
                        + $" where id=" + _dok_id.ToString();
                rs = new ZestawRekordowService(sql);
                if (rs.wartoscDziesietna("rozliczono") == 0)
                {
                    sql = $"update dok "
                            + $" set zaplacony=1";
                }
                else
                {
                    sql = $"update dok "
                            + $" set zaplacony=0";
                }
                sql += $" where id = " + _dok_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);

                // When a balance remains, datazp is reset to an engine-specific literal. When the
                // document is settled, datazp takes the date of finance entry _poz_f_id.
                if (rs.wartoscDziesietna("rozliczono") != 0)
                {
                    if (mDanePodstawowe.MySql == 1)
                    {
                        sql = $"update dokhand  set datazp='0001-01-01'";
                    }
                    else
                    {
                        sql = $"update dokhand  set datazp='1899-12-30'";
                    }
                    sql += $" where iddok = " + _dok_id.ToString();
                    mDanePodstawowe.mDB.querySql(sql);

                }
                else
                {
                    //'' polaczenie z finanse poprzez poz_f_id
                    sql = $"select data "
                            + $" from finanse "
                            + $" where id=" + _poz_f_id.ToString();
                    rs = new ZestawRekordowService(sql);
                    sql = $"update dokhand "
                            + $" set datazp='" + (mDanePodstawowe.MySql == 1 ? rs.wartoscData("data").ToString("yyyy-MM-dd") : rs.wartoscData("data").ToString()) + "'";
                    sql += $" where iddok = " + _dok_id.ToString();
                    mDanePodstawowe.mDB.querySql(sql);

                }
            }
            // Purchase side. The sign of brutto, cut to cents, picks the direction: positive
            // brutto adds |_rozliczono| to zaplacono, zero or negative subtracts it. For example,
            // brutto -200, zaplacono -50 and _rozliczono 30 give -80.
            if (_koszt_id > 0)
            {
                sql = $"select zaplacono,brutto "
                        + $" from dok "
                        + $" where id=" + _koszt_id.ToString();
                rs = new ZestawRekordowService(sql);

                //'' gdy faktura plus i wplata to plus
                zaplacono = rs.wartoscDziesietna("brutto");
                if (Convert.ToDecimal(zaplacono.ToString("0.00")) > 0)
                {
                    sql = $"update dok "
                            + $" set zaplacono= '";
                    if (mDanePodstawowe.MySql != 1)
                    {
                        zaplacono = rs.wartoscDziesietna("zaplacono");
                        zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) + Math.Abs(_rozliczono));
                        sql += zaplacono.ToString();
                    }
                    else
                    {
                        zaplacono = rs.wartoscDziesietna("zaplacono");
                        zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) + Math.Abs(_rozliczono));
                        sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                    }
                    sql += $"'";
                }
                else
                {
                    sql = $"update  dok"
                            + $" set zaplacono= '";
                    if (mDanePodstawowe.MySql != 1)
                    {
                        zaplacono = rs.wartoscDziesietna("zaplacono");
                        zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) - Math.Abs(_rozliczono));
                        sql += zaplacono.ToString();
                    }
                    else
                    {
                        zaplacono = rs.wartoscDziesietna("zaplacono");
                        zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) - Math.Abs(_rozliczono));
                        sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                    }
                    sql += $"'";
                }
                sql += $" where id = " + _koszt_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);

                //'' dodane aktualizacja zaplacony
                sql = $"select ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as rozliczono "
                        + $" from dok "
                        + $" where id=" + _koszt_id.ToString();
                // No dokhand update follows for purchase documents.
                rs = new ZestawRekordowService(sql);
                if (rs.wartoscDziesietna("rozliczono") == 0)
                {
                    sql = $"update dok "
                            + $" set zaplacony=1";
                }
                else
                {
                    sql = $"update dok "
                            + $" set zaplacony=0";
                }
                sql += $" where id = " + _koszt_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);
            }
        }
        /// <summary>
        /// Overwrites line Id and then adds _rozliczono to the linked documents' paid amounts. The
        /// amount that was stored before the overwrite is taken off the same document first, so
        /// saving a line again moves the paid amount only by the change.
        /// </summary>
        public void Zapisz(int Id)
        {
            string sql = null;
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }
            // The stored line is read before the overwrite. Its amount counts only when the
            // line still points at the same document.
            IZestawRekordowService stary = new ZestawRekordowService($"select {Pole_ROZLICZONO},{Pole_DOK_ID},{Pole_KOSZT_ID} from finanse_poz where id=" + Id.ToString());
            // If the line now points at another document, the stored amount counts as 0. The new
            // document then receives the full _rozliczono, and the old document is left unchanged.
            decimal staryDok = stary.wartoscCalkowita(Pole_DOK_ID) == _dok_id ? stary.wartoscDziesietna(Pole_ROZLICZONO) : 0m;
            decimal staryKoszt = stary.wartoscCalkowita(Pole_KOSZT_ID) == _koszt_id ? stary.wartoscDziesietna(Pole_ROZLICZONO) : 0m;
            // There are 13 pairs; fir is not among them.
            object[,] pola = new object[13, 2];
            pola[0, 0] = Pole_NAZWA; pola[0, 1] = _nazwa;
            pola[1, 0] = Pole_F_ID; pola[1, 1] = _poz_f_id;
            pola[2, 0] = Pole_DOK_ID; pola[2, 1] = _dok_id;
            pola[3, 0] = Pole_KOSZT_ID; pola[3, 1] = _koszt_id;
            pola[4, 0] = Pole_KWOTA; pola[4, 1] = mDanePodstawowe.MySql == 1 ? _kwota.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota.ToString();
            pola[5, 0] = Pole_KWOTA_WALUTA; pola[5, 1] = mDanePodstawowe.MySql == 1 ? _kwota_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _kwota_waluta.ToString();
            pola[6, 0] = Pole_TERMIN; pola[6, 1] = mDanePodstawowe.MySql == 1 ? _termin.ToString("yyyy-MM-dd") : _termin.ToString();
            pola[7, 0] = Pole_DATA; pola[7, 1] = mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString();
            pola[8, 0] = Pole_SUMA_ODSETEK; pola[8, 1] = mDanePodstawowe.MySql == 1 ? _sumaOdsetek.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _sumaOdsetek.ToString();
            pola[9, 0] = Pole_SUMA_ODSETEK_WALUTA; pola[9, 1] = mDanePodstawowe.MySql == 1 ? _sumaOdsetek_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _sumaOdsetek_waluta.ToString();
            pola[10, 0] = Pole_ROZLICZONO; pola[10, 1] = mDanePodstawowe.MySql == 1 ? _rozliczono.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono.ToString();
            pola[11, 0] = Pole_ROZLICZONO_WALUTA; pola[11, 1] = mDanePodstawowe.MySql == 1 ? _rozliczono_waluta.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _rozliczono_waluta.ToString();
            pola[12, 0] = Pole_AKTUALIZACJA; pola[12, 1] = mDanePodstawowe.MySql == 1 ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString();
            // The id condition limits the write to row Id.
            mDanePodstawowe.mDB.ZapiszDoBazy("finanse_poz", pola, $" id={Id.ToString()}");

            IZestawRekordowService rs;
            if (_dok_id > 0)
            {
                sql = $"select zaplacono"
                        + $" from dok"
                        + $" where id=" + _dok_id.ToString();
                rs = new ZestawRekordowService(sql);
                sql = $"update dok"
                        + $" set zaplacono= '";
                if (mDanePodstawowe.MySql != 1)
                {
                    decimal zaplacono = rs.wartoscDziesietna("zaplacono");
                    zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) + _rozliczono - staryDok);
                    sql += zaplacono.ToString();
                }
                else
                {
                    decimal zaplacono = rs.wartoscDziesietna("zaplacono");
                    zaplacono = Convert.ToDecimal(Convert.ToDecimal(zaplacono.ToString("0.00")) + _rozliczono - staryDok);
                    sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                }
                sql += $"'";
                sql += $" where id = " + _dok_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);

                //'' dodany warunek zaplacony
                sql = $"select ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as rozliczono"
                        + $" from dok"
                        + $" where id=" + _dok_id.ToString();
                rs = new ZestawRekordowService(sql);
                if (rs.wartoscDziesietna("rozliczono") == 0)
                {
                    sql = $"update dok"
                            + $" set zaplacony=1";
                }
                else
                {
                    sql = $"update dok"
                            + $" set zaplacony=0";
                }
                sql += $" where id = " + _dok_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);

                // Same rule as in Dodaj: datazp is reset while a balance remains, and otherwise
                // set to the finance entry's date.
                if (rs.wartoscDziesietna("rozliczono") != 0)
                {
                    if (mDanePodstawowe.MySql == 1)
                    {
                        sql = $"update dokhand set datazp='0001-01-01'";
                    }
                    else
                    {
                        sql = $"update dokhand set datazp='00:00:00'";
                    }
                    sql += $" where iddok = " + _dok_id.ToString();
                    mDanePodstawowe.mDB.querySql(sql);

                }
                else
                {
                    //'' polaczenie z finanse poprzez poz_f_id
                    sql = $"select data"
                            + $" from finanse"
                            + $" where id=" + _poz_f_id.ToString();
                    rs = new ZestawRekordowService(sql);
                    sql = $"update dokhand"
                            + $" set datazp='" + (mDanePodstawowe.MySql == 1 ? rs.wartoscData("data").ToString("yyyy-MM-dd") : rs.wartoscData("data").ToString()) + "'";
                    sql += $" where iddok = " + _dok_id.ToString();
                    mDanePodstawowe.mDB.querySql(sql);
                }
            }
            if (_koszt_id > 0)
            {
                sql = $"select zaplacono"
                        + $" from dok"
                        + $" where id=" + _koszt_id.ToString();
                rs = new ZestawRekordowService(sql);
                sql = $"update dok"
                        + $" set zaplacono= '";
                if (mDanePodstawowe.MySql != 1)
                {
                    // Purchase lines are stored with the opposite sign, so the line amount is
                    // subtracted and the stored one added back, as Usun takes a line out. Unlike
                    // the sales side, this does no two-place rounding.
                    decimal zaplacono = Convert.ToDecimal(rs.wartoscDziesietna("zaplacono") - _rozliczono + staryKoszt);
                    sql += zaplacono.ToString();
                }
                else
                {
                    decimal zaplacono = Convert.ToDecimal(rs.wartoscDziesietna("zaplacono") - _rozliczono + staryKoszt);
                    sql += zaplacono.ToString().Replace(mDanePodstawowe.Przecinek, ".");
                }
                sql += $"'";
                sql += $" where id = " + _koszt_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);

                //'' dodany warunek zaplacony
                sql = $"select ROUND(brutto+0.00001,2)-ROUND(zaplacono+0.00001,2) as rozliczono"
                        + $" from dok"
                        + $" where id=" + _koszt_id.ToString();
                rs = new ZestawRekordowService(sql);
                // As in Dodaj, only zaplacony is set for purchase documents; dokhand is left
                // alone.
                if (rs.wartoscDziesietna("rozliczono") == 0)
                {
                    sql = $"update dok"
                            + $" set zaplacony=1 ";
                }
                else
                {
                    sql = $"update dok"
                            + $" set zaplacony=0";
                }
                sql += $" where id = " + _koszt_id.ToString();
                mDanePodstawowe.mDB.querySql(sql);
            }
        }
    }
}
