/*
 * Handles the KSeF toolbar button and its menu entries, two buttons that open web pages, a
 * database repair menu item, a periodic session check and a status bar update that can be called
 * from any thread. When the user has access, the KSeF button opens the conKSeF menu. Otherwise it
 * opens a web page chosen from modulKSeF and MF through the shell, and shows a dialog with a
 * copyable link if the browser cannot be started. StartSprawdzanieWylogowania starts a timer that
 * reads the uzytkownik_log row for idLogowania every minute and closes the application once that
 * row holds a logout date.
 */
using Devart.Data.MySql;
using MimeKit;
using SkiaSharp;

using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel {
    internal partial class MDIGlowna : Form {

        /// <summary>
        /// Access is checked first. When it is granted, the menu opens 58 pixels down from the
        /// top-left corner of the clicked button.
        /// </summary>
        private void btKSeF_Click(object sender, EventArgs e) {
            if (mDanePodstawowe.CzyMaDostepDoKSeF()) {
                Point lokalizacja = new Point(0, 58);
                conKSeF.Show((Control)sender, lokalizacja);

            }
            else {
                // This branch runs only after access was denied, so in practice modulKSeF equal to
                // 1 decides it, and the user is sent to the activation help page.
                if (mDanePodstawowe.modulKSeF == 1 && mDanePodstawowe.CzyMaDostepDoKSeF() == false) {
                    String adres = "https://www." + mDanePodstawowe.StronaWWW + "/pomoc/AktywacjaKSeF.html";
                    try {
                        // With UseShellExecute the operating system opens the URL in the default
                        // browser. Any exception from Process.Start falls through to the
                        // copyable-link dialog, so the user can still reach the page.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                            FileName = adres,
                            UseShellExecute = true,
                            Verb = "open"
                        });
                    } catch (Exception) {
                        cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF(
                        "Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:",
                        adres);
                    }

                }
                else {
                    // Without the module flag, the page depends on MF. Values 0 and 1 open product
                    // pages with different paths, and 2 opens the activation help page. Any other
                    // MF value opens nothing.
                    if (mDanePodstawowe.MF == 0) {
                        String adres = "https://www." + mDanePodstawowe.StronaWWW + "/modul-ksef";
                        try {
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                                FileName = adres,
                                UseShellExecute = true,
                                Verb = "open"
                            });
                        } catch (Exception) {
                            cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF(
                        "Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:",
                        adres);
                        }
                    }
                    else if (mDanePodstawowe.MF == 1) {
                        String adres = "https://www." + mDanePodstawowe.StronaWWW + "/modul-ksef,721.html";
                        try {
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                                FileName = adres,
                                UseShellExecute = true,
                                Verb = "open"
                            });
                        } catch (Exception) {
                            cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF(
                        "Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:",
                        adres);
                        }
                    }
                    else if (mDanePodstawowe.MF == 2) {
                        String adres = "https://www." + mDanePodstawowe.StronaWWW + "/pomoc/AktywacjaKSeF.html";
                        try {
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                                FileName = adres,
                                UseShellExecute = true,
                                Verb = "open"
                            });
                        } catch (Exception) {
                            cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF(
                        "Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:",
                        adres);
                        }
                    }
                }
            }
        }

        private void conMenuListaFakturZakupowychKSeF_Click(object sender, EventArgs e) {
            PokazListaFakturZakupowychKSeF();
        }

        private void conMenuListaFakturPodmiotuInnegoKSeF_Click(object sender, EventArgs e) {
            PokazListaFakturPodmiotuInnegoKSeF();   
        }

        private void conMenuListaFakturSprzedazowychKSeF_Click(object sender, EventArgs e) {
            PokazListaFakturSprzedazowychKSeF();
        }

        /// <summary>
        /// Shows the pressed-state icon while the mouse button is held. btKSeF_MouseUp restores the
        /// normal icon.
        /// </summary>
        private void btKSeF_MouseDown(object sender, MouseEventArgs e) {
            btKSeF.Image = cFunkcje.Icona("icon_ksef2");
        }

        private void btKSeF_MouseUp(object sender, MouseEventArgs e) {
            btKSeF.Image = cFunkcje.Icona("icon_ksef");
        }

        /// <summary>
        /// Compaction runs only after the user answers Yes. The completion message appears once
        /// KompaktMDB returns, whatever it did.
        /// </summary>
        private void mnuNaprawaBazy_Click(object sender, EventArgs e) {
            if (cFunkcje.OknoWiadomosciPytanie("Czy chcesz spróbować naprawić bazę?") == DialogResult.Yes) {
                mDanePodstawowe.mDB.KompaktMDB();
                cFunkcje.OknoWiadomosciInformacyjne("Operacja została ukończona");
            }
        }

        /// <summary>
        /// Only MF values 0 and 1 have a page here. For any other value the click does nothing.
        /// </summary>
        private void btKupChmure_Click(object sender, EventArgs e) {
            if (mDanePodstawowe.MF == 0) {
                String adres = "https://www." + mDanePodstawowe.StronaWWW + "/baza-danych-do-pracy-online,286.html";
                try {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                        FileName = adres,
                        UseShellExecute = true,
                        Verb = "open"
                    });
                } catch (Exception) {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF(
                        "Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:",
                        adres);
                }
            }
            else if (mDanePodstawowe.MF == 1) {
                String adres = "https://www." + mDanePodstawowe.StronaWWW + "/chmura-do-pracy-online,320.html";
                try {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo {
                        FileName = adres,
                        UseShellExecute = true,
                        Verb = "open"
                    });
                } catch (Exception) {
                    cFunkcje.OknoWiadomosciZKopiowalnymLinkiemWPF(
                        "Nie można otworzyć strony internetowej.\nSkopiuj poniższy link i wklej go do paska adresu swojej przeglądarki internetowej:",
                        adres);
                }
            }
        }

        /// <summary>
        /// Each call attaches TimerSprawdzWylogowanie_Tick again, so the handler runs once per call
        /// on every tick. The 60000 ms interval means a session ended elsewhere is noticed within
        /// about a minute.
        /// </summary>
        private void StartSprawdzanieWylogowania() {
            timerSprawdzWylogowanie.Interval = 60000; // co 60 sekund
            timerSprawdzWylogowanie.Tick += TimerSprawdzWylogowanie_Tick;
            timerSprawdzWylogowanie.Start();
        }

        /// <summary>
        /// The timer is stopped before the modal MessageBox because the dialog keeps pumping
        /// messages. Without the stop, later ticks would open more copies of the warning while the
        /// first is still on screen.
        /// </summary>
        private void TimerSprawdzWylogowanie_Tick(object sender, EventArgs e) {
            if (!CzySesjaJestAktywna()) {
                timerSprawdzWylogowanie.Stop();
                MessageBox.Show("Zostałeś wylogowany, ponieważ zalogowano się na to konto na innym komputerze.", "Wylogowano", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }
        }

        /// <summary>
        /// The session counts as active only when the row exists and data_wylogowania is null or
        /// empty. For example, an empty value returns true, a stored logout time returns false, and
        /// a missing row also returns false, which ends the application.
        /// </summary>
        private bool CzySesjaJestAktywna() {
            ZestawRekordowService zapytanie = new ZestawRekordowService(
                $"SELECT data_wylogowania FROM uzytkownik_log WHERE id={idLogowania}");
            if (zapytanie.czyKoniec())
                return false;
            return string.IsNullOrEmpty(zapytanie.wartoscTekstowa("data_wylogowania"));
        }

        /// <summary>
        /// Invoke runs the update on the UI thread and waits for it, so worker threads can report
        /// progress safely. Both branches make the same control changes. Any exception is
        /// swallowed, for example one raised when the form's handle no longer exists, so a status
        /// update never interrupts its caller.
        /// </summary>
        internal void AktualizujStatus(string tekst, bool pokazProgressBar = false) {
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new Action(() => {
                        toolStripStatusLabel.Text = tekst;
                        if (pokazProgressBar) {
                            // Marquee style shows activity of unknown length.
                            // MarqueeAnimationSpeed is the delay in milliseconds between animation
                            // steps.
                            toolStripProgressBarKSeF.Style = ProgressBarStyle.Marquee;
                            toolStripProgressBarKSeF.MarqueeAnimationSpeed = 30;
                            toolStripProgressBarKSeF.Visible = true;
                        }
                        else {
                            // The bar is hidden before it switches back to Continuous, so the
                            // style change is not visible to the user.
                            toolStripProgressBarKSeF.Visible = false;
                            toolStripProgressBarKSeF.Style = ProgressBarStyle.Continuous;
                        }
                    }));
                }
                else {
                    toolStripStatusLabel.Text = tekst;
                    if (pokazProgressBar) {
                        toolStripProgressBarKSeF.Style = ProgressBarStyle.Marquee;
                        toolStripProgressBarKSeF.MarqueeAnimationSpeed = 30;
                        toolStripProgressBarKSeF.Visible = true;
                    }
                    else {
                        toolStripProgressBarKSeF.Visible = false;
                        toolStripProgressBarKSeF.Style = ProgressBarStyle.Continuous;
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Releases the components container, which holds designer-created components, before the
        /// base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
