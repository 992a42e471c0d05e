using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.DirectoryServices;
using System.Drawing;

namespace Advanced_Library
{
	public class MyTagAccessTree : UserControl
	{
		private System.Windows.Forms.TreeView tvTags;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTitle;
		private System.DirectoryServices.DirectoryEntry directoryEntry1;
		private System.Xml.XmlDocument xml;
		private System.Collections.Generic.List<string> existingTreeTags;
		private System.Collections.Generic.List<string> unexistingTreeTags;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvTags = new System.Windows.Forms.TreeView();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvTags
			// 
			this.tvTags.CheckBoxes = true;
			this.tvTags.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvTags.Location = new System.Drawing.Point( 0, 17 );
			this.tvTags.Name = "tvTags";
			this.tvTags.Size = new System.Drawing.Size( 150, 133 );
			this.tvTags.TabIndex = 0;
			this.tvTags.AfterCheck += new System.Windows.Forms.TreeViewEventHandler( this.tvTags_AfterCheck );
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 50;
			this.toolTip1.AutoPopDelay = 0;
			this.toolTip1.InitialDelay = 50;
			this.toolTip1.ReshowDelay = 10;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add( this.lblTitle );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point( 0, 0 );
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding( 2 );
			this.panel1.Size = new System.Drawing.Size( 150, 17 );
			this.panel1.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Location = new System.Drawing.Point( 2, 2 );
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size( 87, 13 );
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Nothing selected";
			// 
			// MyTagAccessTree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.tvTags );
			this.Controls.Add( this.panel1 );
			this.Name = "MyTagAccessTree";
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private FileInfo fiSettingsFile = null;
		/// <summary>
		/// Always starts and ends with '|', so each tag can be found as "|name|" and "|" alone
		/// means no tags. Tags A and B give "|A|B|".
		/// </summary>
		private string setTags = "|";
		private bool changed = false;
		private bool isUpdating = false;
		public MyTagAccessTree()
		{
			InitializeComponent();

			// init the tags
			this.setTags = "|";
		}

		public void Init(string XmlFilename)
		{
			if (XmlFilename == null)
				return;
			fiSettingsFile = new FileInfo(XmlFilename);
			setTags = "|";
			ReloadXml();
		}

		// set after the user changed the tags, so a reminder to save them can be shown
		public bool Changed
		{
			get
			{
				return changed;
			}
		}
		// user can set a set of tags delimited by pipe seperators
		// multiple Defines for tags are allowed in seperate Areas in Tree
		// like in Tags\Animation and in Tags\Non Animation
		public string Tags
		{
			get
			{
				return setTags;
			}
			set
			{
				if (value == null || value == "")
					Update("|");
				else
					Update(value);
			}
		}

		public bool hasTagsSet
		{
			get
			{
				// Longer than 1 because the empty set is the single "|".
				return setTags.Length > 1;
			}
		}

        public string Title
        {
            set
            {
                this.lblTitle.Text = value;
                toolTip1.SetToolTip(lblTitle, "Showing Tags from " + value);
            }
        }
		public void ReloadXml()
		{			
			if (fiSettingsFile == null)
				return;
			fiSettingsFile.Refresh();
			if (!fiSettingsFile.Exists)
				return;
			
			xml = new XmlDocument();
			try
			{
				// If loading fails, the current tree and tags stay as they are.
				xml.Load(fiSettingsFile.FullName);
			}
			catch
			{
				// if nothing to load, we keep the tags
				return;
			}
			// old tags can stay in case user is used to set some tags or is refreshing to just save always with correct save-tags.

			RebuildTree();
		}

		private void RebuildTree()
		{
			tvTags.Nodes.Clear();
			string treename = xml.DocumentElement.GetAttribute("name");
			if (string.IsNullOrEmpty(treename))
				treename = "Tags";
			TreeNode n = new TreeNode(treename);
			// A non-null Tag marks a group; only nodes with a null Tag can be checked.
			n.Tag = "Group";
			tvTags.Nodes.Add(n);
			RebuildTreeNodes(tvTags.Nodes[0], xml.DocumentElement);
			tvTags.Nodes[0].Expand();
		}

		private void RebuildTreeNodes(TreeNode tn, XmlElement xRoot)
		{
			TreeNode tn2;
			foreach (XmlElement xe in xRoot.SelectNodes("*"))
			{
				if (xe.Name.Equals("TagGroup"))
				{
					tn2 = new TreeNode(xe.GetAttribute("name"));
					tn2.Tag = "Group";
					tn.Nodes.Add(tn2);
					RebuildTreeNodes(tn2, xe);
				}
				else if (xe.Name.Equals("Tag"))
				{
					tn2 = new TreeNode(xe.GetAttribute("name"));
					tn2.ForeColor = Color.DarkBlue;
					tn.Nodes.Add(tn2);
				}
			}
		}

		private void Update(string tags)
		{
			// do the recursive update
			isUpdating = true;
			setTags = tags;
			if (setTags == "")
				setTags = "|";

			existingTreeTags = new List<string>();
			unexistingTreeTags = new List<string>();

			// remove "Others" entry if set, so its tags do not count as known
			if (tvTags.Nodes.Count == 2)
			{
				tvTags.Nodes[1].Remove();
			}
			UpdateRec(tags, tvTags.Nodes);

			// make others entry if needed
			string[] strarr = setTags.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in strarr)
			{
				// Tags that are in the string but not in the tree, each listed once.
				if (!existingTreeTags.Contains(s) && !unexistingTreeTags.Contains(s))
					unexistingTreeTags.Add(s);
			}

			// now plot unknown tags to others area			
			if (unexistingTreeTags.Count > 0)
			{
				TreeNode tn = new TreeNode("other");
				tn.Tag = "Group";
				tvTags.Nodes.Add(tn);

				unexistingTreeTags.Sort();
				foreach (string s in unexistingTreeTags)
				{
					tn.Nodes.Add(s).Checked = true;
				}
				tn.Expand();
			}
			// Setting the tags from code does not count as a user change.
			changed = false;
			isUpdating = false;
		}

		private void UpdateRec(string tags, TreeNodeCollection tnc)
		{
			foreach (TreeNode tn in tnc)
			{
				// A tag name that appears in several groups gets every one of its nodes checked.
				tn.Checked = tn.Tag == null && tags.Contains("|" + tn.Text + "|");
				if (tn.Checked && !existingTreeTags.Contains(tn.Text))
					existingTreeTags.Add(tn.Text);
				UpdateRec(tags, tn.Nodes);
			}
		}

		private void tvTags_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (isUpdating || e.Node == null)
				return;
			if (e.Node.Tag != null)
			{
				// Unchecking raises AfterCheck again, which then returns here because the node is
				// no longer checked.
				if (e.Node.Checked) e.Node.Checked = false; // groups ( == directories) cannot be checked
				return;
			}
			else
			{
				if (e.Node.Checked)
				{
					if (!setTags.Contains("|" + e.Node.Text + "|"))
						setTags = setTags + e.Node.Text + "|";
				}
				else
				{
					// Unchecking A in "|A|B|" leaves "|B|".
					setTags = setTags.Replace("|" + e.Node.Text + "|", "|");
				}
				// Update resets changed, so changed must be set after this call.
				Update(setTags); // recheck, checks of wrong values to write the app thinks everythings ok
				changed = true;
			}
		}
	}
}
