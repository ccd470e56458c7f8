/*
 * Edits the product line selected in the document's Grid through a modal dialog and writes the
 * dialog's results back into that same row. ZmienKlik picks one of three dialogs. It uses the
 * margin dialog when mCzyMarza is set, the plain dialog when mCzyWalutowy is not set, and
 * otherwise the currency dialog. It fills the chosen dialog from the current row's cells and shows
 * it. If the dialog reports nothing saved, the method stops. On save, cells are overwritten one by
 * one, VAT is forced to exempt for some document types, and Przelicz runs last. btZmien_Click only
 * forwards to ZmienKlik.
 */
#pragma warning disable 109, 114, 219, 414, 1591, 1701
#region

using System;
using System.Collections.Concurrent;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using IO = System.IO;
using System.Windows;
using Newtonsoft.Json;

#endregion

namespace ZaldeVel.Sprzedaz;

internal partial class fDokument : Form
{
    /// <summary>
    /// Reads the current row of Grid into a dialog, shows it modally and copies the saved values
    /// back. No cell changes unless the dialog's Zapisane is true, and in the currency branch
    /// unless a valid rate is entered first. Every write goes to Grid.CurrentRow.Index, so the row
    /// being edited is the one that was current when the method started.
    /// </summary>
    protected virtual void ZmienKlik()
    {
        // With no rows there is no current row to read, so the method leaves before any dialog is
        // built.
        if (Grid.Rows.Count < 1)
        {
            return;
        }

        // Collects the product id of every row in grid order and passes it to the dialog as
        // IdTowarow. For example, rows with colId 5, 9 and 12 give the array {5, 9, 12}. A null
        // cell becomes 0 through Convert.ToInt32.
        var array = new int[Grid.Rows.Count];
        for (var i = 0; i < Grid.Rows.Count; i++)
        {
            array[i] = Convert.ToInt32(Grid.Rows[i].Cells["colId"].Value);
        }

        // The margin branch takes priority: when mCzyMarza is set, mCzyWalutowy is never checked,
        // and the branch returns on its own after Przelicz.
        if (mCzyMarza)
        {
            var fDodajTowarMarza = new fDodajTowar_marza();
            fDodajTowarMarza.IdTowarow = array;
            // In this branch the purchase flag comes from whether lDokDostawcy is visible, not
            // from the document type as in the other two branches.
            if (lDokDostawcy.Visible)
            {
                fDodajTowarMarza.Zakupy = true;
            }
            else
            {
                fDodajTowarMarza.Zakupy = false;
            }

            // Any selection other than index 0 in the net/gross combo counts as gross. Index 0
            // gives false and index 1 gives true.
            fDodajTowarMarza.czyBrutto = _nettoczybrutto.SelectedIndex != 0;
            // Each field below is read from the current row's cell of the same meaning. Numeric
            // cells go through Convert, so a cell holding text that cannot be parsed as a number
            // throws here, before the dialog opens.
            fDodajTowarMarza.mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fDodajTowarMarza.idK = idK;
            fDodajTowarMarza.V = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value);
            fDodajTowarMarza.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            fDodajTowarMarza.Kod = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
            fDodajTowarMarza.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value);
            fDodajTowarMarza.JM = Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();
            fDodajTowarMarza.EAN = Grid.Rows[Grid.CurrentRow.Index].Cells["colEAN"].Value.ToString();
            fDodajTowarMarza.Cena = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value);
            fDodajTowarMarza.Cenab = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value);
            fDodajTowarMarza.Vat = Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value.ToString();
            fDodajTowarMarza.Rabat = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value);
            fDodajTowarMarza.Sprzedaz = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value);
            fDodajTowarMarza.Sprzedazb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value);
            fDodajTowarMarza.Wartosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value);
            fDodajTowarMarza.Wartoscb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value);
            fDodajTowarMarza.Pkwiu = Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value.ToString();
            // An empty GTU cell becomes 0, and any other text is converted to a short. For
            // example, "3" gives 3 and "" gives 0.
            fDodajTowarMarza.Gtu = Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != ""
                ? Convert.ToInt16(Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value)
                : (short)0;
            if (mCzyMarza)
            {
                fDodajTowarMarza.Cenab_zakup =
                    Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenab_zakup"].Value);
                fDodajTowarMarza.Brutto_zakup =
                    Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colBrutto_zakup"].Value);
            }

            // The dialog's Stan is called only when PROPLUS equals 1, and before ShowDialog, so
            // whatever it prepares is in place when the dialog appears.
            if (mDanePodstawowe.PROPLUS == 1)
            {
                fDodajTowarMarza.Stan();
            }

            // ShowDialog blocks until the dialog closes. Everything after it reads the dialog's
            // properties as the user left them.
            fDodajTowarMarza.ShowDialog(this);
            fDodajTowarMarza.Focus();
            // A dialog closed without saving leaves the row exactly as it was, and Przelicz is not
            // called.
            if (!fDodajTowarMarza.Zapisane)
            {
                return;
            }

            // The dialog may hand back a different product id, so colId is replaced and not kept.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = fDodajTowarMarza.mId;
            // For document types RAC, PRR, RAW and KRAW, or when ZwolnienieZVAT is set, the
            // dialog's VAT amount is ignored. colV becomes 0, and below colVat becomes "zw". The
            // same test appears again for colVat, so both must be changed together.
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = 0;
            }
            else
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = fDodajTowarMarza.V;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDodajTowarMarza.Nazwa;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = fDodajTowarMarza.Kod;
            // The quantity passes through myMath.UsuwanieZerZKonca before it is stored.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(fDodajTowarMarza.Ilosc);
            // Prices are stored as text formatted with mDanePodstawowe.Mask. If Mask were "0.00",
            // 12.5 would be stored as "12.50". They are parsed back through Convert.ToDecimal on
            // the next edit.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value = fDodajTowarMarza.Cena.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value =
                fDodajTowarMarza.Cenab.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = fDodajTowarMarza.JM;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colEAN"].Value = fDodajTowarMarza.EAN;
            // The cost and half-VAT flags are written back only for KFZ and FZ documents. For
            // other types those cells keep their earlier values.
            if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colKosztowy"].Value = fDodajTowarMarza.Kosztowy;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colPolowavat"].Value = fDodajTowarMarza.Polowavat;
            }

            // The margin dialog is given no split-payment value, and this branch writes false into
            // the cell on every save.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value = false;
            // The discount is rounded to four decimal places before myMath.UsuwanieZerZKonca, and
            // the result is stored as a string. With default rounding, 12.345678 becomes 12.3457.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value =
                myMath.UsuwanieZerZKonca(decimal.Round(fDodajTowarMarza.Rabat, 4)).ToString();
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = "zw";
            }
            else
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = fDodajTowarMarza.Vat;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value =
                fDodajTowarMarza.Sprzedaz.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value =
                fDodajTowarMarza.Sprzedazb.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value =
                fDodajTowarMarza.Wartosc.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value =
                fDodajTowarMarza.Wartoscb.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value = fDodajTowarMarza.Pkwiu;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value = fDodajTowarMarza.Gtu;
            // The purchase-price cells are written back as masked text, matching how they were
            // read into the dialog above.
            if (mCzyMarza)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colCenab_zakup"].Value =
                    fDodajTowarMarza.Cenab_zakup.ToString(mDanePodstawowe.Mask);
                Grid.Rows[Grid.CurrentRow.Index].Cells["colBrutto_zakup"].Value =
                    fDodajTowarMarza.Brutto_zakup.ToString(mDanePodstawowe.Mask);
            }

            // Przelicz runs only after every cell of the row has been written, so it works from
            // the edited values.
            Przelicz();
            return;
        }

        // Rows in a document without the currency flag use the plain dialog. The else branch below
        // handles currency documents and needs an exchange rate.
        if (!mCzyWalutowy)
        {
            // Unlike the margin dialog, this one also receives typDok and the cost, half-VAT and
            // split-payment flags taken from the row.
            var fDodajTowar = new fDodajTowar();
            fDodajTowar.IdTowarow = array;
            // Only KFZ and FZ document types are treated as purchases here.
            if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
            {
                fDodajTowar.czyZakup = true;
            }
            else
            {
                fDodajTowar.czyZakup = false;
            }

            fDodajTowar.czyBrutto = _nettoczybrutto.SelectedIndex != 0;
            fDodajTowar.typDok = typ_Dok.Skrot;
            fDodajTowar.idK = idK;
            fDodajTowar.mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fDodajTowar.V = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value);
            fDodajTowar.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            fDodajTowar.Kod = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
            fDodajTowar.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value);
            fDodajTowar.JM = Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();
            fDodajTowar.EAN = Grid.Rows[Grid.CurrentRow.Index].Cells["colEAN"].Value.ToString();
            // Convert.ToBoolean on a cell that holds null gives false, so a row never marked keeps
            // these flags off.
            fDodajTowar.Kosztowy = Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colKosztowy"].Value);
            fDodajTowar.Polowavat = Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colPolowavat"].Value);
            fDodajTowar.PodzielnaPlatnosc =
                Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value);
            fDodajTowar.Cena = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value);
            fDodajTowar.Cenab = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value);
            fDodajTowar.Vat = Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value.ToString();
            fDodajTowar.Rabat = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value);
            fDodajTowar.Sprzedaz = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value);
            fDodajTowar.Sprzedazb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value);
            fDodajTowar.Wartosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value);
            fDodajTowar.Wartoscb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value);
            fDodajTowar.Pkwiu = Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value.ToString();
            fDodajTowar.Gtu = Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != ""
                ? Convert.ToInt16(Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value)
                : (short)0;
            // Same rule as in the margin branch: Stan is called before the dialog opens, and only
            // when PROPLUS is 1.
            if (mDanePodstawowe.PROPLUS == 1)
            {
                fDodajTowar.Stan();
            }

            fDodajTowar.ShowDialog(this);
            fDodajTowar.Focus();
            // Returning here skips both the write-back and Przelicz, so a cancelled edit leaves
            // the row unchanged.
            if (!fDodajTowar.Zapisane)
            {
                return;
            }

            // The write-back follows the same order and exemption rule as in the margin branch.
            // The split-payment flag comes from the dialog instead of being forced to false.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = fDodajTowar.mId;
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = 0;
            }
            else
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = fDodajTowar.V;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDodajTowar.Nazwa;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = fDodajTowar.Kod;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(fDodajTowar.Ilosc);
            // In this branch the net and gross prices are stored as decimals, not as masked text.
            // The sale and value cells further down are still formatted with Mask.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value = fDodajTowar.Cena;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value = fDodajTowar.Cenab;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = fDodajTowar.JM;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colEAN"].Value = fDodajTowar.EAN;
            if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colKosztowy"].Value = fDodajTowar.Kosztowy;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colPolowavat"].Value = fDodajTowar.Polowavat;
            }

            // The split-payment flag is written for every document type, while the cost and
            // half-VAT flags just above are limited to KFZ and FZ.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value = fDodajTowar.PodzielnaPlatnosc;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value =
                myMath.UsuwanieZerZKonca(decimal.Round(fDodajTowar.Rabat, 4)).ToString();
            // Same exemption test as for colV above. Exempt documents show "zw" whatever VAT rate
            // the dialog returned.
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = "zw";
            }
            else
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = fDodajTowar.Vat;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value =
                fDodajTowar.Sprzedaz.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value =
                fDodajTowar.Sprzedazb.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value =
                fDodajTowar.Wartosc.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value =
                fDodajTowar.Wartoscb.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value = fDodajTowar.Pkwiu;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value = fDodajTowar.Gtu;
            // Recalculation runs once per saved edit, after the row is fully updated.
            Przelicz();
        }
        else
        {
            // A foreign-currency row cannot be edited without an exchange rate. An empty rate
            // field, or text that is not a number, gets focus and the method stops with nothing
            // changed.
            decimal kurs;
            if (txtKurs.Text == "" || !decimal.TryParse(txtKurs.Text, out kurs))
            {
                txtKurs.Focus();
                return;
            }

            // The currency dialog gets everything the plain dialog gets, plus the parsed rate and
            // the currency name.
            var fDodajTowar = new fDodajTowar_waluta();
            fDodajTowar.IdTowarow = array;
            if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
            {
                fDodajTowar.czyZakup = true;
            }
            else
            {
                fDodajTowar.czyZakup = false;
            }

            fDodajTowar.czyBrutto = _nettoczybrutto.SelectedIndex != 0;
            fDodajTowar.typDok = typ_Dok.Skrot;
            // The rate is parsed with the current culture, so a value such as 4,3215 depends on
            // the system's decimal separator.
            fDodajTowar.Kurs = kurs;
            // The currency is whatever text cbWaluta shows at the moment of the click.
            fDodajTowar.Waluta = cbWaluta.Text;
            fDodajTowar.idK = idK;
            // The row is read the same way as in the plain branch. Values the dialog works out
            // from the rate are stored back into the same cells.
            fDodajTowar.mId = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
            fDodajTowar.V = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value);
            fDodajTowar.Nazwa = Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value.ToString();
            fDodajTowar.Kod = Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value.ToString();
            fDodajTowar.Ilosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value);
            fDodajTowar.JM = Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value.ToString();
            fDodajTowar.EAN = Grid.Rows[Grid.CurrentRow.Index].Cells["colEAN"].Value.ToString();
            fDodajTowar.Kosztowy = Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colKosztowy"].Value);
            fDodajTowar.Polowavat = Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colPolowavat"].Value);
            fDodajTowar.PodzielnaPlatnosc =
                Convert.ToBoolean(Grid.Rows[Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value);
            fDodajTowar.Cena = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value);
            fDodajTowar.Cenab = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value);
            fDodajTowar.Vat = Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value.ToString();
            fDodajTowar.Rabat = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value);
            fDodajTowar.Sprzedaz = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value);
            fDodajTowar.Sprzedazb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value);
            fDodajTowar.Wartosc = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value);
            fDodajTowar.Wartoscb = Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value);
            fDodajTowar.Pkwiu = Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value.ToString();
            fDodajTowar.Gtu = Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value.ToString() != ""
                ? Convert.ToInt16(Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value)
                : (short)0;
            if (mDanePodstawowe.PROPLUS == 1)
            {
                fDodajTowar.Stan();
            }

            fDodajTowar.ShowDialog(this);
            fDodajTowar.Focus();
            // Without a save, the rate and currency passed in leave no trace on the row.
            if (!fDodajTowar.Zapisane)
            {
                return;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value = fDodajTowar.mId;
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = 0;
            }
            else
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colV"].Value = fDodajTowar.V;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colNazwa"].Value = fDodajTowar.Nazwa;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colKod"].Value = fDodajTowar.Kod;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colIlosc"].Value = myMath.UsuwanieZerZKonca(fDodajTowar.Ilosc);
            // As in the plain branch, the prices go back as decimals and the sale and value
            // amounts as masked text.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCena"].Value = fDodajTowar.Cena;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colCenaB"].Value = fDodajTowar.Cenab;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colJm"].Value = fDodajTowar.JM;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colEAN"].Value = fDodajTowar.EAN;
            if (typ_Dok.Skrot == "KFZ" || typ_Dok.Skrot == "FZ")
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colKosztowy"].Value = fDodajTowar.Kosztowy;
                Grid.Rows[Grid.CurrentRow.Index].Cells["colPolowavat"].Value = fDodajTowar.Polowavat;
            }

            // Cells are written in the same order as in the other branches, so a change to one
            // write-back sequence usually has to be repeated in all three.
            Grid.Rows[Grid.CurrentRow.Index].Cells["colPodzielnaplatnosc"].Value = fDodajTowar.PodzielnaPlatnosc;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colRabat"].Value =
                myMath.UsuwanieZerZKonca(decimal.Round(fDodajTowar.Rabat, 4)).ToString();
            if (typ_Dok.Skrot == "RAC" || typ_Dok.Skrot == "PRR" || typ_Dok.Skrot == "RAW" || typ_Dok.Skrot == "KRAW" ||
                mDanePodstawowe.ZwolnienieZVAT)
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = "zw";
            }
            else
            {
                Grid.Rows[Grid.CurrentRow.Index].Cells["colVat"].Value = fDodajTowar.Vat;
            }

            Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedaz"].Value =
                fDodajTowar.Sprzedaz.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colSprzedazB"].Value =
                fDodajTowar.Sprzedazb.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colWartosc"].Value =
                fDodajTowar.Wartosc.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colWartoscB"].Value =
                fDodajTowar.Wartoscb.ToString(mDanePodstawowe.Mask);
            Grid.Rows[Grid.CurrentRow.Index].Cells["colPkwiu"].Value = fDodajTowar.Pkwiu;
            Grid.Rows[Grid.CurrentRow.Index].Cells["colGtu"].Value = fDodajTowar.Gtu;
            // Przelicz is the last step of the currency branch, just as in the other two.
            Przelicz();
        }
    }

    /// <summary>
    /// The change button does nothing beyond calling ZmienKlik. Because ZmienKlik is virtual, a
    /// derived form's override also runs from this button.
    /// </summary>
    protected void btZmien_Click(object sender, EventArgs e)
    {
        ZmienKlik();
    }
}
