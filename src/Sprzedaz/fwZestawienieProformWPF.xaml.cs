/*
 * Prints the wZestawienieProformWPF report for the txtOd–txtDo range under the key "sp". Drukuj
 * disables one button and lets the window repaint before building the report. For printer output,
 * it also opens the report in an MDI child window. On success the dialog closes; on error, both
 * buttons are re-enabled and the message is shown.
 */
using ZaldeVel.Class;
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Forms;


namespace ZaldeVel.Sprzedaz
{
    internal class fwZestawienieProformWPF : fWydrukWPF
	{
		internal fwZestawienieProformWPF()
		{
			InitializeComponent();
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
				wZestawienieProformWPF f = new wZestawienieProformWPF(txtOd.Text, txtDo.Text, "sp");
				f.Drukuj(typ);
				if (typ == cWydrukTyp.Drukarka) {
					new WpfChildForm(f, "Wydruk", "sp") {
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
