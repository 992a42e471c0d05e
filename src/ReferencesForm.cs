/*
 * Shows a file's references in a References control that fills a padded panel. When dismissed, the
 * form hides instead of closing, so one instance can be shown repeatedly.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.ComponentModel;

namespace Advanced_Library
{
	public class ReferencesForm : Form
	{
		private References FileReferences;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components = null;

		public ReferencesForm()
		{
			InitializeComponent();
		}

		#region Eventhandlers

		/// <summary>
		/// Close raises FormClosing, whose handler cancels it and hides the form instead.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// Hands the file to the hosted control without showing the form itself.
		/// </summary>
		public void ShowReferences(FileInfo fi)
		{
			FileReferences.GetReferences(fi);
		}

		#endregion

		private void ReferencesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			FileReferences = new References();
			panel1 = new System.Windows.Forms.Panel();
			panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// FileReferences
			// 
			this.FileReferences.AutoScroll = true;
			this.FileReferences.AutoSize = true;
			this.FileReferences.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FileReferences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FileReferences.Location = new System.Drawing.Point(8, 8);
			this.FileReferences.Margin = new System.Windows.Forms.Padding(20);
			this.FileReferences.Name = "FileReferences";
			this.FileReferences.Size = new System.Drawing.Size(739, 405);
			this.FileReferences.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.FileReferences);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(8);
			this.panel1.Size = new System.Drawing.Size(755, 421);
			this.panel1.TabIndex = 1;
			// 
			// ReferencesForm
			// 
			this.ClientSize = new System.Drawing.Size(755, 421);
			this.Controls.Add(this.panel1);
			this.Name = "ReferencesForm";
			this.Text = "Poser File References";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReferencesForm_FormClosing);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
