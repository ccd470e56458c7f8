/*
 * Prints the receipt summary for the txtOd–txtDo range under the key "sparag". Drukuj disables one
 * button and lets the window repaint before building the report. For printer output, it also opens
 * the report in an MDI child window. On success the dialog closes; on error, both buttons are
 * re-enabled and the message is shown.
 */
using ZaldeVel.Class;
using System;
using System.Windows;
using System.Windows.Threading;

namespace ZaldeVel.Sprzedaz
{
    internal class fwSprzedazParagonowWPF : fWydrukWPF
	{
		internal fwSprzedazParagonowWPF(int rodzaj)
		{
			InitializeComponent();
			base.Title = "Zestawienie pargonów";
		}

		protected override void Drukuj(cWydrukTyp typ)
		{
			if (typ == cWydrukTyp.Drukarka) {
				btPodglad.IsEnabled = false;
			} else {
				btDrukuj.IsEnabled = false;
			}

			base.Dispatcher.Invoke(new Action(() => { }), DispatcherPriority.Render);

			try
			{
				wSprzedazParagonowWPF f = new wSprzedazParagonowWPF(txtOd.Text, txtDo.Text, "sparag");
				f.Drukuj(typ);
				if (typ == cWydrukTyp.Drukarka) {
					new WpfChildForm(f, "Wydruk", "sparag") {
						MdiParent = mDanePodstawowe._MDI
					}.Show();
				}
				Close();
			} catch (Exception ex) {
				btPodglad.IsEnabled = true;
				btDrukuj.IsEnabled = true;
				ZaldeVel.Class.cFunkcje.OknoWiadomosciBlad(ex.Message);
			}
		}
	}
}
