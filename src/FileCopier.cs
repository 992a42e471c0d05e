/*
 * Copies a source folder tree to the same relative places under a target folder and lets the user
 * choose which existing target files to overwrite. CheckCopy walks the tree and puts free targets
 * in the copy set. It lists existing targets in the checklist. OK adds the checked targets to the
 * set, creates every target folder, then copies. Cancel copies nothing. CheckCopy must run before
 * the dialog is shown, because it fills the shared collections that OK reads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Advanced_Library.Utilities
{
    /// <summary>
    /// Copies a folder tree onto a target folder. CheckCopy selects every file whose target does
    /// not exist yet and lists the others; the dialog lets the user check the ones to overwrite,
    /// and OK copies the selection.
    /// </summary>
    public class FileCopier : Form
    {
        // source file -> target file
        private Dictionary<String, String> SelectedFiles = new Dictionary<String, String>();
        /// <summary>
        /// Source files whose target already exists. These are copied only if the user checks their
        /// target path.
        /// </summary>
        private Dictionary<String, String> ExistingFiles = new Dictionary<String, String>();
        /// <summary>
        /// Every target folder in the walk, parents before children, including folders with no
        /// files.
        /// </summary>
        private List<String> TargetFolders = new List<String>();

        public FileCopier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true if some items already exist at the target.
        /// </summary>
        public bool CheckCopy(String sourceDir, String targetDir)
        {
            // Clearing the collections first lets one instance be reused without carrying over
            // paths from an earlier check.
            SelectedFiles.Clear();
            ExistingFiles.Clear();
            TargetFolders.Clear();
            clbExisting.Items.Clear();

            CheckCopySub(new DirectoryInfo(sourceDir), targetDir);

            foreach (String target in ExistingFiles.Values)
            {
                clbExisting.Items.Add(target, false);
            }
            return ExistingFiles.Count > 0;
        }

        /// <summary>
        /// Walks the tree depth-first. A source file a\sub\x.txt with target b maps to b\sub\x.txt.
        /// </summary>
        private void CheckCopySub(DirectoryInfo source, String targetDir)
        {
            TargetFolders.Add(targetDir);
            foreach (FileInfo fi in source.GetFiles())
            {
                String target = Path.Combine(targetDir, fi.Name);
                if (File.Exists(target)) ExistingFiles.Add(fi.FullName, target);
                else SelectedFiles.Add(fi.FullName, target);
            }
            foreach (DirectoryInfo di in source.GetDirectories())
            {
                CheckCopySub(di, Path.Combine(targetDir, di.Name));
            }
        }

        public void CopySelectedFiles()
        {
            foreach (String folder in TargetFolders)
            {
                // Creates the folders before any copy, so File.Copy never meets a missing target
                // folder.
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            }
            foreach (KeyValuePair<String, String> kvp in SelectedFiles)
            {
                // Overwrite is allowed because only checked existing files, or files that were
                // free during the check, are in the set.
                File.Copy(kvp.Key, kvp.Value, true);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the existing files checked by the user are overwritten.
            foreach (KeyValuePair<String, String> kvp in ExistingFiles)
            {
                // Matching uses the target path string, because those strings were the checklist
                // items added in CheckCopy.
                if (clbExisting.CheckedItems.Contains(kvp.Value)) SelectedFiles[kvp.Key] = kvp.Value;
            }
            CopySelectedFiles();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblExisting = new System.Windows.Forms.Label();
            this.clbExisting = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExisting
            // 
            this.lblExisting.AutoSize = true;
            this.lblExisting.Location = new System.Drawing.Point(12, 9);
            this.lblExisting.Name = "lblExisting";
            this.lblExisting.Text = "These files already exist. Check the ones to overwrite, the others are not copied:";
            // 
            // clbExisting
            // 
            this.clbExisting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.clbExisting.CheckOnClick = true;
            this.clbExisting.HorizontalScrollbar = true;
            this.clbExisting.Location = new System.Drawing.Point(12, 30);
            this.clbExisting.Name = "clbExisting";
            this.clbExisting.Size = new System.Drawing.Size(560, 289);
            this.clbExisting.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(416, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Copy";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FileCopier
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.lblExisting);
            this.Controls.Add(this.clbExisting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FileCopier";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblExisting;
        private System.Windows.Forms.CheckedListBox clbExisting;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
