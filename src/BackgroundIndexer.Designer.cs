namespace Advanced_Library
{
	partial class BackgroundIndexer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
            this.components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof( BackgroundIndexer ) );
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon ( this.components );
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip ( this.components );
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem ();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator ();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
            this.contextMenuStrip1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ( ( System.Drawing.Icon )( resources.GetObject ( "notifyIcon1.Icon" ) ) );
            this.notifyIcon1.Text = "Advanced Library Background Indexer";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange ( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem} );
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size ( 106, 54 );
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size ( 105, 22 );
            this.toolStripMenuItem1.Text = "Status";
            this.toolStripMenuItem1.Click += new System.EventHandler ( this.toolStripMenuItem1_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size ( 102, 6 );
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size ( 105, 22 );
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler ( this.exitToolStripMenuItem_Click );
            // 
            // BackgroundIndexer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size ( 292, 266 );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject ( "$this.Icon" ) ) );
            this.Name = "BackgroundIndexer";
            this.ShowInTaskbar = false;
            this.Text = "BackgroundIndexer";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.VisibleChanged += new System.EventHandler (this.BackgroundIndexer_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler ( this.BackgroundIndexer_FormClosed );
            this.contextMenuStrip1.ResumeLayout ( false );
            this.ResumeLayout ( false );
        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	}
}
