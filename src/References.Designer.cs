namespace Advanced_Library
{
  partial class References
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
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.Label label3;
      this.tbFilename = new System.Windows.Forms.TextBox();
      this.lvReferences = new System.Windows.Forms.ListView();
      this.Resolved = new System.Windows.Forms.ColumnHeader();
      this.Original = new System.Windows.Forms.ColumnHeader();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiPickNewFile = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiClearResolved = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiClearAllResolved = new System.Windows.Forms.ToolStripMenuItem();
      this.lbRuntimes = new System.Windows.Forms.ListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.btnSave = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.sfdFile = new System.Windows.Forms.SaveFileDialog();
      this.ofdReference = new System.Windows.Forms.OpenFileDialog();
      label3 = new System.Windows.Forms.Label();
      this.contextMenuStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.BackColor = System.Drawing.Color.Transparent;
      label3.Dock = System.Windows.Forms.DockStyle.Top;
      label3.Location = new System.Drawing.Point(0, 20);
      label3.Margin = new System.Windows.Forms.Padding(0);
      label3.MinimumSize = new System.Drawing.Size(0, 22);
      label3.Name = "label3";
      label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
      label3.Size = new System.Drawing.Size(65, 22);
      label3.TabIndex = 6;
      label3.Text = "References:";
      // 
      // tbFilename
      // 
      this.tbFilename.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbFilename.Location = new System.Drawing.Point(26, 0);
      this.tbFilename.Name = "tbFilename";
      this.tbFilename.ReadOnly = true;
      this.tbFilename.Size = new System.Drawing.Size(642, 20);
      this.tbFilename.TabIndex = 0;
      this.toolTip1.SetToolTip(this.tbFilename, "The references below are for this file");
      // 
      // lvReferences
      // 
      this.lvReferences.AllowColumnReorder = true;
      this.lvReferences.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Resolved,
            this.Original});
      this.lvReferences.ContextMenuStrip = this.contextMenuStrip1;
      this.lvReferences.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvReferences.FullRowSelect = true;
      this.lvReferences.GridLines = true;
      this.lvReferences.HideSelection = false;
      this.lvReferences.Location = new System.Drawing.Point(0, 42);
      this.lvReferences.MinimumSize = new System.Drawing.Size(4, 60);
      this.lvReferences.MultiSelect = false;
      this.lvReferences.Name = "lvReferences";
      this.lvReferences.ShowGroups = false;
      this.lvReferences.ShowItemToolTips = true;
      this.lvReferences.Size = new System.Drawing.Size(729, 262);
      this.lvReferences.TabIndex = 2;
      this.toolTip1.SetToolTip(this.lvReferences, "Double click a reference to copy the resolved reference to the clipboard");
      this.lvReferences.UseCompatibleStateImageBehavior = false;
      this.lvReferences.View = System.Windows.Forms.View.Details;
      this.lvReferences.DoubleClick += new System.EventHandler(this.lvReferences_DoubleClick);
      this.lvReferences.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvReferences_ColumnClick);
      // 
      // Resolved
      // 
      this.Resolved.Text = "Resolved";
      // 
      // Original
      // 
      this.Original.Text = "Original";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopyToClipboard,
            this.tsmiPickNewFile,
            this.tsmiClearResolved,
            this.tsmiClearAllResolved});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(161, 92);
      this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // tsmiCopyToClipboard
      // 
      this.tsmiCopyToClipboard.Name = "tsmiCopyToClipboard";
      this.tsmiCopyToClipboard.Size = new System.Drawing.Size(160, 22);
      this.tsmiCopyToClipboard.Text = "Copy to Clipboard";
      this.tsmiCopyToClipboard.Click += new System.EventHandler(this.tsmiCopyToClipboard_Click);
      // 
      // tsmiPickNewFile
      // 
      this.tsmiPickNewFile.Name = "tsmiPickNewFile";
      this.tsmiPickNewFile.Size = new System.Drawing.Size(160, 22);
      this.tsmiPickNewFile.Text = "Pick new file";
      this.tsmiPickNewFile.Click += new System.EventHandler(this.tsmiPickNewFile_Click);
      // 
      // tsmiClearResolved
      // 
      this.tsmiClearResolved.Name = "tsmiClearResolved";
      this.tsmiClearResolved.Size = new System.Drawing.Size(160, 22);
      this.tsmiClearResolved.Text = "Clear resolved";
      this.tsmiClearResolved.Click += new System.EventHandler(this.tsmiClearResolved_Click);
      // 
      // tsmiClearAllResolved
      // 
      this.tsmiClearAllResolved.Name = "tsmiClearAllResolved";
      this.tsmiClearAllResolved.Size = new System.Drawing.Size(160, 22);
      this.tsmiClearAllResolved.Text = "Clear all resolved";
      this.tsmiClearAllResolved.Click += new System.EventHandler(this.tsmiClearAllResolved_Click);
      // 
      // lbRuntimes
      // 
      this.lbRuntimes.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lbRuntimes.FormattingEnabled = true;
      this.lbRuntimes.Location = new System.Drawing.Point(0, 326);
      this.lbRuntimes.MinimumSize = new System.Drawing.Size(4, 30);
      this.lbRuntimes.Name = "lbRuntimes";
      this.lbRuntimes.Size = new System.Drawing.Size(729, 56);
      this.lbRuntimes.TabIndex = 3;
      this.toolTip1.SetToolTip(this.lbRuntimes, "Click the runtime you want to check the references against");
      this.lbRuntimes.SelectedIndexChanged += new System.EventHandler(this.lbRuntimes_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Dock = System.Windows.Forms.DockStyle.Left;
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.label1.MinimumSize = new System.Drawing.Size(0, 16);
      this.label1.Name = "label1";
      this.label1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.label1.Size = new System.Drawing.Size(26, 19);
      this.label1.TabIndex = 4;
      this.label1.Text = "File:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.label2.Location = new System.Drawing.Point(0, 304);
      this.label2.Margin = new System.Windows.Forms.Padding(0);
      this.label2.MinimumSize = new System.Drawing.Size(0, 22);
      this.label2.Name = "label2";
      this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
      this.label2.Size = new System.Drawing.Size(49, 22);
      this.label2.TabIndex = 5;
      this.label2.Text = "Runtime:";
      // 
      // btnSave
      // 
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSave.Location = new System.Drawing.Point(668, 0);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(61, 20);
      this.btnSave.TabIndex = 5;
      this.btnSave.Text = "save as";
      this.toolTip1.SetToolTip(this.btnSave, "Save the file with the resolved absolute references as");
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel1.Controls.Add(this.tbFilename);
      this.panel1.Controls.Add(this.btnSave);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.MinimumSize = new System.Drawing.Size(0, 20);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(729, 20);
      this.panel1.TabIndex = 7;
      // 
      // References
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.lvReferences);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lbRuntimes);
      this.Controls.Add(label3);
      this.Controls.Add(this.panel1);
      this.Name = "References";
      this.Size = new System.Drawing.Size(729, 382);
      this.contextMenuStrip1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.TextBox tbFilename;
    private System.Windows.Forms.ListView lvReferences;
    private System.Windows.Forms.ColumnHeader Original;
    private System.Windows.Forms.ColumnHeader Resolved;
    private System.Windows.Forms.ListBox lbRuntimes;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyToClipboard;
    private System.Windows.Forms.ToolStripMenuItem tsmiClearResolved;
    private System.Windows.Forms.ToolStripMenuItem tsmiClearAllResolved;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.SaveFileDialog sfdFile;
    private System.Windows.Forms.OpenFileDialog ofdReference;
    private System.Windows.Forms.ToolStripMenuItem tsmiPickNewFile;
  }
}
