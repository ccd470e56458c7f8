using System.Windows.Forms;

namespace ZaldeVel
{
    /// <summary>
    /// Small modeless window showing a caption and the progress of a long task (building the
    /// database, imports, exports). Step moves the bar by one and lets the window repaint.
    /// </summary>
    public partial class fProgresBar : Form
    {
        public fProgresBar()
        {
            InitializeComponent();
        }

        public void setText(string tekst)
        {
            lblOpis.Text = tekst;
            Application.DoEvents();
        }

        public void SetMax(int max)
        {
            pbPostep.Maximum = max;
        }

        public void SetValue(int wartosc)
        {
            pbPostep.Value = System.Math.Min(System.Math.Max(wartosc, pbPostep.Minimum), pbPostep.Maximum);
        }

        public void Step()
        {
            pbPostep.PerformStep();
            Application.DoEvents();
        }

        /// <summary>
        /// For a task of unknown length: the bar only shows that work is going on.
        /// </summary>
        public void BezProgressBar()
        {
            pbPostep.Style = ProgressBarStyle.Marquee;
            Application.DoEvents();
        }
    }
}
