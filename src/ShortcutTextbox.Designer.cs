namespace Advanced_Library {
	partial class ShortcutTextbox {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.textbox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textbox
			// 
			this.textbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textbox.Location = new System.Drawing.Point(0, 0);
			this.textbox.Name = "textbox";
			this.textbox.Size = new System.Drawing.Size(170, 20);
			this.textbox.TabIndex = 0;
			this.textbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyUp);
			this.textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortcutTextBox_KeyDown);
			// 
			// ShortcutTextbox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textbox);
			this.Name = "ShortcutTextbox";
			this.Size = new System.Drawing.Size(170, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textbox;
	}
}
