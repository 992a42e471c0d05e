namespace Advanced_Library
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	public partial class Form1 : System.Windows.Forms.Form
	{
    #region InitializeComponent
		/// <summary>
		/// Must run last: it resumes layout and ends init for every control.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.tvSettings.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvSettings_DragDrop);
			this.tvSettings.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvSettings_DragEnter);
			this.tvSettings.DragOver += new System.Windows.Forms.DragEventHandler(this.tvSettings_DragEnter);
			this.tvSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvSettings_MouseDown);
			this.msSettingsMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.msSettingsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.synchronizeLibraryToolStripMenuItem, this.tsmiExport2PoserContentCollection});
			this.msSettingsMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.msSettingsMenu.Location = new System.Drawing.Point(3, 480);
			this.msSettingsMenu.Name = "msSettingsMenu";
			this.msSettingsMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.msSettingsMenu.Size = new System.Drawing.Size(214, 42);
			this.msSettingsMenu.TabIndex = 1;
			this.msSettingsMenu.Text = "menuStrip1";
			// 
			// synchronizeLibraryToolStripMenuItem
			// 
			this.synchronizeLibraryToolStripMenuItem.Name = "synchronizeLibraryToolStripMenuItem";
			this.synchronizeLibraryToolStripMenuItem.Size = new System.Drawing.Size(122, 19);
			this.synchronizeLibraryToolStripMenuItem.Text = "Synchronize Library";
			this.synchronizeLibraryToolStripMenuItem.Click += new System.EventHandler(this.synchronizeLibraryToolStripMenuItem_Click);
			// 
			// tsmiExport2PoserContentCollection
			// 
			this.tsmiExport2PoserContentCollection.Name = "tsmiExport2PoserContentCollection";
			this.tsmiExport2PoserContentCollection.Size = new System.Drawing.Size(201, 19);
			this.tsmiExport2PoserContentCollection.Text = "Export to Poser Content Collection";
			this.tsmiExport2PoserContentCollection.Click += new System.EventHandler(this.exportToCollectionToolStripMenuItem_Click);
			// 
			// tspContentTop
			// 
			this.tspContentTop.Controls.Add(this.tsSave);
			this.tspContentTop.Controls.Add(this.tsAutoConform);
			this.tspContentTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.tspContentTop.Location = new System.Drawing.Point(0, 0);
			this.tspContentTop.Name = "tspContentTop";
			this.tspContentTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.tspContentTop.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tspContentTop.Size = new System.Drawing.Size(534, 50);
			// 
			// tsAutoConform
			// 
			this.tsAutoConform.Dock = System.Windows.Forms.DockStyle.None;
			this.tsAutoConform.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStartAutoConform,
            this.tsbStopAutoConform,
            this.tsbAutoMagnetize,
            this.tsbMorphScale});
			this.tsAutoConform.Location = new System.Drawing.Point(3, 25);
			this.tsAutoConform.Name = "tsAutoConform";
			this.tsAutoConform.Size = new System.Drawing.Size(271, 25);
			this.tsAutoConform.TabIndex = 14;
			this.tsAutoConform.Text = "tsAutoConform";
			// 
			// tsbStartAutoConform
			// 
			this.tsbStartAutoConform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbStartAutoConform.Image = ((System.Drawing.Image)(resources.GetObject("tsbStartAutoConform.Image")));
			this.tsbStartAutoConform.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbStartAutoConform.Name = "tsbStartAutoConform";
			this.tsbStartAutoConform.Size = new System.Drawing.Size(54, 22);
			this.tsbStartAutoConform.Text = "Start AC";
			this.tsbStartAutoConform.ToolTipText = "Start AutoConforming";
			this.tsbStartAutoConform.Click += new System.EventHandler(this.tsmiStartAutoConform_Click);
			// 
			// tsbStopAutoConform
			// 
			this.tsbStopAutoConform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbStopAutoConform.Image = ((System.Drawing.Image)(resources.GetObject("tsbStopAutoConform.Image")));
			this.tsbStopAutoConform.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbStopAutoConform.Name = "tsbStopAutoConform";
			this.tsbStopAutoConform.Size = new System.Drawing.Size(54, 22);
			this.tsbStopAutoConform.Text = "Stop AC";
			this.tsbStopAutoConform.ToolTipText = "Stop AutoConform";
			this.tsbStopAutoConform.Click += new System.EventHandler(this.tsmiStopAutoConform_Click);
			// 
			// tsbAutoMagnetize
			// 
			this.tsbAutoMagnetize.Checked = true;
			this.tsbAutoMagnetize.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbAutoMagnetize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbAutoMagnetize.Image = ((System.Drawing.Image)(resources.GetObject("tsbAutoMagnetize.Image")));
			this.tsbAutoMagnetize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAutoMagnetize.Name = "tsbAutoMagnetize";
			this.tsbAutoMagnetize.Size = new System.Drawing.Size(66, 22);
			this.tsbAutoMagnetize.Text = "Magnetize";
			this.tsbAutoMagnetize.ToolTipText = "Magnetize when AutoConforming";
			this.tsbAutoMagnetize.Click += new System.EventHandler(this.tsmiAutoMagnetize_Click);
			// 
			// tsbMorphScale
			// 
			this.tsbMorphScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbMorphScale.Image = ((System.Drawing.Image)(resources.GetObject("tsbMorphScale.Image")));
			this.tsbMorphScale.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbMorphScale.Name = "tsbMorphScale";
			this.tsbMorphScale.Size = new System.Drawing.Size(85, 22);
			this.tsbMorphScale.Text = "Morph / Scale";
			this.tsbMorphScale.ToolTipText = "Before auto conforming the clothing, the checkboxes \"Include morphs when conformi" +
				"ng\" and \"Include scales when conforming\" are checked in the conformer";
			this.tsbMorphScale.Click += new System.EventHandler(this.tsmiMorphScale_Click);
			// 
			// tspContentLeft
			// 
			this.tspContentLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.tspContentLeft.Location = new System.Drawing.Point(0, 0);
			this.tspContentLeft.Name = "tspContentLeft";
			this.tspContentLeft.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tspContentLeft.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.tspContentLeft.Size = new System.Drawing.Size(0, 526);
			// 
			// tspContentRight
			// 
			this.tspContentRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.tspContentRight.Location = new System.Drawing.Point(534, 0);
			this.tspContentRight.Name = "tspContentRight";
			this.tspContentRight.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tspContentRight.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.tspContentRight.Size = new System.Drawing.Size(0, 526);
			// 
			// tspContentBottom
			// 
			this.tspContentBottom.Controls.Add(this.tsStatus);
			this.tspContentBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tspContentBottom.Location = new System.Drawing.Point(0, 526);
			this.tspContentBottom.Name = "tspContentBottom";
			this.tspContentBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.tspContentBottom.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tspContentBottom.Size = new System.Drawing.Size(534, 25);
			// 
			// tsStatus
			// 
			this.tsStatus.Dock = System.Windows.Forms.DockStyle.None;
			this.tsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus});
			this.tsStatus.Location = new System.Drawing.Point(0, 0);
			this.tsStatus.Name = "tsStatus";
			this.tsStatus.Size = new System.Drawing.Size(534, 25);
			this.tsStatus.Stretch = true;
			this.tsStatus.TabIndex = 16;
			this.tsStatus.Text = "Status";
			// 
			// tslStatus
			// 
			this.tslStatus.Name = "tslStatus";
			this.tslStatus.Size = new System.Drawing.Size(0, 22);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(766, 551);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.msSettingsMenu;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Advanced Library";
			this.Activated += new System.EventHandler(this.Form1_Activated);
			this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.LocationChanged += new System.EventHandler(this.Form1_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
			this.Move += new System.EventHandler(this.Form1_Move);
			this.cmLibrary.ResumeLayout(false);
			this.cmBrowser.ResumeLayout(false);
			this.cmExplorer.ResumeLayout(false);
			this.cmSettings.ResumeLayout(false);
			this.tsSave.ResumeLayout(false);
			this.tsSave.PerformLayout();
			this.plContainerDisplay.ResumeLayout(false);
			this.tcSettings.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.gbIndexer.ResumeLayout(false);
			this.gbIndexer.PerformLayout();
			this.tpApplications.ResumeLayout(false);
			this.tcApplications.ResumeLayout(false);
			this.tpAppGeneral.ResumeLayout(false);
			this.tpAppGeneral.PerformLayout();
			this.tpCarrara.ResumeLayout(false);
			this.tcCarrara.ResumeLayout(false);
			this.tpCarrara6.ResumeLayout(false);
			this.tpCarrara6.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.tpCarrara5.ResumeLayout(false);
			this.tpCarrara5.PerformLayout();
			this.tpClipboard.ResumeLayout(false);
			this.tpClipboard.PerformLayout();
			this.tpDAZ.ResumeLayout(false);
			this.tpDAZ.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDrpcPort)).EndInit();
			this.tpFolders.ResumeLayout(false);
			this.tpFolders.PerformLayout();
			this.tpPoser.ResumeLayout(false);
			this.tpPoser.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPrpcPort)).EndInit();
			this.tpLayout.ResumeLayout(false);
			this.tcLayout.ResumeLayout(false);
			this.tpLayoutGeneral.ResumeLayout(false);
			this.gbHoverImage.ResumeLayout(false);
			this.gbHoverImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHoverImageHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHoverImageWidth)).EndInit();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbarOpacity)).EndInit();
			this.gbLibraryDisplayLayout.ResumeLayout(false);
			this.gbLibraryDisplayLayout.PerformLayout();
			this.gbLibraryTaglistLayout.ResumeLayout(false);
			this.gbLibraryTaglistLayout.PerformLayout();
			this.tpContentArea.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDimension)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpacing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			this.groupBox11.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDisplayLines)).EndInit();
			this.tpContextMenus.ResumeLayout(false);
			this.scContextMenus.Panel1.ResumeLayout(false);
			this.scContextMenus.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scContextMenus)).EndInit();
			this.scContextMenus.ResumeLayout(false);
			this.tpTreeLayout.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTreeItemHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTreeIndent)).EndInit();
			this.groupBox14.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.tpKeyboardShortcuts.ResumeLayout(false);
			this.tpKeyboardShortcuts.PerformLayout();
			this.tpMisc.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHistoryEntries)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tpTags.ResumeLayout(false);
			this.tpTags.PerformLayout();
			this.tpRuntime.ResumeLayout(false);
			this.tpAbout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fswSettings)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.plContainerTabs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picHoverImage)).EndInit();
			this.tabLists.ResumeLayout(false);
			this.tpLibrary.ResumeLayout(false);
			this.tpLibrary.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.plContainerLibraries.ResumeLayout(false);
			this.plContainerTags.ResumeLayout(false);
			this.plSearch.ResumeLayout(false);
			this.plSearch.PerformLayout();
			this.plSearchTags.ResumeLayout(false);
			this.plSearchTags.PerformLayout();
			this.plFilter.ResumeLayout(false);
			this.plFilter.PerformLayout();
			this.plFilterTags.ResumeLayout(false);
			this.plFilterTags.PerformLayout();
			this.tspLibraryBottom.ResumeLayout(false);
			this.tspLibraryBottom.PerformLayout();
			this.tpPython.ResumeLayout(false);
			this.tpExplorer.ResumeLayout(false);
			this.tpSettings.ResumeLayout(false);
			this.tpSettings.PerformLayout();
			this.msSettingsMenu.ResumeLayout(false);
			this.msSettingsMenu.PerformLayout();
			this.tspContentTop.ResumeLayout(false);
			this.tspContentTop.PerformLayout();
			this.tsAutoConform.ResumeLayout(false);
			this.tsAutoConform.PerformLayout();
			this.tspContentBottom.ResumeLayout(false);
			this.tspContentBottom.PerformLayout();
			this.tsStatus.ResumeLayout(false);
			this.tsStatus.PerformLayout();
			this.ResumeLayout(false);
		}
    #endregion InitializeComponent
  }
}
