namespace Advanced_Library
{
    partial class IndexerForm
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
            this.tbAbout = new System.Windows.Forms.TextBox();
            this.cbIndexerEnabled = new System.Windows.Forms.CheckBox();
            this.btnRunIndexer = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbAbout
            // 
            this.tbAbout.AcceptsReturn = true;
            this.tbAbout.Location = new System.Drawing.Point(16, 12);
            this.tbAbout.MaxLength = 2047;
            this.tbAbout.Multiline = true;
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.ReadOnly = true;
            this.tbAbout.ShortcutsEnabled = false;
            this.tbAbout.Size = new System.Drawing.Size(205, 95);
            this.tbAbout.TabIndex = 0;
            this.tbAbout.TabStop = false;
            // 
            // cbIndexerEnabled
            // 
            this.cbIndexerEnabled.AutoSize = true;
            this.cbIndexerEnabled.Location = new System.Drawing.Point(16, 119);
            this.cbIndexerEnabled.Name = "cbIndexerEnabled";
            this.cbIndexerEnabled.Size = new System.Drawing.Size(96, 17);
            this.cbIndexerEnabled.TabIndex = 1;
            this.cbIndexerEnabled.Text = "enable Indexer";
            this.cbIndexerEnabled.UseVisualStyleBackColor = true;
            this.cbIndexerEnabled.CheckedChanged += new System.EventHandler(this.cbIndexerEnabled_CheckedChanged);
            // 
            // btnRunIndexer
            // 
            this.btnRunIndexer.Location = new System.Drawing.Point(118, 113);
            this.btnRunIndexer.Name = "btnRunIndexer";
            this.btnRunIndexer.Size = new System.Drawing.Size(103, 23);
            this.btnRunIndexer.TabIndex = 2;
            this.btnRunIndexer.Text = "update Index";
            this.btnRunIndexer.UseVisualStyleBackColor = true;
            this.btnRunIndexer.Click += new System.EventHandler(this.btnRunIndexer_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(79, 142);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // IndexerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 176);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRunIndexer);
            this.Controls.Add(this.cbIndexerEnabled);
            this.Controls.Add(this.tbAbout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndexerForm";
            this.Text = "IndexerForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbAbout;
        private System.Windows.Forms.CheckBox cbIndexerEnabled;
        private System.Windows.Forms.Button btnRunIndexer;
        private System.Windows.Forms.Button btnClose;
    }
}
