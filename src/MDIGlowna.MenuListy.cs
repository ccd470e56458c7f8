/*
 * Menu and toolbar handlers for the main MDI window. They open or re-focus list windows as MDI
 * children, start new documents of a given type, and show WPF dialogs owned by this form. They
 * also open web pages and switch the database file or client/server mode before restarting. List
 * windows live in fields of this partial class, so each list has at most one instance that is
 * reused. That instance is rebuilt when the field holds a disposed form or when using it throws,
 * for example while the field is still null. Document handlers resolve a type id from a short code
 * through cTypDok and pass it to a new fDokument.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using ZaldeVel.Operacje;
using System.Drawing;
using ZaldeVel.Kontrahenci;
using ZaldeVel.Towary;
using ZaldeVel.Sprzedaz;
using ZaldeVel.Zakupy;
using ZaldeVel.Handlowcy;
using ZaldeVel.Finanse;
using ZaldeVel.Noty;
using ZaldeVel.Kilometrowka;
using ZaldeVel.Operacje.Uzytkownik;
using ZaldeVel.Oprogramie;
using ZaldeVel.Class;

namespace ZaldeVel
{
	partial class MDIGlowna : Form
	{
		/// <summary>
		/// Shared open-or-reuse pattern for list windows. A live form is just shown and focused. A
		/// form the user has closed is disposed, so IsDisposed is true and a new instance replaces
		/// it. A null field makes IsDisposed throw, and the catch builds the form instead.
		/// </summary>
		private void btKontrahenci_Click(object sender, EventArgs e)
		{
			try
			{
				// Dispose on an already disposed form only clears the reference target; the new
				// form is then shown twice, here and below, which has no further effect on a
				// visible window.
				if (mListaKontrahentow.IsDisposed)
				{
					mListaKontrahentow.Dispose();
					mListaKontrahentow = null;
					mListaKontrahentow = new fListKontrahentow();
					mListaKontrahentow.MdiParent = this;
					mListaKontrahentow.Show();
				}
				mListaKontrahentow.Show();
				mListaKontrahentow.Focus();
			}
			catch
			{
				// Any exception raised in the try block ends up here, including one thrown by the
				// constructor, Show or Focus, and the field is then replaced by a fresh form.
				mListaKontrahentow = new fListKontrahentow();
				mListaKontrahentow.MdiParent = this;
				mListaKontrahentow.Show();
			}
		}

		/// <summary>
		/// Uses the same mListaDokZak field as mnuListaZakupow_Click, so the toolbar button and the
		/// menu item reach one shared purchase list window.
		/// </summary>
		private void btZakupy_Click(object sender, EventArgs e)
		{
			try
			{
				if (mListaDokZak.IsDisposed)
				{
					mListaDokZak.Dispose();
					mListaDokZak = null;
					mListaDokZak = new fListaDokumentowZakupowych();
					mListaDokZak.MdiParent = this;
					mListaDokZak.Show();
				}
				mListaDokZak.Show();
				mListaDokZak.Focus();
			}
			catch
			{
				mListaDokZak = new fListaDokumentowZakupowych();
				mListaDokZak.MdiParent = this;
				mListaDokZak.Show();
			}
		}

		/// <summary>
		/// Same open-or-reuse pattern, kept in the mListaDokGw field.
		/// </summary>
		private void menuGw_Click(object sender, EventArgs e)
		{
			try
			{
				if (mListaDokGw.IsDisposed)
				{
					mListaDokGw.Dispose();
					mListaDokGw = null;
					mListaDokGw = new fListaDokumentowGwarancje();
					mListaDokGw.MdiParent = this;
					mListaDokGw.Show();
				}
				mListaDokGw.Show();
				mListaDokGw.Focus();
			}
			catch
			{
				mListaDokGw = new fListaDokumentowGwarancje();
				mListaDokGw.MdiParent = this;
				mListaDokGw.Show();
			}
		}

		/// <summary>
		/// Called from both MenuItem19_Click and mnuPojazdyP_Click, so the main menu and the popup
		/// menu share one vehicle list instance.
		/// </summary>
		private void ListaPojazdow()
		{
			try
			{
				if (mListaPojazdow.IsDisposed)
				{
					mListaPojazdow.Dispose();
					mListaPojazdow = null;
					mListaPojazdow = new fListaPojazdow();
					mListaPojazdow.MdiParent = this;
					mListaPojazdow.Show();
				}
				mListaPojazdow.Show();
				mListaPojazdow.Focus();
			}
			catch
			{
				mListaPojazdow = new fListaPojazdow();
				mListaPojazdow.MdiParent = this;
				mListaPojazdow.Show();
			}
		}

		private void MenuItem19_Click(object sender, EventArgs e)
		{
			ListaPojazdow();
		}

		/// <summary>
		/// Same open-or-reuse pattern for the fListaHandlowcow window in mListaHandlowcow.
		/// </summary>
		private void MenuItem17_Click(object sender, EventArgs e)
		{
			try
			{
				if (mListaHandlowcow.IsDisposed)
				{
					mListaHandlowcow.Dispose();
					mListaHandlowcow = null;
					mListaHandlowcow = new fListaHandlowcow();
					mListaHandlowcow.MdiParent = this;
					mListaHandlowcow.Show();
				}
				mListaHandlowcow.Show();
				mListaHandlowcow.Focus();
			}
			catch
			{
				mListaHandlowcow = new fListaHandlowcow();
				mListaHandlowcow.MdiParent = this;
				mListaHandlowcow.Show();
			}
		}

		/// <summary>
		/// The field name and the form type differ here: mListaPaliwo holds an
		/// fListaKosztyEksploatacyjne. It is reached from MenuItem21_Click and mnuKosztyP_Click.
		/// </summary>
		private void ListaPaliwo()
		{
			try
			{
				if (mListaPaliwo.IsDisposed)
				{
					mListaPaliwo.Dispose();
					mListaPaliwo = null;
					mListaPaliwo = new fListaKosztyEksploatacyjne();
					mListaPaliwo.MdiParent = this;
					mListaPaliwo.Show();
				}
				mListaPaliwo.Show();
				mListaPaliwo.Focus();
			}
			catch
			{
				mListaPaliwo = new fListaKosztyEksploatacyjne();
				mListaPaliwo.MdiParent = this;
				mListaPaliwo.Show();
			}
		}

		private void MenuItem21_Click(object sender, EventArgs e)
		{
			ListaPaliwo();
		}

		/// <summary>
		/// Shared by MenuItem20_Click and mnuTrasyP_Click.
		/// </summary>
		private void ListaTrasy()
		{
			try
			{
				if (mListaTrasy.IsDisposed)
				{
					mListaTrasy.Dispose();
					mListaTrasy = null;
					mListaTrasy = new fListaTrasy();
					mListaTrasy.MdiParent = this;
					mListaTrasy.Show();
				}
				mListaTrasy.Show();
				mListaTrasy.Focus();
			}
			catch
			{
				mListaTrasy = new fListaTrasy();
				mListaTrasy.MdiParent = this;
				mListaTrasy.Show();
			}
		}

		private void MenuItem20_Click(object sender, EventArgs e)
		{
			ListaTrasy();
		}

		/// <summary>
		/// Shared by MenuItem22_Click and mnuKilometrowkaP_Click; the field mListaKilometry holds
		/// an fListaEwidencjaPrzebiegu.
		/// </summary>
		private void ListaKilometry()
		{
			try
			{
				if (mListaKilometry.IsDisposed)
				{
					mListaKilometry.Dispose();
					mListaKilometry = null;
					mListaKilometry = new fListaEwidencjaPrzebiegu();
					mListaKilometry.MdiParent = this;
					mListaKilometry.Show();
				}
				mListaKilometry.Show();
				mListaKilometry.Focus();
			}
			catch
			{
				mListaKilometry = new fListaEwidencjaPrzebiegu();
				mListaKilometry.MdiParent = this;
				mListaKilometry.Show();
			}
		}

		private void MenuItem22_Click(object sender, EventArgs e)
		{
			ListaKilometry();
		}

		/// <summary>
		/// Opens the fListKP list. It is called directly by MenuItem20_Click_1 and as the fallback
		/// of ListaFinanse when the finance module is not active.
		/// </summary>
		private void ListaKP()
		{
			try
			{
				if (mListaDokKp.IsDisposed)
				{
					mListaDokKp.Dispose();
					mListaDokKp = null;
					mListaDokKp = new fListKP();
					mListaDokKp.MdiParent = this;
					mListaDokKp.Show();
				}
				mListaDokKp.Show();
				mListaDokKp.Focus();
			}
			catch
			{
				mListaDokKp = new fListKP();
				mListaDokKp.MdiParent = this;
				mListaDokKp.Show();
			}
		}

		/// <summary>
		/// Entry point for both MenuItem24_Click and btKasa_Click, so the toolbar button obeys the
		/// same gate as the menu item.
		/// </summary>
		private void ListaFinanse()
		{
			// If mnuListaFinanse is disabled, the call does nothing at all, not even the KP
			// fallback.
			if (!mnuListaFinanse.Enabled)
			{
				return;
			}
			// The finance list opens only when PROPLUS equals 1 and WlaczFinanse is true. For
			// example, PROPLUS 1 with WlaczFinanse false, or PROPLUS 0 with WlaczFinanse true,
			// both go to ListaKP instead.
			if (mDanePodstawowe.PROPLUS == 1 && mDanePodstawowe.WlaczFinanse)
			{
				try
				{
					if (mListaDokFinsnowe.IsDisposed)
					{
						mListaDokFinsnowe.Dispose();
						mListaDokFinsnowe = null;
						mListaDokFinsnowe = new fListaFinanse();
						mListaDokFinsnowe.MdiParent = this;
						mListaDokFinsnowe.Show();
					}
					mListaDokFinsnowe.Show();
					mListaDokFinsnowe.Focus();
				}
				catch
				{
					mListaDokFinsnowe = new fListaFinanse();
					mListaDokFinsnowe.MdiParent = this;
					mListaDokFinsnowe.Show();
				}
			}
			else
			{
				ListaKP();
			}
		}

		private void MenuItem24_Click(object sender, EventArgs e)
		{
			ListaFinanse();
		}

		private void mnuArchiwizacja_Click(object sender, EventArgs e)
		{
			fArchiwumWPF fArchiwum = new fArchiwumWPF();
			// Setting the WPF window's owner to this form's handle keeps it tied to the main
			// window. EnableModelessKeyboardInterop lets it receive keyboard input while the
			// WinForms message loop is running. ShowDialog then blocks until it closes. The same
			// three steps are used for the activation, password, deactivation and server dialogs.
			new WindowInteropHelper(fArchiwum).Owner = base.Handle;
			ElementHost.EnableModelessKeyboardInterop(fArchiwum);
			fArchiwum.ShowDialog();
		}

		private void menuZakup_Click(object sender, EventArgs e)
		{
			// With a non-empty license key and a subscription flag equal to the string "1", a
			// purchase page is opened through a helper class. MF equal to 2 selects cKupFPmiesiec;
			// any other MF selects cKupSubskrypcjeDFiMF.
			if (!string.IsNullOrEmpty(mDanePodstawowe.licKlucz) && mDanePodstawowe.DaneOLicencjiMc.abonament == "1")
			{
				if (mDanePodstawowe.MF == 2)
				{
					new cKupFPmiesiec().otworzStroneWWWwDomyslnejPrzegladarce();
					return;
				}
				new cKupSubskrypcjeDFiMF().otworzStroneWWWwDomyslnejPrzegladarce();
				return;
			}
			string text = "https://www." + mDanePodstawowe.StronaWWW + "/produkty,47.html";
			try
			{
				// UseShellExecute must be true so the URL is handed to the shell and opened in the
				// default browser rather than started as an executable.
				Process.Start(new ProcessStartInfo
				{
					FileName = text,
					UseShellExecute = true,
					Verb = "open"
				});
			}
			catch (Exception)
			{
				// If the shell cannot open the address, the user gets a message with the link in a
				// copyable form.
				cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", text);
			}
		}

		/// <summary>
		/// Document creation pattern. The type code is resolved to an id, and Wywolanie is set to
		/// 0. MdiParent and Typ are assigned before Show so the form opens inside this window with
		/// its type already known. Odpal runs only after the form is shown and focused.
		/// </summary>
		private void mnuProforma_Click(object sender, EventArgs e)
		{
			int id = 0;
			cTypDok cTypDok = new cTypDok("FPV");
			id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.Wywolanie = 0;
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void mnuParagon_Click(object sender, EventArgs e)
		{
			int id = 0;
			// Same as the pro forma handler, with the type code PAR.
			cTypDok cTypDok = new cTypDok("PAR");
			id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.Wywolanie = 0;
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void mnuWDT_Click(object sender, EventArgs e)
		{
			int id = 0;
			// Same document pattern with the type code WDT.
			cTypDok cTypDok = new cTypDok("WDT");
			id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.Wywolanie = 0;
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		/// <summary>
		/// Open-or-reuse pattern for the notes list, shared by MenuItem29_Click and BtNoty_Click.
		/// </summary>
		private void ListaNot()
		{
			try
			{
				if (mListaNot.IsDisposed)
				{
					mListaNot.Dispose();
					mListaNot = null;
					mListaNot = new fListaNot();
					mListaNot.MdiParent = this;
					mListaNot.Show();
				}
				mListaNot.Show();
				mListaNot.Focus();
			}
			catch
			{
				mListaNot = new fListaNot();
				mListaNot.MdiParent = this;
				mListaNot.Show();
			}
		}

		private void MenuItem29_Click(object sender, EventArgs e)
		{
			ListaNot();
		}

		private void mnuAktywacja_Click(object sender, EventArgs e)
		{
			fWlaczWPF fWlacz = new fWlaczWPF();
			new WindowInteropHelper(fWlacz).Owner = base.Handle;
			ElementHost.EnableModelessKeyboardInterop(fWlacz);
			fWlacz.ShowDialog();
		}

		private void mnuPomoc_Click(object sender, EventArgs e)
		{
			// Same shell launch and copyable-link fallback as the purchase page, pointing at the
			// help index under StronaWWW.
			string text = "https://www." + mDanePodstawowe.StronaWWW + "/pomoc/index.html";
			try
			{
				Process.Start(new ProcessStartInfo
				{
					FileName = text,
					UseShellExecute = true,
					Verb = "open"
				});
			}
			catch (Exception)
			{
				cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF("Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:", text);
			}
		}

		private void mnuFaktwwalucie_Click(object sender, EventArgs e)
		{
			int id = 0;
			// Same document pattern with the type code FVW.
			cTypDok cTypDok = new cTypDok("FVW");
			id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.Wywolanie = 0;
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void menuRachunekUproszczony_Click(object sender, EventArgs e)
		{
			int id = 0;
			// Same document pattern with the type code RUP.
			cTypDok cTypDok = new cTypDok("RUP");
			id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.Wywolanie = 0;
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void menuRachunek_Click(object sender, EventArgs e)
		{
			// Same document pattern with the type code RAC, without the intermediate zero
			// initialisation of id.
			cTypDok cTypDok = new cTypDok("RAC");
			int id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.Wywolanie = 0;
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void btKasa_Click(object sender, EventArgs e)
		{
			ListaFinanse();
		}

		private void BtNoty_Click(object sender, EventArgs e)
		{
			ListaNot();
		}

		private void mnuPojazdyP_Click(object sender, EventArgs e)
		{
			ListaPojazdow();
		}

		private void mnuTrasyP_Click(object sender, EventArgs e)
		{
			ListaTrasy();
		}

		private void mnuKosztyP_Click(object sender, EventArgs e)
		{
			ListaPaliwo();
		}

		private void mnuKilometrowkaP_Click(object sender, EventArgs e)
		{
			ListaKilometry();
		}

		private void btKilometrowka_Click(object sender, EventArgs e)
		{
			// The popup is placed at (0, 58) in the coordinates of the clicked control, that is 58
			// pixels below its top-left corner. The sender must be a Control or the cast throws.
			Point point = new Point();
			point.X = 0;
			point.Y = 58;
			conKilometrowka.Show((Control)sender, point);
		}

		private void btDokumenty_MouseDown(object sender, MouseEventArgs e)
		{
			// Each toolbar button swaps to the icon with the "2" suffix while the mouse is pressed
			// and restores the plain icon on release.
			btDokumenty.Image = cFunkcje.Icona("icon_sprzedaz2");
		}

		private void btDokumenty_MouseUp(object sender, MouseEventArgs e)
		{
			btDokumenty.Image = cFunkcje.Icona("icon_sprzedaz");
		}

		private void btTowary_MouseDown(object sender, MouseEventArgs e)
		{
			btTowary.Image = cFunkcje.Icona("icon_towary2");
		}

		private void btTowary_MouseUp(object sender, MouseEventArgs e)
		{
			btTowary.Image = cFunkcje.Icona("icon_towary");
		}

		private void btKontrahenci_MouseDown(object sender, MouseEventArgs e)
		{
			btKontrahenci.Image = cFunkcje.Icona("icon_kontrahenci2");
		}

		private void btKontrahenci_MouseUp(object sender, MouseEventArgs e)
		{
			btKontrahenci.Image = cFunkcje.Icona("icon_kontrahenci");
		}

		private void btKasa_MouseDown(object sender, MouseEventArgs e)
		{
			btKasa.Image = cFunkcje.Icona("icon_kasa2");
		}

		private void btKasa_MouseUp(object sender, MouseEventArgs e)
		{
			btKasa.Image = cFunkcje.Icona("icon_kasa");
		}

		private void btKilometrowka_MouseDown(object sender, MouseEventArgs e)
		{
			btKilometrowka.Image = cFunkcje.Icona("icon_kilometrowka2");
		}

		private void btKilometrowka_MouseUp(object sender, MouseEventArgs e)
		{
			btKilometrowka.Image = cFunkcje.Icona("icon_kilometrowka");
		}

		private void BtNoty_MouseDown(object sender, MouseEventArgs e)
		{
			btNoty.Image = cFunkcje.Icona("icon_noty2");
		}

		private void BtNoty_MouseUp(object sender, MouseEventArgs e)
		{
			btNoty.Image = cFunkcje.Icona("icon_noty");
		}

		private void btPrzelewy_MouseDown(object sender, MouseEventArgs e)
		{
			btPrzelewy.Image = cFunkcje.Icona("icon_przelewy2");
		}

		private void btPrzelewy_MouseUp(object sender, MouseEventArgs e)
		{
			btPrzelewy.Image = cFunkcje.Icona("icon_przelewy");
		}

		private void mnuMarza_Click(object sender, EventArgs e)
		{
			// Unlike the handlers that set Wywolanie to 0 or 1, this one leaves it at fDokument's
			// own initial value. The same is true of the PRR, PFW, RAW and ZAM handlers.
			cTypDok cTypDok = new cTypDok("FM");
			int id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void mnuZamianaHasla_Click(object sender, EventArgs e)
		{
			fZmianaHaslaUzytkownikaWPF fZmianaHaslaUs = new fZmianaHaslaUzytkownikaWPF();
			new WindowInteropHelper(fZmianaHaslaUs).Owner = base.Handle;
			ElementHost.EnableModelessKeyboardInterop(fZmianaHaslaUs);
			fZmianaHaslaUs.ShowDialog();
		}

		private void mnuZnajdzBaze_Click(object sender, EventArgs e)
		{
			string text = null;
			// The current path is preselected in the file dialog. text is then cleared, so
			// cancelling leaves it empty and nothing is saved or restarted.
			text = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
			openMDB.FileName = text;
			text = "";
			if (openMDB.ShowDialog() == DialogResult.OK)
			{
				text = openMDB.FileName;
			}
			if (!string.IsNullOrEmpty(text))
			{
				// The chosen file is stored under "sciezka" and written out before the restart, so
				// the new process reads the new path.
				mDanePodstawowe.oSettings.Items["sciezka"] = text;
				mDanePodstawowe.oSettings.SaveWriter();
				cFunkcje.OknoWiadomosciInformacyjne("Zmieniono bazę danych. Program zostanie ponownie uruchomiony.");
				Program.ZamknijIUruchomPonownie();
			}
		}

		/// <summary>
		/// Same open-or-reuse pattern for the users list in mListaUytkownikow.
		/// </summary>
		private void mnuUzytkownicy_Click(object sender, EventArgs e)
		{
			try
			{
				if (mListaUytkownikow.IsDisposed)
				{
					mListaUytkownikow.Dispose();
					mListaUytkownikow = null;
					mListaUytkownikow = new fListUsers();
					mListaUytkownikow.MdiParent = this;
					mListaUytkownikow.Show();
				}
				mListaUytkownikow.Show();
				mListaUytkownikow.Focus();
			}
			catch
			{
				mListaUytkownikow = new fListUsers();
				mListaUytkownikow.MdiParent = this;
				mListaUytkownikow.Show();
			}
		}

		private void mnuDeaktywacja_Click(object sender, EventArgs e)
		{
			fDeActivationWPF fDeActivation = new fDeActivationWPF();
			new WindowInteropHelper(fDeActivation).Owner = base.Handle;
			ElementHost.EnableModelessKeyboardInterop(fDeActivation);
			fDeActivation.ShowDialog();
		}

		private void mnuListaZakupow_Click(object sender, EventArgs e)
		{
			// Does nothing while the menu item is disabled. btZakupy_Click opens the same window
			// without this check.
			if (!mnuListaZakupow.Enabled)
			{
				return;
			}
			try
			{
				if (mListaDokZak.IsDisposed)
				{
					mListaDokZak.Dispose();
					mListaDokZak = null;
					mListaDokZak = new fListaDokumentowZakupowych();
					mListaDokZak.MdiParent = this;
					mListaDokZak.Show();
				}
				mListaDokZak.Show();
				mListaDokZak.Focus();
			}
			catch
			{
				mListaDokZak = new fListaDokumentowZakupowych();
				mListaDokZak.MdiParent = this;
				mListaDokZak.Show();
			}
		}

		/// <summary>
		/// The only handler here that sets Wywolanie to 1. Typ is assigned before MdiParent, which
		/// the other handlers do in the reverse order.
		/// </summary>
		private void mnuNowyZakup_Click(object sender, EventArgs e)
		{
			cTypDok cTypDok = new cTypDok("FZ");
			fDokument fDokument = new fDokument();
			fDokument.Typ = cTypDok.id;
			fDokument.Wywolanie = 1;
			fDokument.MdiParent = this;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void menuSasiadujaco_Click(object sender, EventArgs e)
		{
			// Arranges all MDI child windows side by side.
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void MenuKaskada_Click(object sender, EventArgs e)
		{
			// Arranges all MDI child windows in an overlapping cascade.
			LayoutMdi(MdiLayout.Cascade);
		}

		private void MenuItem20_Click_1(object sender, EventArgs e)
		{
			ListaKP();
		}

		private void mnuProformaRachunek_Click(object sender, EventArgs e)
		{
			int id = 0;
			// Same document pattern with the type code PRR.
			cTypDok cTypDok = new cTypDok("PRR");
			id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void mnuProformawWalucie_Click(object sender, EventArgs e)
		{
			// Same document pattern with the type code PFW.
			cTypDok cTypDok = new cTypDok("PFW");
			int id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void mnuRachunekWWalucie_Click(object sender, EventArgs e)
		{
			// Same document pattern with the type code RAW.
			cTypDok cTypDok = new cTypDok("RAW");
			int id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void mnuZmian_Click(object sender, EventArgs e)
		{
			string text = null;
			text = mDanePodstawowe.oSettings.Items["sciezka"].ToString();
			// The branch below is chosen from mDanePodstawowe.Serwer as it stands after this
			// dialog closes.
			fServerWPF fServer = new fServerWPF();
			new WindowInteropHelper(fServer).Owner = base.Handle;
			ElementHost.EnableModelessKeyboardInterop(fServer);
			fServer.ShowDialog();
			// With Serwer equal to 0, the user must pick a database file. Cancelling shows a
			// warning and returns before anything is saved, including the "serwer" setting, and
			// before any restart.
			if (mDanePodstawowe.Serwer == 0)
			{
				openMDB.FileName = "";
				text = "";
				if (openMDB.ShowDialog() == DialogResult.OK)
				{
					text = openMDB.FileName;
				}
				if (string.IsNullOrEmpty(text))
				{
					cFunkcje.OknoWiadomosciOstrzezenie("Nie znaleziono bazy danych. Nie można wykonać zmianu klient/serwer.");
					return;
				}
				mDanePodstawowe.oSettings.Items["sciezka"] = text;
				mDanePodstawowe.oSettings.SaveWriter();
			}
			else
			{
				// For any other Serwer value, the path is rebuilt from the program files folder.
				// The file name depends on MF: 0 uses zaldevel.mdb, 2 uses fakturypro.mdb, and
				// every other value uses fakturka.mdb.
				if (mDanePodstawowe.MF == 0)
				{
					mDanePodstawowe.oSettings.Items["sciezka"] = mDanePodstawowe.SciezkaDoPlikow() + "\\zaldevel.mdb";
				}
				else if (mDanePodstawowe.MF == 2)
				{
					mDanePodstawowe.oSettings.Items["sciezka"] = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturypro.mdb";
				}
				else
				{
					mDanePodstawowe.oSettings.Items["sciezka"] = mDanePodstawowe.SciezkaDoPlikow() + "\\fakturka.mdb";
				}
				mDanePodstawowe.oSettings.SaveWriter();
			}
			// Reached from both branches. The mode is stored alongside the path, and the program
			// restarts so both settings take effect together.
			mDanePodstawowe.oSettings.Items["serwer"] = mDanePodstawowe.Serwer;
			mDanePodstawowe.oSettings.SaveWriter();
			cFunkcje.OknoWiadomosciInformacyjne("Zmieniono typ programu. Program zostanie ponownie uruchomiony.");
			Program.ZamknijIUruchomPonownie();
		}

		private void mnuZamowienie_Click(object sender, EventArgs e)
		{
			// Same document pattern with the type code ZAM.
			cTypDok cTypDok = new cTypDok("ZAM");
			int id = cTypDok.id;
			fDokument fDokument = new fDokument();
			fDokument.MdiParent = this;
			fDokument.Typ = id;
			fDokument.Show();
			fDokument.Focus();
			fDokument.Odpal();
		}

		private void btZakupy_MouseDown(object sender, MouseEventArgs e)
		{
			// Same pressed and released icon swap as the other toolbar buttons.
			btZakupy.Image = cFunkcje.Icona("icon_zakupy2");
		}

		private void btZakupy_MouseUp(object sender, MouseEventArgs e)
		{
			btZakupy.Image = cFunkcje.Icona("icon_zakupy");
		}

		private void MDIGlowna_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The logout is recorded for the current user every time the main window closes. The
			// cTrial window follows only while wylaczPytanieOArchiwum is false.
			cUzytkownik.ZapiszWylogowanie(mDanePodstawowe.idUzytkownik);
			if (!wylaczPytanieOArchiwum)
			{
				cTrial.OtwarcieOknaKup();
			}
		}
	}
}
