/*
 * Shows the receipt register for the date range typed into the inherited txtOd and txtDo fields,
 * either as a preview or as a printout. The override disables the clicked button, builds and
 * prints the report, then closes this window; a preview also opens in a child window of the main
 * MDI form.
 */
using System;
using ZaldeVel.Class;
using System.Windows;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz {
    internal class fwRejestSprzedazyParagonowWPF : fWydrukWPF {
        internal fwRejestSprzedazyParagonowWPF() {
            this.InitializeComponent();
            this.Title = "Rejestr paragonów";
        }
        protected override void Drukuj(cWydrukTyp typ) {
            if (typ == cWydrukTyp.PREV) {
                this.btPodglad.IsEnabled = false;
            } else {
                this.btDrukuj.IsEnabled = false;
            }
            // Runs an empty action at Render priority so the disabled button is repainted before
            // the report work blocks the UI thread.
            Dispatcher.Invoke((Action)(() => { }), System.Windows.Threading.DispatcherPriority.Render);
            try {
                wRejestrSprzedazyParagonowWPF p = new wRejestrSprzedazyParagonowWPF(this.txtOd.Text, this.txtDo.Text, "rejest");
                p.Drukuj(typ);

                // Jeżeli podgląd, to otwieramy formę podglądu
                if (typ == cWydrukTyp.PREV) {
                    WpfChildForm frm = new WpfChildForm(p, "Wydruk", "rejest")
                    {
                        MdiParent = (Form)mDanePodstawowe._MDI,
                    };
                    frm.Show();
                }
                this.Close();
            } catch (Exception ex) {
                // On failure both buttons are re-enabled and the window stays open, so the user
                // can fix the dates and retry.
                this.btPodglad.IsEnabled = true;
                this.btDrukuj.IsEnabled = true;
                cFunkcje.OknoWiadomosciBlad(ex.Message);
            }
        }
    }
}
