namespace ZaldeVel
{
    partial class fProgresBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblOpis = new System.Windows.Forms.Label();
            this.pbPostep = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Location = new System.Drawing.Point(12, 12);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(376, 20);
            this.lblOpis.TabIndex = 0;
            this.lblOpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPostep
            // 
            this.pbPostep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPostep.Location = new System.Drawing.Point(12, 40);
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(376, 23);
            this.pbPostep.Step = 1;
            this.pbPostep.TabIndex = 1;
            // 
            // fProgresBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 76);
            this.ControlBox = false;
            this.Controls.Add(this.pbPostep);
            this.Controls.Add(this.lblOpis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fProgresBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblOpis;
        private System.Windows.Forms.ProgressBar pbPostep;
    }
}
