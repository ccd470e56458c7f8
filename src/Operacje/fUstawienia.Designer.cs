namespace ZaldeVel.Operacje
{
    partial class fUstawienia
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Programu");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Dokumentów");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Wydruków");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Parametry", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Numeracja");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Szablon");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Stawki VAT");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Formy płatności");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Waluty");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Państwa");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Słowniki", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            this.Panel = new System.Windows.Forms.Panel();
            this.Drzewo = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel.AutoScroll = true;
            this.Panel.Location = new System.Drawing.Point(202, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(515, 433);
            this.Panel.TabIndex = 1;
            // 
            // Drzewo
            // 
            this.Drzewo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Drzewo.Location = new System.Drawing.Point(12, 12);
            this.Drzewo.Name = "Drzewo";
            treeNode1.Name = "Node9";
            treeNode1.Tag = "fUstawieniaProgramy";
            treeNode1.Text = "Programu";
            treeNode2.Name = "Node10";
            treeNode2.Tag = "fUstawieniaDokumentow";
            treeNode2.Text = "Dokumentów";
            treeNode3.Name = "Node11";
            treeNode3.Tag = "fUstawieniaWydrukow";
            treeNode3.Text = "Wydruków";
            treeNode4.Name = "Node3";
            treeNode4.Text = "Parametry";
            treeNode5.Name = "Node0";
            treeNode5.Text = "Numeracja";
            treeNode6.Name = "Node1";
            treeNode6.Tag = "fUstawieniaSzablon";
            treeNode6.Text = "Szablon";
            treeNode7.Name = "Node5";
            treeNode7.Tag = "fSlownik_0";
            treeNode7.Text = "Stawki VAT";
            treeNode8.Name = "Node8";
            treeNode8.Tag = "fSlownik_2";
            treeNode8.Text = "Formy płatności";
            treeNode9.Name = "Node9";
            treeNode9.Tag = "fSlownik_4";
            treeNode9.Text = "Waluty";
            treeNode10.Name = "Node10";
            treeNode10.Tag = "fSlownik_6";
            treeNode10.Text = "Państwa";
            treeNode11.Name = "Node4";
            treeNode11.Text = "Słowniki";
            this.Drzewo.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode11});
            this.Drzewo.Size = new System.Drawing.Size(184, 421);
            this.Drzewo.TabIndex = 2;
            this.Drzewo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Drzewo_AfterSelect);
            // 
            // fUstawienia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(717, 445);
            this.Controls.Add(this.Drzewo);
            this.Controls.Add(this.Panel);
            this.MinimumSize = new System.Drawing.Size(733, 484);
            this.Name = "fUstawienia";
            this.Text = "Ustawienia";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fUstawienia_FormClosed);
            this.Load += new System.EventHandler(this.fUstawienia_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel Panel;
        private System.Windows.Forms.TreeView Drzewo;
    }
}
