using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz
{
    partial class fKorekta
    {
        private Panel panelPrzyczyna;
        private Label lblPrzyczyna;
        private TextBox txtPrzyczyna;

        private void InitializeComponentKorekta()
        {
            this.panelPrzyczyna = new Panel();
            this.lblPrzyczyna = new Label();
            this.txtPrzyczyna = new TextBox();
            this.panelPrzyczyna.SuspendLayout();
            this.SuspendLayout();
            //
            // panelPrzyczyna
            //
            this.panelPrzyczyna.Controls.Add(this.txtPrzyczyna);
            this.panelPrzyczyna.Controls.Add(this.lblPrzyczyna);
            this.panelPrzyczyna.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelPrzyczyna.Location = new Point(386, 433);
            this.panelPrzyczyna.Size = new Size(500, 30);
            this.panelPrzyczyna.Name = "panelPrzyczyna";
            //
            // lblPrzyczyna
            //
            this.lblPrzyczyna.AutoSize = true;
            this.lblPrzyczyna.Location = new Point(8, 8);
            this.lblPrzyczyna.Name = "lblPrzyczyna";
            this.lblPrzyczyna.Text = "Przyczyna korekty:";
            //
            // txtPrzyczyna
            //
            this.txtPrzyczyna.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPrzyczyna.Location = new Point(130, 4);
            this.txtPrzyczyna.Name = "txtPrzyczyna";
            this.txtPrzyczyna.Width = 366;
            //
            // fKorekta
            //
            this.Controls.Add(this.panelPrzyczyna);
            this.Name = "fKorekta";
            this.panelPrzyczyna.ResumeLayout(false);
            this.panelPrzyczyna.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
