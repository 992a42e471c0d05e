/*
 * Scans the installation folders taken from the owning form for Poser content files, checks each
 * reference in them against a runtime file index and proposes corrections. StartCheck clears the
 * tree and starts bwCheck, whose DoWork loads or rebuilds the index in RF and adds the
 * installation folders to it. RunWorkerCompleted then calls BuildTree, which walks the folders
 * recursively and has AddReference search the index for candidates for every reference that does
 * not resolve. Saving writes the chosen corrections through MyReference and starts the check
 * again. InstallRoots and RebuildIndex are set on the UI thread before the worker starts and are
 * read by the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Advanced_Library.Properties;

namespace Advanced_Library.InstallHelper
{
	/// <summary>
	/// Checks the references inside the content files of the installation folders against the
	/// runtimes (runtime_fileindex.xml plus the installation folders themselves) and corrects them.
	/// </summary>
	public class References : Form
	{
		/// <summary>
		/// A place in the runtime file index, as a Poser reference (":runtime:textures:a.jpg") and
		/// the content folder it is relative to.
		/// </summary>
		public class RuntimeReference
		{
			/// <summary>
			/// Stays empty until GetReferencePath runs; it is used as the text of a candidate node.
			/// </summary>
			public string ReferencePath = string.Empty;
			/// <summary>
			/// Starts as the full path held by the top d element and gets longer when a nested
			/// runtime folder is moved out of the reference.
			/// </summary>
			public string RuntimePath = string.Empty;

			/// <summary>
			/// indexFileNode is an f element; the top d element below root holds the full path of the
			/// content folder, the d elements between them the folder names.
			/// </summary>
			public void GetReferencePath(XmlNode indexFileNode, bool bTreatRuntimeAsRuntime)
			{
				// Names are inserted at the front while climbing, so the list ends up in order
				// from the content folder down to the file's parent.
				List<string> folders = new List<string>();
				XmlNode xn = indexFileNode.ParentNode;
				// The loop stops on the top d element, the child of the document element. A file
				// directly in the content folder leaves the list empty.
				while (xn.ParentNode != xn.OwnerDocument.DocumentElement)
				{
					folders.Insert(0, Util.DecodeFromXpath(xn.Attributes["n"].Value));
					xn = xn.ParentNode;
				}
				RuntimePath = Util.DecodeFromXpath(xn.Attributes["n"].Value);
				// A runtime lying deeper in the folder (e.g. in a download) is taken as the runtime,
				// so the reference starts with ":runtime:".
				int index = folders.IndexOf("runtime");
				// With index 0 nothing moves. Example: folders [Downloads, Pack, runtime,
				// textures] under C:\Content give RuntimePath C:\Content\Downloads\Pack and
				// folders [runtime, textures]. IndexOf is case-sensitive and uses the first match.
				if (bTreatRuntimeAsRuntime && index > 0)
				{
					for (int i = 0; i < index; i++)
						RuntimePath = Path.Combine(RuntimePath, folders[i]);
					folders.RemoveRange(0, index);
				}
				string name = Util.DecodeFromXpath(indexFileNode.Attributes["n"].Value);
				string ext = Util.DecodeFromXpath(indexFileNode.Attributes["e"].Value);
				// An empty extension leaves the bare name, so n="a" and e="jpg" give
				// ":runtime:textures:a.jpg".
				folders.Add(ext.Length > 0 ? name + "." + ext : name);
				ReferencePath = ":" + string.Join(":", folders.ToArray());
			}
		}

		/// <summary>
		/// The index that is shared with the worker thread. Root stays null until the first tree is
		/// built.
		/// </summary>
		RuntimeFiles RF = new RuntimeFiles();
		ReferenceTreeNode Root = null;
		List<DirectoryInfo> InstallRoots = new List<DirectoryInfo>();
		List<RuntimeFiles.PathAndFilename> TooLongPaths = new List<RuntimeFiles.PathAndFilename>();
		/// <summary>
		/// Maps each candidate node to the content folder its reference is relative to; Correct
		/// reads it.
		/// </summary>
		Dictionary<ReferenceTreeNode, string> CandidateRuntimePaths = new Dictionary<ReferenceTreeNode, string>();
		ReferenceTreeNode.XPathClass XPC = new ReferenceTreeNode.XPathClass();
		bool RebuildIndex = false;

		public References()
		{
			InitializeComponent();
			// The saved index is loaded first so that DoWork can tell whether a full scan is
			// needed. Progress reported on bwCheck is shown as a string in lblStatus.
			RF.Load();
			RF.BW = bwCheck;

			// The image index is the ReferenceType value, so the images follow the enum order.
			ilReferences.Images.Add(Resources.transparent);
			ilReferences.Images.Add(Resources.folder);
			ilReferences.Images.Add(Resources.reference);
			ilReferences.Images.Add(Resources.unchecked_reference);
			ilReferences.Images.Add(Resources.checked_reference);
			ilReferences.Images.Add(Resources.ambiguous_reference);
			ilReferences.Images.Add(Resources.changed_reference);
			ilReferences.Images.Add(Resources.defect_reference);
			ilReferences.Images.Add(Resources.malformed_reference);

			// The flags are copied before the handlers are attached, so setting Checked here
			// neither saves the settings nor filters an empty tree.
			cbShowCorrect.Checked = ReferenceTreeNode.ShowCorrectReferences = Settings.Default.bReferenceTreeShowCorrectReferences;
			cbShowFiles.Checked = ReferenceTreeNode.ShowFilesWithoutQuestionableReferences = Settings.Default.bReferenceTreeShowFileWithoutReferences;
			cbShowAmbiguous.Checked = ReferenceTreeNode.ShowAmbiguousReferences = Settings.Default.bReferenceTreeShowAmbiguousReferences;
			ReferenceTreeNode.bAutoCorrectObjObz = Settings.Default.bAutoCorrectObjObz;
			ReferenceTreeNode.bTreatRuntimeAsRuntime = Settings.Default.bTreatRuntimeAsRuntime;
			cbShowCorrect.CheckedChanged += new EventHandler(cbShow_CheckedChanged);
			cbShowFiles.CheckedChanged += new EventHandler(cbShow_CheckedChanged);
			cbShowAmbiguous.CheckedChanged += new EventHandler(cbShow_CheckedChanged);
		}

		private void References_VisibleChanged(object sender, EventArgs e)
		{
			// The check runs each time the form is shown, without rebuilding the index.
			if (Visible)
				StartCheck(false);
		}

		private void btnUpdateIndex_Click(object sender, EventArgs e)
		{
			StartCheck(true);
		}

		private void StartCheck(bool rebuildIndex)
		{
			// A request made while the worker runs is dropped, not queued.
			if (bwCheck.IsBusy)
				return;
			InstallRoots.Clear();
			// When the owner is not a RuntimeInstallationHelper, InstallRoots stays empty and the
			// tree gets no folders.
			RuntimeInstallationHelper rih = Owner as RuntimeInstallationHelper;
			if (rih != null)
				foreach (DirectoryInfo di in rih.GetInstallRootFolders())
					if (di != null)
						InstallRoots.Add(di);
			RebuildIndex = rebuildIndex;
			tvReferences.Nodes.Clear();
			// RunWorkerCompleted enables the buttons again, so saving can't run against a tree
			// that is being rebuilt.
			btnSave.Enabled = btnUpdateIndex.Enabled = false;
			bwCheck.RunWorkerAsync();
		}

		/// <summary>
		/// Builds the runtime file index when asked or when none was saved yet, and adds the
		/// installation folders to it.
		/// </summary>
		private void bwCheck_DoWork(object sender, DoWorkEventArgs e)
		{
			TooLongPaths.Clear();
			// A d element without a temp attribute means a full index was already saved. The
			// installation folders are added again as temp entries on every run.
			if (RebuildIndex || RF.Doc.SelectSingleNode("/root/d[not(@temp)]") == null)
				RF.GetFiles(TooLongPaths);
			List<string> paths = new List<string>();
			foreach (DirectoryInfo di in InstallRoots)
				paths.Add(di.FullName);
			RF.GetTempFiles(paths, TooLongPaths);
			// Lets RunWorkerCompleted skip BuildTree after a cancel. The flag is only read once
			// the index work has finished.
			e.Cancel = bwCheck.CancellationPending;
		}

		private void bwCheck_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			lblStatus.Text = e.UserState as string;
		}

		private void bwCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			btnSave.Enabled = btnUpdateIndex.Enabled = true;
			// Set first and replaced by the error message if DoWork threw.
			lblStatus.Text = "Runtime index of " + RF.LastUpdated;
			if (e.Error != null)
				lblStatus.Text = e.Error.Message;
			else if (!e.Cancelled)
				BuildTree();
		}

		private void BuildTree()
		{
			tvReferences.BeginUpdate();
			tvReferences.Nodes.Clear();
			CandidateRuntimePaths.Clear();
			// ShowSubNodes at the end applies the three show filters to the finished tree.
			Root = new ReferenceTreeNode(tvReferences, RF);
			foreach (DirectoryInfo di in InstallRoots)
			{
				ReferenceTreeNode folder = Root.AddNode(di.Name, ReferenceTreeNode.ReferenceType.Folder);
				folder.Path = di.FullName;
				AddFolder(folder, di);
			}
			Root.ShowSubNodes();
			tvReferences.EndUpdate();
		}

		private void AddFolder(ReferenceTreeNode folder, DirectoryInfo di)
		{
			foreach (DirectoryInfo sub in di.GetDirectories())
				AddFolder(folder.AddNode(sub.Name, ReferenceTreeNode.ReferenceType.Folder), sub);
			foreach (FileInfo fi in di.GetFiles())
			{
				if (!Util.IsPoserFile(fi.FullName))
					continue;
				ReferenceTreeNode file = folder.AddNode(fi.Name, ReferenceTreeNode.ReferenceType.File);
				// A null list still leaves the file node, which then has no references.
				List<string> references = new MyReference(fi).GetReferences();
				if (references != null)
					foreach (string reference in references)
						AddReference(file, reference);
			}
		}

		/// <summary>
		/// A reference that is not found as written gets every place in the index with the same
		/// file name as a candidate; a single candidate is taken as the correction.
		/// </summary>
		private void AddReference(ReferenceTreeNode file, string reference)
		{
			// The first child of the name node is the reference as written; any further children
			// are candidates from the index.
			ReferenceTreeNode name = file.AddNode(reference, ReferenceTreeNode.ReferenceType.ReferenceName);
			ReferenceTreeNode rtn = name.AddNode(reference, ReferenceTreeNode.ReferenceType.UncheckedReference);
			rtn.CheckReference();
			if (!rtn.IsUnresolved)
				return;

			// XPC is reused and refilled with a query on the referenced file name alone.
			ReferenceTreeNode.GetXPath(ReferenceTreeNode.GetReferenceFileName(reference), true, XPC);
			foreach (XmlNode xn in RF.Doc.SelectNodes(XPC.XPath.ToString(), RF.DocCtx))
			{
				RuntimeReference rr = new RuntimeReference();
				rr.GetReferencePath(xn, ReferenceTreeNode.bTreatRuntimeAsRuntime);
				ReferenceTreeNode candidate = name.AddNode(rr.ReferencePath, ReferenceTreeNode.ReferenceType.UncheckedReference);
				// A node that is already mapped keeps its first runtime path, and the guard keeps
				// Add from throwing on a duplicate key.
				if (!CandidateRuntimePaths.ContainsKey(candidate))
					CandidateRuntimePaths.Add(candidate, rr.RuntimePath);
			}
			// Two children means the written reference plus exactly one candidate. With no
			// candidates or several, the choice is left to a double-click.
			if (name.Nodes.Count == 2)
				Correct(name.Nodes[1]);
		}

		private void Correct(ReferenceTreeNode rtn)
		{
			string runtimePath;
			// For nodes that are not in the map, such as the written reference, the path is null
			// and is passed on as an empty string.
			CandidateRuntimePaths.TryGetValue(rtn, out runtimePath);
			rtn.CorrectReference(rtn.Reference, runtimePath ?? string.Empty);
		}

		private void tvReferences_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ReferenceTreeNode rtn = e.Node.Tag as ReferenceTreeNode;
			// Double-clicking any reference node, candidate or original, makes it the chosen
			// correction.
			if (rtn != null && rtn.IsReference)
				Correct(rtn);
		}

		private void cbShow_CheckedChanged(object sender, EventArgs e)
		{
			// All three flags are saved whichever box changed, and the existing tree is filtered
			// again without a new scan.
			Settings.Default.bReferenceTreeShowCorrectReferences = ReferenceTreeNode.ShowCorrectReferences = cbShowCorrect.Checked;
			Settings.Default.bReferenceTreeShowFileWithoutReferences = ReferenceTreeNode.ShowFilesWithoutQuestionableReferences = cbShowFiles.Checked;
			Settings.Default.bReferenceTreeShowAmbiguousReferences = ReferenceTreeNode.ShowAmbiguousReferences = cbShowAmbiguous.Checked;
			Settings.Default.Save();
			if (Root != null)
				Root.ShowSubNodes();
		}

		/// <summary>
		/// Writes the chosen corrections into the content files, then checks them again.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (Root == null)
				return;
			SaveFolder(Root);
			// Rescans so the tree shows what the rewritten files now contain. The worker is idle
			// here because Save is only enabled after it finishes.
			StartCheck(false);
		}

		private void SaveFolder(ReferenceTreeNode folder)
		{
			foreach (ReferenceTreeNode rtn in folder.Nodes)
			{
				// Any node that is not a folder is treated as a file whose children are name
				// nodes.
				if (rtn.Type == ReferenceTreeNode.ReferenceType.Folder)
				{
					SaveFolder(rtn);
					continue;
				}
				Dictionary<string, string> corrections = new Dictionary<string, string>();
				foreach (ReferenceTreeNode name in rtn.Nodes)
					if (name.HasReferencesToCorrect)
						corrections[name.Text.ToLower()] = name.CorrectedReference;
				if (corrections.Count > 0)
				{
					string path = rtn.GetPathToRoot();
					new MyReference(new FileInfo(path)).SaveReferences(path, corrections);
				}
			}
		}

		private void References_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The form can close while the scan is still running; the cancel only stops BuildTree
			// from running afterwards.
			if (bwCheck.IsBusy)
				bwCheck.CancelAsync();
		}

		/// <summary>
		/// ilReferences is created empty here; the constructor fills it in ReferenceType order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvReferences = new System.Windows.Forms.TreeView();
			this.ilReferences = new System.Windows.Forms.ImageList(this.components);
			this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
			this.cbShowCorrect = new System.Windows.Forms.CheckBox();
			this.cbShowAmbiguous = new System.Windows.Forms.CheckBox();
			this.cbShowFiles = new System.Windows.Forms.CheckBox();
			this.pnlBottom = new System.Windows.Forms.FlowLayoutPanel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnUpdateIndex = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.bwCheck = new System.ComponentModel.BackgroundWorker();
			this.pnlTop.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvReferences
			// 
			this.tvReferences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvReferences.ImageList = this.ilReferences;
			this.tvReferences.Name = "tvReferences";
			this.tvReferences.TabIndex = 1;
			this.tvReferences.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvReferences_NodeMouseDoubleClick);
			// 
			// ilReferences
			// 
			this.ilReferences.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilReferences.ImageSize = new System.Drawing.Size(16, 16);
			this.ilReferences.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlTop
			// 
			this.pnlTop.AutoSize = true;
			this.pnlTop.Controls.Add(this.cbShowCorrect);
			this.pnlTop.Controls.Add(this.cbShowAmbiguous);
			this.pnlTop.Controls.Add(this.cbShowFiles);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.TabIndex = 0;
			// 
			// cbShowCorrect
			// 
			this.cbShowCorrect.AutoSize = true;
			this.cbShowCorrect.Name = "cbShowCorrect";
			this.cbShowCorrect.Text = "Show correct references";
			// 
			// cbShowAmbiguous
			// 
			this.cbShowAmbiguous.AutoSize = true;
			this.cbShowAmbiguous.Name = "cbShowAmbiguous";
			this.cbShowAmbiguous.Text = "Show ambiguous references";
			// 
			// cbShowFiles
			// 
			this.cbShowFiles.AutoSize = true;
			this.cbShowFiles.Name = "cbShowFiles";
			this.cbShowFiles.Text = "Show files without questionable references";
			// 
			// pnlBottom
			// 
			this.pnlBottom.AutoSize = true;
			this.pnlBottom.Controls.Add(this.btnClose);
			this.pnlBottom.Controls.Add(this.btnSave);
			this.pnlBottom.Controls.Add(this.btnUpdateIndex);
			this.pnlBottom.Controls.Add(this.lblStatus);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.TabIndex = 2;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "Close";
			// 
			// btnSave
			// 
			this.btnSave.AutoSize = true;
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save corrections";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnUpdateIndex
			// 
			this.btnUpdateIndex.AutoSize = true;
			this.btnUpdateIndex.Name = "btnUpdateIndex";
			this.btnUpdateIndex.Text = "Update runtime index";
			this.btnUpdateIndex.Click += new System.EventHandler(this.btnUpdateIndex_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			// 
			// bwCheck
			// 
			this.bwCheck.WorkerReportsProgress = true;
			this.bwCheck.WorkerSupportsCancellation = true;
			this.bwCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheck_DoWork);
			this.bwCheck.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheck_ProgressChanged);
			this.bwCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheck_RunWorkerCompleted);
			// 
			// References
			// 
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.tvReferences);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.pnlBottom);
			this.Name = "References";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "References";
			this.VisibleChanged += new System.EventHandler(this.References_VisibleChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.References_FormClosing);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Owns ilReferences, so the image list is disposed together with this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView tvReferences;
		private System.Windows.Forms.ImageList ilReferences;
		private System.Windows.Forms.FlowLayoutPanel pnlTop;
		private System.Windows.Forms.CheckBox cbShowCorrect;
		private System.Windows.Forms.CheckBox cbShowAmbiguous;
		private System.Windows.Forms.CheckBox cbShowFiles;
		private System.Windows.Forms.FlowLayoutPanel pnlBottom;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnUpdateIndex;
		private System.Windows.Forms.Label lblStatus;
		private System.ComponentModel.BackgroundWorker bwCheck;
	}
}
