/*
 * Runs the sales document list's context menu, "more" menu, keyboard shortcuts and type-ahead
 * search. Most actions read colId from the grid's current row, then load a cDok or open a
 * wDokumentWPF or child form for that id. They usually first check that the grid has rows and that
 * the id is not 0. Grid_MouseDown recomputes which menu items are visible and enabled from the
 * row's columns, licence flags and permission bits before it shows mnuKontekstowe on a right
 * click. KeyPress builds mSzukana one key at a time and calls Szukaj; the czas timer restarts on
 * each key and, when it ticks, clears the search unless PamietajWyszukiwanie is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Mail;
using ZaldeVel.Class;

namespace ZaldeVel.Sprzedaz;

internal partial class fListaDokumentow : Form
{
	/// <summary>
	/// Exports the current row's document to PDF through wDokumentWPF with printing off; nothing
	/// happens on an empty grid or when the row's id is 0.
	/// </summary>
	private void mnuDoPdf_Click(object sender, EventArgs e)
	{
		// Count is checked first so CurrentRow is read only when rows exist; a colId of 0 is
		// treated as no document.
		if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) != 0)
		{
			wDokumentWPF wDokumentWPF = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value), "dok", wydruk: false);
			wDokumentWPF.Pdf();
		}
	}

	/// <summary>
	/// Fires after the typing pause that fListaDokumentow_KeyPress keeps restarting; it runs once
	/// because it disables itself.
	/// </summary>
	private void czas_Tick(object sender, EventArgs e)
	{
		// When remembering searches is on, the typed text and its label survive the pause.
		if (!mDanePodstawowe.PamietajWyszukiwanie)
		{
			mSzukana = "";
			lblSzukaj.Text = "";
		}
		czas.Enabled = false;
	}

	/// <summary>
	/// Opens the invoice-from-document window for the current row, but only when the loaded
	/// document's type matches one of six codes resolved through JakiTyp; any other type gets a
	/// warning.
	/// </summary>
	private void menuFakturaVatNaPodstawie_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) != 0)
		{
			cDok cDok = new cDok();
			cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
			// The type is compared after CzyJestDokumentPoId loads the record, so cDok.typ comes
			// from the stored document, not from the grid.
			if (cDok.typ == JakiTyp("FPV") || cDok.typ == JakiTyp("OFE") || cDok.typ == JakiTyp("FV") || cDok.typ == JakiTyp("PAR") || cDok.typ == JakiTyp("RUP") || cDok.typ == JakiTyp("ZAM"))
			{
				OtwarcieOknaFakturaNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value), 0);
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
			}
		}
	}

	private void mnuProforma_Click(object sender, EventArgs e)
	{
		DodajProforme();
	}

	/// <summary>
	/// Drops the documents menu at a fixed offset below the clicked control; F3 in
	/// fListaDokumentow_KeyDown uses the same offset.
	/// </summary>
	private void btWiecej_Click(object sender, EventArgs e)
	{
		Point location = new Point(-20, 42);
		menuDokumenty.Show((Control)sender, location);
	}

	/// <summary>
	/// Shared by the menu item and Ctrl+E. It acts only when PRO equals 1, the grid has rows and
	/// the id is non-zero; a new cFirma is read on each call, and an empty emailFrom shows an SMTP
	/// settings message instead of sending.
	/// </summary>
	private void WyslijEmail()
	{
		if (mDanePodstawowe.PRO != 1)
		{
			return;
		}
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) != 0)
		{
			if (!string.IsNullOrEmpty(new cFirma().emailFrom))
			{
				wDokumentWPF wDokumentWPF = new wDokumentWPF(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value), "dok", wydruk: false);
				wDokumentWPF.Email();
			}
			else
			{
				cFunkcje.OknoWiadomosciInformacyjne("Nie można wysłać wiadomości. Proszę ustawić parametry SMTP w danych firmy.");
			}
		}
	}

	private void mnuWyslij_Click(object sender, EventArgs e)
	{
		WyslijEmail();
	}

	private void mnuParagon_Click(object sender, EventArgs e)
	{
		DodajParagon();
	}

	/// <summary>
	/// Opens the warranty form as an MDI child for the current row's id; Show is called before
	/// Odpal and ZPRO, so they run on a visible form, and Focus brings it forward last.
	/// </summary>
	private void mnuGwarancja_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) != 0)
		{
			new cDok().CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
			fDokumentGwarancja fDokumentGwarancja = new fDokumentGwarancja();
			fDokumentGwarancja.MdiParent = mDanePodstawowe._MDI;
			fDokumentGwarancja.ID = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colId"].Value);
			fDokumentGwarancja.Show();
			fDokumentGwarancja.Odpal();
			fDokumentGwarancja.ZPRO();
			fDokumentGwarancja.Focus();
		}
	}

	/// <summary>
	/// Envelope printing: the current row's document is loaded into a cDok and copied into fKoperta
	/// with Przepisz before the form is shown; only an empty grid stops it.
	/// </summary>
	private void mnuNadruknakoperte_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		ZaldeVel.Kontrahenci.fKoperta fKoperta = new ZaldeVel.Kontrahenci.fKoperta();
		cDok cDok = new cDok();
		cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
		fKoperta.Przepisz(cDok);
		fKoperta.MdiParent = mDanePodstawowe._MDI;
		fKoperta.Show();
	}

	/// <summary>
	/// Rebuilds the context menu state for the clicked row on every mouse down, and opens
	/// mnuKontekstowe only for the right button; timer1 is restarted even when the grid is empty.
	/// </summary>
	private void Grid_MouseDown(object sender, MouseEventArgs e)
	{
		timer1.Stop();
		timer1.Start();
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		// colSkrot holds the document's short type code that drives the branches below; a null
		// ToString result becomes "".
		string text = Grid.Rows[Grid.CurrentRow!.Index].Cells["colSkrot"].Value.ToString() ?? "";
		int czyKsef = Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colCzyDoKSeF"].Value);
		((ToolStripItem)mnuOplac).Text = "Opłać";
		// With PRO equal to 1 the full menu logic runs and the method returns at the end of this
		// block; otherwise only the e-invoice subset further down applies.
		if (mDanePodstawowe.PRO == 1)
		{
			if (Grid.Rows.Count < 1)
			{
				return;
			}
			// Payment is enabled only while colPozostalo is non-zero; for example, a row with 0.00
			// remaining disables it.
			if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) == decimal.Zero)
			{
				((ToolStripItem)mnuOplac).Enabled = false;
			}
			else
			{
				((ToolStripItem)mnuOplac).Enabled = true;
				// Permission pattern used throughout: with LAN 1 and a non-admin user the item is
				// disabled unless the permission field has bit 0x2 set, e.g. p_FINANSE 3 enables
				// it and 4 does not.
				if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
				{
					((ToolStripItem)mnuOplac).Enabled = false;
					if ((mDanePodstawowe.p_FINANSE & 0x2) == 2)
					{
						((ToolStripItem)mnuOplac).Enabled = true;
					}
				}
			}
			// The VIES check items appear only for these four type codes.
			if (text == "WDT" || text == "KWDT" || text == "FVW" || text == "KFVW")
			{
				((ToolStripItem)mnuSprawdzPodatnikaVIES).Visible = true;
				((ToolStripItem)mnuPasekSprawdzVat).Visible = true;
			}
			else
			{
				((ToolStripItem)mnuSprawdzPodatnikaVIES).Visible = false;
				((ToolStripItem)mnuPasekSprawdzVat).Visible = false;
			}
			// An empty printer type hides fiscalization entirely; otherwise the item is visible
			// and the row decides whether it is enabled.
			if (mDanePodstawowe.TypDrukarkiFiskalnej != "")
			{
				((ToolStripItem)mnuFiskalizuj).Visible = true;
				// PAR always qualifies; FV qualifies only when CzyFaktDrukarkiFiskalnej is set.
				if (text == "PAR" || (mDanePodstawowe.CzyFaktDrukarkiFiskalnej && text == "FV"))
				{
					// Enabled only when nrfiskalny is empty and colIsKoncowa is 0, then narrowed
					// by bit 0x2 of p_SPRZEDAZ for non-admin LAN users.
					if (Grid.Rows[Grid.CurrentRow.Index].Cells["nrfiskalny"].Value.ToString() == "" && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colIsKoncowa"].Value) == 0)
					{
						((ToolStripItem)mnuFiskalizuj).Enabled = true;
						if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
						{
							((ToolStripItem)mnuFiskalizuj).Enabled = false;
							if ((mDanePodstawowe.p_SPRZEDAZ & 0x2) == 2)
							{
								((ToolStripItem)mnuFiskalizuj).Enabled = true;
							}
						}
					}
					else
					{
						((ToolStripItem)mnuFiskalizuj).Enabled = false;
					}
				}
				else
				{
					((ToolStripItem)mnuFiskalizuj).Enabled = false;
				}
			}
			else
			{
				((ToolStripItem)mnuFiskalizuj).Visible = false;
			}
			// With PROPLUS the payment item and the advance and final invoice items are recomputed
			// here, overriding what was set above.
			if (mDanePodstawowe.PROPLUS == 1)
			{
				// For ZAM the payment item is relabelled as a settlement correction and is always
				// enabled; the advance and final invoice items then depend on colIsKoncowa,
				// colPozostalo and permissions, in that order.
				if (text == "ZAM")
				{
					((ToolStripItem)mnuOplac).Visible = true;
					((ToolStripItem)mnuOplac).Enabled = true;
					((ToolStripItem)mnuOplac).Text = "Popraw rozliczenie";
					// colIsKoncowa 1 hides both items; a zero remainder shows only the final
					// invoice; otherwise non-admin LAN users need bit 0x2 of p_SPRZEDAZ to see
					// both.
					if (Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colIsKoncowa"].Value) == 1)
					{
						((ToolStripItem)mnuFakturaKoncowa).Visible = false;
						((ToolStripItem)mnuFaktZaliczkowa).Visible = false;
					}
					else if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) == decimal.Zero)
					{
						((ToolStripItem)mnuFaktZaliczkowa).Visible = false;
						((ToolStripItem)mnuFakturaKoncowa).Visible = true;
					}
					else if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
					{
						((ToolStripItem)mnuFaktZaliczkowa).Visible = false;
						((ToolStripItem)mnuFakturaKoncowa).Visible = false;
						if ((mDanePodstawowe.p_SPRZEDAZ & 0x2) == 2)
						{
							((ToolStripItem)mnuFaktZaliczkowa).Visible = true;
							((ToolStripItem)mnuFakturaKoncowa).Visible = true;
						}
					}
					else
					{
						((ToolStripItem)mnuFaktZaliczkowa).Visible = true;
						((ToolStripItem)mnuFakturaKoncowa).Visible = true;
					}
				}
				else
				{
					((ToolStripItem)mnuFaktZaliczkowa).Visible = false;
					((ToolStripItem)mnuFakturaKoncowa).Visible = false;
					((ToolStripItem)mnuOplac).Visible = true;
					((ToolStripItem)mnuOplac).Enabled = true;
					// For other types both invoice items are hidden and payment is recomputed: the
					// permission check comes first, then the remainder check, which repeats the
					// permission check when the remainder is non-zero.
					if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
					{
						((ToolStripItem)mnuOplac).Enabled = false;
						if ((mDanePodstawowe.p_FINANSE & 0x2) == 2)
						{
							((ToolStripItem)mnuOplac).Enabled = true;
						}
					}
					if (Convert.ToDecimal(Grid.Rows[Grid.CurrentRow.Index].Cells["colPozostalo"].Value) == decimal.Zero)
					{
						((ToolStripItem)mnuOplac).Enabled = false;
					}
					else
					{
						((ToolStripItem)mnuOplac).Enabled = true;
						if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
						{
							((ToolStripItem)mnuOplac).Enabled = false;
							if ((mDanePodstawowe.p_FINANSE & 0x2) == 2)
							{
								((ToolStripItem)mnuOplac).Enabled = true;
							}
						}
					}
				}
			}
			// Once KSeF or e-invoicing is on, the item that switches it on is hidden.
			if (mDanePodstawowe.czyWlaczonyKSeF || mDanePodstawowe.CzyeFaktura)
			{
				((ToolStripItem)mnueFakturaWlacz).Visible = false;
			}
			// With KSeF access the send items start hidden and are shown again only for a
			// qualifying row; WylaczKsefWgUprawnien runs last, after this state is set.
			if (mDanePodstawowe.CzyMaDostepDoKSeF())
			{
				((ToolStripItem)mnuWyslijDoKSeF).Visible = false;
				((Control)btWyslijDoKsef).Enabled = false;
				((ToolStripItem)mnuEfakturaWproawdzNrKsef).Visible = false;
				// A row qualifies when colCzyDoKSeF is 1, its type is neither PAR nor KPA, and
				// KSeF is switched on.
				if (czyKsef == 1 && text != "PAR" && text != "KPA" && mDanePodstawowe.czyWlaczonyKSeF)
				{
					// Sending is offered only when both the reference number and the KSeF number
					// columns are empty.
					if (Grid.Rows[Grid.CurrentRow.Index].Cells["colReferenceNumberKSeF"].Value.ToString() == "" && Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKsef"].Value.ToString() == "")
					{
						((ToolStripItem)mnuWyslijDoKSeF).Visible = true;
						((Control)btWyslijDoKsef).Enabled = true;
					}
					// A non-null colStatusCode of 200 or more hides sending again even if the
					// check above showed it; DBNull is tested first because Convert.ToInt32 throws
					// on DBNull.
					if (Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value != DBNull.Value && Convert.ToInt32(Grid.Rows[Grid.CurrentRow.Index].Cells["colStatusCode"].Value) >= 200)
					{
						((ToolStripItem)mnuWyslijDoKSeF).Visible = false;
						((Control)btWyslijDoKsef).Enabled = false;
					}
				}
				WylaczKsefWgUprawnien();
			}
			else if (mDanePodstawowe.CzyeFaktura)
			{
				((ToolStripItem)mnueFaktura).Visible = false;
				((ToolStripItem)mnueFaktura3).Visible = false;
				((ToolStripItem)mnuEfakturaWproawdzNrKsef).Visible = false;
				// Without direct KSeF access but with e-invoicing, the manual KSeF number item
				// appears for a qualifying row whose colNrKsef is empty.
				if (czyKsef == 1 && text != "PAR" && text != "KPA" && mDanePodstawowe.CzyeFaktura && Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKsef"].Value.ToString() == "")
				{
					((ToolStripItem)mnuEfakturaWproawdzNrKsef).Visible = true;
					// For SrodowiskoKSeF 1 or 2, mnueFaktura3 shows whatever the date; for 0, a
					// fixed UTC cutoff chooses between mnueFaktura and mnueFaktura3.
					if (mDanePodstawowe.SrodowiskoKSeF == 2 || mDanePodstawowe.SrodowiskoKSeF == 1)
					{
						((ToolStripItem)mnueFaktura3).Visible = true;
					}
					// The current time is converted to UTC before the comparison because the
					// cutoff is built with DateTimeKind.Utc.
					DateTime utcNow = new DateTime(2026, 2, 1, 0, 0, 0, DateTimeKind.Utc);
					if (DateTime.Now.ToUniversalTime() < utcNow)
					{
						if (mDanePodstawowe.SrodowiskoKSeF == 0)
						{
							((ToolStripItem)mnueFaktura).Visible = true;
						}
					}
					else if (mDanePodstawowe.SrodowiskoKSeF == 0)
					{
						((ToolStripItem)mnueFaktura3).Visible = true;
					}
				}
			}
			// The menu opens at the mouse position, relative to the grid.
			if (e.Button == MouseButtons.Right)
			{
				Point location = new Point(e.X, e.Y);
				mnuKontekstowe.Show((Control)sender, location);
			}
			return;
		}
		// Outside PRO only e-invoicing users get further changes; other users return here and no
		// context menu is shown.
		if (!mDanePodstawowe.CzyeFaktura)
		{
			return;
		}
		((ToolStripItem)mnuOplac).Enabled = false;
		((ToolStripItem)mnuOplac).Visible = true;
		((ToolStripItem)mnuKonPodgladwydruku).Enabled = false;
		((ToolStripItem)mnuKonDrukuj).Enabled = false;
		((ToolStripItem)mnueFaktura).Visible = false;
		((ToolStripItem)mnueFaktura3).Visible = false;
		((ToolStripItem)mnuEfakturaWproawdzNrKsef).Visible = false;
		// In this mode payment, preview and print are disabled, and the e-invoice items use the
		// same row test, showing mnueFaktura before the cutoff and mnueFaktura3 after it.
		if (czyKsef == 1 && mDanePodstawowe.CzyeFaktura && text != "PAR" && text != "KPA" && Grid.Rows[Grid.CurrentRow.Index].Cells["colNrKsef"].Value.ToString() == "")
		{
			((ToolStripItem)mnuEfakturaWproawdzNrKsef).Visible = true;
			DateTime utcNow = new DateTime(2026, 2, 1, 0, 0, 0, DateTimeKind.Utc);
			if (DateTime.Now.ToUniversalTime() > utcNow)
			{
				((ToolStripItem)mnueFaktura3).Visible = true;
			}
			else
			{
				((ToolStripItem)mnueFaktura).Visible = true;
			}
		}
		if (e.Button == MouseButtons.Right)
		{
			Point location2 = new Point(e.X, e.Y);
			mnuKontekstowe.Show((Control)sender, location2);
		}
	}

	/// <summary>
	/// Shows the commissions dialog modally for the current row's id. A disposed mDokHand is
	/// replaced with a new fDokHand(0); any exception, including a null mDokHand, falls to the
	/// catch, which also builds a fresh instance and shows it.
	/// </summary>
	private void mnuProwizje_Click(object sender, EventArgs e)
	{
		try
		{
			if (mDokHand.IsDisposed)
			{
				mDokHand = null;
				mDokHand = new ZaldeVel.Handlowcy.fDokHand(0);
				mDokHand.odpal(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
				mDokHand.ShowDialog(this);
			}
			mDokHand.Focus();
			mDokHand.odpal(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
			mDokHand.ShowDialog(this);
		}
		catch
		{
			mDokHand = new ZaldeVel.Handlowcy.fDokHand(0);
			mDokHand.odpal(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
			mDokHand.ShowDialog(this);
		}
	}

	/// <summary>
	/// Function keys map to actions. F2, F4, F5 and F8 need p_SPRZEDAZ bits 0x2, 0x4, 0x20 and 0x8
	/// respectively for non-admin LAN users, and F4, F5 and F8 do nothing when ds_dane is empty.
	/// </summary>
	private void fListaDokumentow_KeyDown(object sender, KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
		case Keys.F2:
			e.Handled = true;
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_SPRZEDAZ & 2) == 2)
				{
					dodajDomyslyDokument();
				}
			}
			else
			{
				dodajDomyslyDokument();
			}
			break;
		case Keys.F3:
		{
			e.Handled = true;
			Point location2 = new Point(-20, 42);
			menuDokumenty.Show((Control)sender, location2);
			break;
		}
		case Keys.F5:
			e.Handled = true;
			if (ds_dane.Rows.Count < 1)
			{
				break;
			}
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_SPRZEDAZ & 0x20u) == 32)
				{
					KorektaC();
				}
			}
			else
			{
				KorektaC();
			}
			break;
		case Keys.F4:
			e.Handled = true;
			if (ds_dane.Rows.Count < 1)
			{
				break;
			}
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_SPRZEDAZ & 4) == 4)
				{
					EdytujC();
				}
			}
			else
			{
				EdytujC();
			}
			break;
		case Keys.F8:
			e.Handled = true;
			if (ds_dane.Rows.Count < 1)
			{
				break;
			}
			if (mDanePodstawowe.LAN == 1 && mDanePodstawowe.p_ADMIN != 1)
			{
				if ((mDanePodstawowe.p_SPRZEDAZ & 8) == 8)
				{
					UsunC();
				}
			}
			else
			{
				UsunC();
			}
			break;
		case Keys.F12:
		{
			e.Handled = true;
			Point location = new Point(-20, 42);
			menuWydruki.Show(btDrukuj, location);
			break;
		}
		case Keys.F11:
			e.Handled = true;
			// F11 follows the KSeF button's enabled state set in Grid_MouseDown, so the shortcut
			// obeys the same row checks.
			if (btWyslijDoKsef.Enabled)
			{
				WyslijDoKsef();
			}
			break;
		}
		// Ctrl shortcuts are checked after the switch; Modifiers must equal Control exactly, so
		// Ctrl+Shift+N does not match.
		if (e.KeyCode == Keys.N && e.Modifiers == Keys.Control)
		{
			e.Handled = true;
			OtworzNotatke();
		}
		if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
		{
			e.Handled = true;
			WyslijEmail();
		}
		if (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)
		{
			e.Handled = true;
			DrukujDokumnet();
		}
		if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
		{
			e.Handled = true;
			PodgladDokument();
		}
	}

	/// <summary>
	/// Type-ahead search: toggling Enabled restarts the czas interval on each key. Nothing happens
	/// while Sz is true; the lbSzukaj Enter and Leave handlers set it.
	/// </summary>
	private void fListaDokumentow_KeyPress(object sender, KeyPressEventArgs e)
	{
		czas.Enabled = false;
		czas.Enabled = true;
		if (!Sz)
		{
			// '.' works like backspace: "abc" becomes "ab" and Szukaj runs again; on an empty
			// string it only runs the search again.
			if (e.KeyChar == '.')
			{
				if (mSzukana.Length > 0)
				{
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				}
				lblSzukaj.Text = mSzukana;
				Szukaj();
			}
			else if (e.KeyChar == '\b')
			{
				if (mSzukana.Length > 0)
				{
					mSzukana = mSzukana.Substring(0, mSzukana.Length - 1);
				}
				lblSzukaj.Text = mSzukana;
				Szukaj();
			}
			else
			{
				// Escape and Enter pass through unhandled so the form can still react to them.
				if (e.KeyChar == '\u001b' || e.KeyChar == '\r')
				{
					return;
				}
				// Other control characters are swallowed without changing the search.
				if (char.IsControl(e.KeyChar) && e.KeyChar != 'S')
				{
					e.Handled = true;
					return;
				}
				// Printable characters are appended, e.g. "ab" plus 'c' gives "abc", and the key
				// is marked handled.
				fListaDokumentow fListaDokumentow = this;
				char c = e.KeyChar;
				fListaDokumentow.mSzukana = mSzukana + c;
				lblSzukaj.Text = mSzukana;
				Szukaj();
				e.Handled = true;
			}
		}
	}

	private void lbSzukaj_Leave(object sender, EventArgs e)
	{
		Sz = false;
	}

	private void lbSzukaj_Enter(object sender, EventArgs e)
	{
		Sz = true;
	}

	/// <summary>
	/// Typing directly in the search field copies its text into mSzukana and searches on every key
	/// release except Enter.
	/// </summary>
	private void lbSzukaj_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode != Keys.Return)
		{
			mSzukana = lblSzukaj.Text;
			Szukaj();
		}
	}

	private void mnuWDT_Click(object sender, EventArgs e)
	{
		DodajWewnarzwspolnotowa();
	}

	/// <summary>
	/// Label printing, built like the envelope handler: the current row's document goes into
	/// fEtykieta through Przepisz, and the form is shown as an MDI child.
	/// </summary>
	private void mnuEtykieta_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count < 1)
		{
			return;
		}
		ZaldeVel.Kontrahenci.fEtykieta fEtykieta = new ZaldeVel.Kontrahenci.fEtykieta();
		cDok cDok = new cDok();
		cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
		fEtykieta.Przepisz(cDok);
		fEtykieta.MdiParent = mDanePodstawowe._MDI;
		fEtykieta.Show();
	}

	/// <summary>
	/// Batch printing: joins the colId of every selected grid row with semicolons, e.g. "12;15;40",
	/// and passes the list to wDokumentWPF.DrukujS; an empty list prints nothing.
	/// </summary>
	private void mnuDrukSer_Click(object sender, EventArgs e)
	{
		int num = 0;
		string text = "";
		try
		{
			// Loops over ds_dane's row count but reads Grid rows; any exception ends collection
			// silently, and the ids gathered so far are still printed.
			for (num = 0; num < ds_dane.Rows.Count; num++)
			{
				if (Grid.Rows[num].Selected)
				{
					if (text != "")
					{
						text = text + ";" + Convert.ToInt32(Grid.Rows[num].Cells["colId"].Value);
					}
					else
					{
						text = Convert.ToInt32(Grid.Rows[num].Cells["colId"].Value).ToString();
					}
				}
			}
		}
		catch
		{
		}
		if (!(text != ""))
		{
			return;
		}
		wDokumentWPF wDokumentWPF = new wDokumentWPF(text, "dok");
		wDokumentWPF.DrukujS();
	}

	/// <summary>
	/// Envelopes for all selected rows: ids are gathered as in mnuDrukSer_Click, each document is
	/// loaded into a DanePaczka, and the array opens as a print preview in a WPF child window.
	/// </summary>
	private void mnuKopertySer_Click(object sender, EventArgs e)
	{
		int num = 0;
		string text = "";
		try
		{
			for (num = 0; num < ds_dane.Rows.Count; num++)
			{
				if (Grid.Rows[num].Selected)
				{
					string text2 = text;
					text = text2 + ((text != "") ? ";" : "") + Convert.ToInt32(Grid.Rows[num].Cells["colId"].Value);
				}
			}
		}
		catch
		{
		}
		try
		{
			cDok cDok = new cDok();
			int num2 = 0;
			string[] array = text.Split(';');
			// Splitting "" yields one empty element, so this check detects an empty selection.
			if (array[0] != "")
			{
				DanePaczka[] array2 = new DanePaczka[array.Length];
				for (num = 0; num < array.Length; num++)
				{
					num2 = Convert.ToInt32(array[num]);
					cDok.CzyJestDokumentPoId(num2);
					try
					{
						array2[num] = new DanePaczka();
						// A non-empty odbiorca supplies the address; otherwise the kontrahent
						// fields are used and Adresat2 is left blank.
						if (!string.IsNullOrEmpty(cDok.odbiorca))
						{
							array2[num].Adresat = cDok.odbiorca;
							array2[num].Adresat2 = cDok.odbiorca2;
							array2[num].Adres = cDok.ulicaPelnaOdbiorca;
							array2[num].Kod = cDok.kodPocztowyOdbiorca;
							array2[num].Miasto = cDok.miejscowoscOdbiorca;
							array2[num].Kraj = cDok.krajOdbiorca;
						}
						else
						{
							array2[num].Adresat = cDok.nazwaKontrahent;
							array2[num].Adresat2 = "";
							array2[num].Adres = cDok.ulicaPelna;
							array2[num].Kod = cDok.kodPocztowy;
							array2[num].Miasto = cDok.miasto;
							array2[num].Kraj = cDok.kraj;
						}
					}
					catch (Exception ex)
					{
						cFunkcje.OknoWiadomosciBlad(ex.Message);
					}
				}
				ZaldeVel.Kontrahenci.wKopertaWPF wKopertaWPF = new ZaldeVel.Kontrahenci.wKopertaWPF(array2, "koperta");
				wKopertaWPF.Drukuj(cWydrukTyp.TYP_PODGLAD);
				WpfChildForm content = new WpfChildForm(wKopertaWPF, "Wydruk", "koperta")
				{
					MdiParent = mDanePodstawowe._MDI
				};
				content.Show();
			}
		}
		catch (Exception ex2)
		{
			cFunkcje.OknoWiadomosciBlad(ex2.Message);
			mDanePodstawowe.oSettings.Zapisz("drukkop", "", mDanePodstawowe.idUzytkownik);
			mDanePodstawowe.oSettings.SaveWriter();
		}
	}

	/// <summary>
	/// Uses the same type filter as menuFakturaVatNaPodstawie_Click, but opens the generic
	/// create-from-document window with target type FPV.
	/// </summary>
	private void menuProformaNaPodstawie_Click(object sender, EventArgs e)
	{
		if (Grid.Rows.Count >= 1 && Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value) != 0)
		{
			cDok cDok = new cDok();
			cDok.CzyJestDokumentPoId(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value));
			if (cDok.typ == JakiTyp("FPV") || cDok.typ == JakiTyp("OFE") || cDok.typ == JakiTyp("FV") || cDok.typ == JakiTyp("PAR") || cDok.typ == JakiTyp("RUP") || cDok.typ == JakiTyp("ZAM"))
			{
				OtwarcieOknaDokumentNaPodstawie(Convert.ToInt32(Grid.Rows[Grid.CurrentRow!.Index].Cells["colId"].Value), "FPV", wywolanie: true);
			}
			else
			{
				cFunkcje.OknoWiadomosciOstrzezenie("Nieodpowiedni typ dokumentu. Wybierz fakturę, proformę lub paragon.");
			}
		}
	}

	private void mnuFVW_Click(object sender, EventArgs e)
	{
		DodajFakturaWalutowa();
	}

	private void mnuFVWOSS_Click(object sender, EventArgs e)
	{
		DodajFakturaWalutowaOSS();
	}

	private void menuRachunekUproszczony_Click(object sender, EventArgs e)
	{
		DodajRachunekUproszczony();
	}

	private void menuRachunek_Click(object sender, EventArgs e)
	{
		DodajRachunek();
	}

	/// <summary>
	/// These helpers only pass a type code to DodajDokument: RUP, RAC, RAW and FM.
	/// </summary>
	private void DodajRachunekUproszczony()
	{
		DodajDokument("RUP");
	}

	private void DodajRachunek()
	{
		DodajDokument("RAC");
	}

	private void DodajRachunekwWalucie()
	{
		DodajDokument("RAW");
	}

	private void menuMarza_Click(object sender, EventArgs e)
	{
		DodajFakturaMarza();
	}

	private void DodajFakturaMarza()
	{
		DodajDokument("FM");
	}

	/// <summary>
	/// Shows the proforma summary as a WPF window owned by the MDI form's handle;
	/// EnableModelessKeyboardInterop lets keyboard input reach this modeless WPF window from the
	/// WinForms message loop.
	/// </summary>
	private void menuZestawieniProform_Click(object sender, EventArgs e)
	{
		fwZestawienieProformWPF fwZestawienieProformWPF = new fwZestawienieProformWPF();
		new System.Windows.Interop.WindowInteropHelper(fwZestawienieProformWPF).Owner = mDanePodstawowe._MDI.Handle;
		System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(fwZestawienieProformWPF);
		fwZestawienieProformWPF.Show();
	}
}
