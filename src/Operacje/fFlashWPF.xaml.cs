/*
 * Shows a splash window with the program icon, logo, product name and version, and starts a short
 * timer once loaded. Failures while converting the resources are ignored, so the window still
 * appears without its icon or logo.
 */
using ZaldeVel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using ZaldeVel.Properties;
using System.Windows.Interop;
using System.Windows.Threading;

namespace ZaldeVel.Operacje
{
    /// <summary>
    /// Interaction logic for fFlashWPF.xaml
    /// </summary>
    /// 

    partial class fFlashWPF
    {
        /// <summary>
        /// i counts the timer ticks since the window loaded.
        /// </summary>
        private int i = 0;

        DispatcherTimer timer;

        public fFlashWPF()
        {
            InitializeComponent();

            timer = new DispatcherTimer();
            // With a 10 ms interval, the timer stops after 101 ticks, which is about one second at
            // the requested rate and longer if ticks arrive late.
            timer.Interval = TimeSpan.FromMilliseconds(10);
            timer.Tick += Timer_Tick;



        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                try
                {
                    System.Drawing.Icon icon = Properties.Resources.a2;
                    this.Icon = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                }
                catch (Exception ex)
                {
                }

                // pobieranie zdjecia
                try
                {
                    System.Drawing.Bitmap img1 = Properties.Resources.logo;
                    PictureBox1.Source = Imaging.CreateBitmapSourceFromHBitmap(img1.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                }
                catch (Exception ex)
                {
                }


                Label3.Content = "Program do ewidencji sprzedaży";


                this.Title = System.Windows.Forms.Application.ProductName;

                // The version shown is the one reported by the Windows Forms Application for the
                // running program.
                lblVer.Content = "Wersja " + System.Windows.Forms.Application.ProductVersion + " dla Windows® 11/10/8.1";



                i = 0;
                timer.Start();

            }


            catch
            {
            }

        }

        /// <summary>
        /// Each tick only increments i, and once i passes 100 the timer stops; no other work is
        /// tied to the ticks.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            this.i += 1;

            if (this.i > 100)
                timer.Stop();

        }
    }
}
