/*
 * Sets the shared static mDanePodstawowe.Serwer to 0 for client or 1 for server and closes.
 * Closing the window any other way leaves the value unchanged.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using ZaldeVel.Class;

namespace ZaldeVel.Operacje
{
	/// <summary>
	/// Interaction logic for fServerWPF.xaml
	/// </summary>
	internal partial class fServerWPF : Window
	{
		public fServerWPF()
		{
			InitializeComponent();
		}

		private void btKlient_Click(object sender, RoutedEventArgs e)
		{
			mDanePodstawowe.Serwer=0;
			Close();
		}

		private void btSerwer_Click(object sender, RoutedEventArgs e)
		{
			mDanePodstawowe.Serwer = 1;
			Close();
		}
	}
}
