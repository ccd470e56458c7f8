/*
 * Shared static helpers used across the forms, holding no state. They show message boxes titled
 * with the program name, with a KSeF suffix for that group. They also escape SQL text, build
 * field/value arrays, and load and scale icons from the program's resources. The icon helpers
 * chain: Icona feeds both the WPF conversion and the 16x16 scaling, and the scaling feeds header
 * painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    internal class cFunkcje
    {
        /// <summary>
        /// Rozmiar ikon w komórkach i nagłówkach tabel.
        /// </summary>
        private const int RozmiarMalejIkony = 16;

        #region okna wiadomości

        internal static void OknoWiadomosciInformacyjne(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal static void OknoWiadomosciBlad(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal static void OknoWiadomosciOstrzezenie(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal static DialogResult OknoWiadomosciPytanie(string tekst)
        {
            // Button2 makes No the default, so pressing Enter on the dialog answers No.
            return MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        internal static DialogResult OknoWiadomosciPytanieIAnuluj(string tekst)
        {
            // Here the first button, Yes, stays the default, unlike in OknoWiadomosciPytanie.
            return MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        internal static void OknoWiadomosciKSeFInformacyjne(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu + " - KSeF", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal static void OknoWiadomosciKSeFBlad(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu + " - KSeF", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal static void OknoWiadomosciKSeFOstrzezenie(string tekst)
        {
            MessageBox.Show(tekst, mDanePodstawowe.NazwaProgramu + " - KSeF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Okno WPF z komunikatem i linkiem w polu tekstowym tylko do odczytu, z którego link można skopiować.
        /// </summary>
        internal static void OknoWiadomosciZKopiowalnymLinkiemWPF(string tekst, string link)
        {
            // Topmost keeps the window above other windows. The window's size follows its content,
            // which the panel limits to 600 pixels wide.
            var okno = new System.Windows.Window
            {
                Title = mDanePodstawowe.NazwaProgramu,
                SizeToContent = System.Windows.SizeToContent.WidthAndHeight,
                ResizeMode = System.Windows.ResizeMode.NoResize,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                Topmost = true
            };
            var panel = new System.Windows.Controls.StackPanel { Margin = new System.Windows.Thickness(15), MaxWidth = 600 };
            panel.Children.Add(new System.Windows.Controls.TextBlock { Text = tekst, TextWrapping = System.Windows.TextWrapping.Wrap });
            // A read-only TextBox, unlike a TextBlock, lets the user select and copy the link.
            panel.Children.Add(new System.Windows.Controls.TextBox { Text = link, IsReadOnly = true, TextWrapping = System.Windows.TextWrapping.Wrap, Margin = new System.Windows.Thickness(0, 10, 0, 10) });
            // IsDefault and IsCancel let both Enter and Escape trigger the button and close the
            // window.
            var btOk = new System.Windows.Controls.Button { Content = "OK", Width = 80, IsDefault = true, IsCancel = true, HorizontalAlignment = System.Windows.HorizontalAlignment.Right };
            btOk.Click += (s, e) => okno.Close();
            panel.Children.Add(btOk);
            okno.Content = panel;
            // ShowDialog blocks the caller until the window is closed.
            okno.ShowDialog();
        }

        #endregion

        #region SQL

        /// <summary>
        /// Przygotowuje tekst do zapisu w zapytaniu SQL: podwaja apostrofy, np. O'Neil daje O''Neil.
        /// Ukośniki wsteczne dla MySQL podwaja cDB przy wykonaniu zapytania.
        /// </summary>
        internal static string KonwersjaDoSql(string tekst)
        {
            // Null is returned as it is.
            if (tekst == null)
                return tekst;
            // Only apostrophes are changed; every other character passes through.
            return tekst.Replace("'", "''");
        }

        /// <summary>
        /// Odwrotność KonwersjaDoSql dla tekstu odczytanego z bazy.
        /// </summary>
        internal static string KonwersjaZSql(string tekst)
        {
            if (tekst == null)
                return tekst;
            // Every pair of apostrophes becomes one, for example O''Neil back to O'Neil.
            return tekst.Replace("''", "'");
        }

        /// <summary>
        /// Dopisuje parę {pole, wartość} na końcu tablicy kolumn i danych przekazywanej do ZapiszDoBazy.
        /// </summary>
        internal static void DodajPoleDoTablicy(ref object[,] tablica, string pole, object wartosc)
        {
            // Each call copies the whole array into one that is a row longer. For example, a 2-row
            // array becomes 3 rows with the new pair last, so the order of calls is the order of
            // the pairs.
            int wiersze = tablica.GetLength(0);
            object[,] nowa = new object[wiersze + 1, 2];
            for (int i = 0; i < wiersze; i++)
            {
                nowa[i, 0] = tablica[i, 0];
                nowa[i, 1] = tablica[i, 1];
            }
            nowa[wiersze, 0] = pole;
            nowa[wiersze, 1] = wartosc;
            // The caller's variable is replaced through ref; any other reference to the old array
            // still sees the shorter copy.
            tablica = nowa;
        }

        #endregion

        #region ikony

        /// <summary>
        /// Ikona z zasobów programu po nazwie, np. "icon_dodaj"; null gdy jej nie ma.
        /// </summary>
        internal static Image Icona(string nazwa)
        {
            // The as cast gives null both when no resource has that name and when the resource is
            // not an image.
            return Properties.Resources.ResourceManager.GetObject(nazwa) as Image;
        }

        /// <summary>
        /// Ikona z zasobów jako obraz WPF.
        /// </summary>
        internal static System.Windows.Media.Imaging.BitmapSource IconaToBitmapSource(string nazwa)
        {
            Image ikona = Icona(nazwa);
            if (ikona == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is re-encoded as PNG into memory so that WPF can decode it from a
                // stream.
                ikona.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                var obraz = new System.Windows.Media.Imaging.BitmapImage();
                obraz.BeginInit();
                // OnLoad reads the whole stream during EndInit, so the image stays valid after the
                // MemoryStream is disposed at the end of the using block.
                obraz.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                obraz.StreamSource = ms;
                obraz.EndInit();
                // Freeze makes the image read-only, which lets it be used from threads other than
                // the one that created it.
                obraz.Freeze();
                return obraz;
            }
        }

        /// <summary>
        /// Ikona z zasobów zmniejszona do 16x16, do komórek tabel.
        /// </summary>
        internal static Image ZmianaRozmiaruIkonyNaMala(string nazwa)
        {
            Image ikona = Icona(nazwa);
            if (ikona == null)
                return null;
            // The caller owns the returned bitmap.
            Bitmap mala = new Bitmap(RozmiarMalejIkony, RozmiarMalejIkony);
            using (Graphics g = Graphics.FromImage(mala))
            {
                // Bicubic scaling keeps a larger icon readable at 16 pixels.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(ikona, 0, 0, RozmiarMalejIkony, RozmiarMalejIkony);
            }
            return mala;
        }

        /// <summary>
        /// Rysuje małą ikonę na środku komórki nagłówka kolumny (z Grid_CellPainting, po PaintBackground).
        /// </summary>
        internal static void IkonaNaTytuleKolumnyTabelki(string nazwa, DataGridViewCellPaintingEventArgs e)
        {
            Image ikona = ZmianaRozmiaruIkonyNaMala(nazwa);
            if (ikona == null)
                return;
            // The icon is centred in the cell. For example, a cell 100 pixels wide at Left 0 with
            // a 16-pixel icon gives x = 0 + (100 - 16) / 2 = 42.
            int x = e.CellBounds.Left + (e.CellBounds.Width - ikona.Width) / 2;
            int y = e.CellBounds.Top + (e.CellBounds.Height - ikona.Height) / 2;
            e.Graphics.DrawImage(ikona, x, y, ikona.Width, ikona.Height);
            // A new scaled copy is made on every paint, so it is disposed right after drawing.
            ikona.Dispose();
        }

        #endregion
    }
}
