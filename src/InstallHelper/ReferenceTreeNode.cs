using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Advanced_Library.InstallHelper
{
	public class ReferenceTreeNode
	{
		/// <summary>
		/// A class containing an XPath being used
		/// </summary>
		public class XPathClass
		{
			public System.Text.StringBuilder XPath = new System.Text.StringBuilder(2000);
			public bool XPathIsPartial = false;
		};
		/// <summary>
		/// The numeric order matters: IsReference tests &gt;= UncheckedReference, IsUnresolved
		/// tests &gt;= DefectReference, and the value doubles as the tree image index. Reordering
		/// or inserting members changes all three.
		/// </summary>
		public enum ReferenceType
		{
			File = 0,
			Folder = 1,
			ReferenceName = 2,
			UncheckedReference = 3,
			CheckedReference = 4,
			AmbiguosReference = 5,
			ChangedReference = 6,
			DefectReference = 7,
			MalformedReference = 8,
		};
		public static bool ShowFilesWithoutQuestionableReferences = false;
		public static bool ShowCorrectReferences = false;
		public static bool ShowAmbiguousReferences = false;

		/// <summary>
		/// An old crutch that shouldn't be necessary anymore in POSER PRO, where
		/// it is actually possible that the same file (but with a different extension)
		/// can appear in both an .obj and an .obz archive, making both references correct,
		/// but ambiguous.
		/// </summary>
		public static bool bAutoCorrectObjObz = true;

		/// <summary>
		/// This defines the order in which references are sorted, if the references are sorted
		/// by the TreeView's sort function. Different splitting characters put files on top.
		/// </summary>
		static char[] SplitChars = new char[] { ':', '\\', '/' };
		static char[] MalformedSplitChars = new char[] { '\\', '/' };
		static List<char> SplitCharsList = new List<char>(SplitChars);
		static List<char> MalformedSplitCharsList = new List<char>(MalformedSplitChars);


		/// <summary>
		/// This object encapsulates the current XPath being used to find references
		/// </summary>
		static XPathClass XPC = new XPathClass();

		public TreeNode TreeNode
		{
			get
			{
				return _TreeNode;
			}
		}

		public TreeNodeCollection TreeNodes
		{
			get
			{
				// The root's children go straight into the TreeView's top-level nodes.
				if (_Parent == null)
					return _TreeView.Nodes;
				else
					return _TreeNode.Nodes;
			}
		}

		public bool IsReference
		{
			get
			{
				return Type >= ReferenceType.UncheckedReference;
			}
		}

		/// <summary>
		/// We don't always change references, but sometimes also verify that a reference
		/// was already correct.
		/// </summary>
		public bool WasCorrectReference
		{
			get
			{
				return OriginalReferenceType == ReferenceType.CheckedReference || OriginalReferenceType == ReferenceType.AmbiguosReference;
			}
		}

		/// <summary>
		/// Have a method to check if this reference is a questionable reference: 
		/// anything except correct references. Naturally, all children of a folder
		/// are not questionable references since they are files for now.
		/// </summary>
		public bool IsUnresolved
		{
			get
			{
				return Type >= ReferenceType.DefectReference;
			}
		}

		static RuntimeFiles RF = null;
		static ReferenceTreeNode Root = null;

		References.RuntimeReference RR = null;

		ReferenceType OriginalReferenceType = ReferenceType.UncheckedReference;
		ReferenceType _ReferenceType = ReferenceType.UncheckedReference;
		public ReferenceType Type
		{
			get
			{
				return _ReferenceType;
			}
			set
			{
				_ReferenceType = value;
				// The root has no TreeNode, so only its type is stored.
				if (_TreeNode != null)
					_TreeNode.SelectedImageIndex = _TreeNode.ImageIndex = (int)value;
			}
		}

		public string Path = null;

		string _CorrectedReference = string.Empty;
		string _CorrectedReferenceRuntimePath = string.Empty;

		public string CorrectedReference
		{
			get
			{
				// Reference nodes report the correction held by their ReferenceName parent.
				if (IsReference)
					return Parent.CorrectedReference;
				else
					return _CorrectedReference;
			}
		}

		public string CorrectedReferenceRuntimePath
		{
			get
			{
				if (IsReference)
					return Parent.CorrectedReferenceRuntimePath;
				else
					return _CorrectedReferenceRuntimePath;
			}
		}


		/// <summary>
		/// Tells if a node has references to correct, which is true in case this node is a reference
		/// to correct, or if this node's immediate children have changed references.
		/// </summary>
		public bool HasReferencesToCorrect
		{
			get
			{
				if (Type == ReferenceType.ChangedReference)
					return true;
				else
				{
					if (Type == ReferenceType.ReferenceName)
						foreach (ReferenceTreeNode rtn in Nodes)
							if (rtn.Type == ReferenceType.ChangedReference)
								return true;
					return false;
				}
			}
		}

		public string Reference
		{
			get
			{
				return Text;
			}
		}

		ReferenceTreeNode _Parent = null;

		public ReferenceTreeNode Parent
		{
			get
			{
				return _Parent;
			}
		}

		public string Text
		{
			get
			{
				if (_TreeNode == null)
					return "";
				return _TreeNode.Text;
			}
			set
			{
				_TreeNode.Text = value;
			}
		}

		int _Index = -1;
		bool _Visible = false;

		TreeView _TreeView;
		TreeNode _TreeNode;

		public List<ReferenceTreeNode> Nodes;

		public ReferenceTreeNode(TreeView View, RuntimeFiles RFs)
		{
			// RF and Root are static, so the most recently built root replaces them for every
			// node.
			_TreeView = View;
			RF = RFs;
			Root = this;
			Nodes = new List<ReferenceTreeNode>();
			Type = ReferenceType.Folder;
		}

		protected ReferenceTreeNode(string name,
			ReferenceType type)
		{
			_TreeNode = new TreeNode(name);
			_TreeNode.Tag = this;
			Type = type;
			Nodes = new List<ReferenceTreeNode>();
		}

		/// <summary>
		/// Unwind this node's parents to build a path from the nearest
		/// ancestor Folder node to this node's filename, and append
		/// this to the path of the folder itself.
		/// </summary>
		public string GetPathToRoot()
		{
			ReferenceTreeNode rtn = this;
			Stack<string> filenames = new Stack<string>();
			// Find the nearest common folder, stack the filenames
			while (rtn.Type != ReferenceType.Folder)
			{
				if (rtn.Type == ReferenceType.File)
					filenames.Push(rtn.Text);
				rtn = rtn.Parent;
			}
			while (rtn.Path == null)
			{   // Could end at root! (but shouldn't)
				filenames.Push(rtn.Text);
				rtn = rtn.Parent;
			}
			string combined = rtn.Path;
			// One by one, put togeter the path
			while (filenames.Count > 0)
				combined = System.IO.Path.Combine(combined, filenames.Pop());
			return combined;
		}

		public int Index
		{
			get
			{
				return _Index;
			}
		}

		public string GetIndex()
		{
			return _Index.ToString();
		}

		public ReferenceTreeNode AddNode(string name,
			ReferenceType type)
		{
			// Adding a node with the same text and type returns the existing node, so duplicates
			// collapse into one.
			foreach (ReferenceTreeNode refnode in Nodes)
			{
				if (refnode.Text.Equals(name) && refnode.Type == type)
					return refnode;
			}
			ReferenceTreeNode rtn = new ReferenceTreeNode(name, type);
			rtn._Parent = this;
			// Index is the position in the parent's Nodes, which PrevNode and NextNode depend on.
			rtn._Index = Nodes.Count;
			Nodes.Add(rtn);
			return rtn;
		}

		public void ShowSubNodes()
		{
			if (Nodes.Count == 0)
				return;
			// The root has no TreeNode of its own; its children are the top-level nodes.
			if (_TreeNode == null)
				foreach (ReferenceTreeNode rtn in Nodes)
					rtn.CheckVisibilityRecursive();
			else
				CheckVisibilityRecursive();
		}

		public bool Visible
		{
			get
			{
				return _Visible;
			}
		}

		/// <summary>
		/// Remove or add this node to the tree, according into its content
		/// If a node is a questionable reference, it will be shown.
		/// Correct references will be hidden, and folders only
		/// if they do contain a visible node.
		/// </summary>
		public bool CheckVisibilityRecursive()
		{
			if (Nodes.Count == 0)   // This is a file
			{
				// A leaf Folder is always hidden, since it holds no references.
				if ((Type == ReferenceType.File && !ShowFilesWithoutQuestionableReferences)
				|| (Type == ReferenceType.CheckedReference && !ShowCorrectReferences)
				|| (Type == ReferenceType.AmbiguosReference && !ShowAmbiguousReferences)
				|| (Type == ReferenceType.Folder))
					_Visible = false;
				else
					_Visible = true;
			}
			else
			{
				_Visible = false;
				// A file with children is shown if the flag says so, or if any child is shown.
				// Every child is still visited so its own TreeNode gets attached or removed.
				if (Type == ReferenceType.File && ShowFilesWithoutQuestionableReferences)
				{
					_Visible = true;
				}
				foreach (ReferenceTreeNode rtn in Nodes)
					_Visible |= rtn.CheckVisibilityRecursive();
			}
			// The TreeNode is detached or reattached to mirror _Visible, so hidden nodes keep
			// their state and can reappear when the Show flags change.
			if (!_Visible && _TreeNode.TreeView != null)
				_TreeNode.Remove();
			else if (_Visible && _TreeNode.Parent == null
			&& !_Parent.TreeNodes.Contains(_TreeNode))
				_Parent.TreeNodes.Add(_TreeNode);
			if (_Visible)
				_TreeNode.Expand();
			return _Visible;
		}

		public ReferenceTreeNode PrevNode
		{
			get
			{
				ReferenceTreeNode rtn = _Parent;
				if (rtn == null)
					return null;
				if (_Index == 0)
					return null;
				return rtn.Nodes[_Index - 1];
			}
		}

		public ReferenceTreeNode NextNode
		{
			get
			{
				ReferenceTreeNode rtn = _Parent;
				if (rtn == null)
					return null;
				if (_Index == rtn.Nodes.Count - 1)
					return null;
				return rtn.Nodes[_Index + 1];
			}
		}

		public void CheckReference()
		{
			if (this == Root)
				return;

			string reference = Text.ToLower();

			if (reference.Equals("no map"))
			{
				Type = ReferenceType.CheckedReference;
			}
			else
			{
				bool PoserStyleXpath = false;
				// A reference that does not start with a separator is looked up as if rooted with
				// ":", and it is marked Malformed even when that lookup finds it.
				if (SplitCharsList.Contains(reference[0]))
				{
					GetXPath(reference, XPC);
				}
				else
				{
					PoserStyleXpath = true;
					GetXPath(":" + reference, XPC);
				}


				XmlNodeList XNL = RF.Doc.SelectNodes(XPC.XPath.ToString(), RF.DocCtx);

				// Crutch for 2 kinds of errors in all poser file versions:
				//  files them differently in different cases.
				if (XNL.Count == 0 && bAutoCorrectObjObz && XPC.XPath.Length > 6)
				{
					// The XPath ends in the extension followed by "')]", so the three characters
					// six from the end are the extension. For example, "...a:equals(@e,'obz')]"
					// yields "obz", and the retry swaps in "obj" with the same closing.
					string ext = XPC.XPath.ToString(XPC.XPath.Length - 6, 3);
					if ("obz".Equals(ext))
						XNL = RF.Doc.SelectNodes(XPC.XPath.ToString(0, XPC.XPath.Length - 6) + "obj')]", RF.DocCtx);
					else if ("obj".Equals(ext))
						XNL = RF.Doc.SelectNodes(XPC.XPath.ToString(0, XPC.XPath.Length - 6) + "obz')]", RF.DocCtx);
				}

				if (XNL.Count == 0)     // This is where poser already things a file is missing
				{
					XNL = RF.Doc.SelectNodes(TryPoserAcceptableReferenceFromXPath(), RF.DocCtx);
					PoserStyleXpath = true;
				}
				if (XNL.Count == 0)
				{
					Type = ReferenceType.DefectReference;
				}
				else
				{
					// A reference found only by Poser-style lookup, or one written with slashes or
					// backslashes, counts as Malformed rather than Checked.
					if (PoserStyleXpath || reference.IndexOfAny(MalformedSplitChars) >= 0)
					{
						Type = ReferenceType.MalformedReference;
					}
					else
					{
						if (XNL.Count == 1)
							Type = ReferenceType.CheckedReference;
						else
							Type = ReferenceType.AmbiguosReference;

						RR = new References.RuntimeReference();
						RR.GetReferencePath(XNL.Item(0), bTreatRuntimeAsRuntime);
					}
				}
				// Kept so CorrectReference can restore a child's verdict when the chosen
				// correction equals its own text.
				OriginalReferenceType = Type;
			}
		}

		public void CorrectReference(string CorrectedReference, string CorrectedReferenceRuntimePath)
		{
			CorrectReference(CorrectedReference, CorrectedReferenceRuntimePath, null);
		}

		bool TreatAsCorrect = false;

		public void CorrectReference(string CorrectedReference, string CorrectedReferenceRuntimePath,
			ReferenceType? Type)
		{
			if (CorrectedReference.Contains("&amp;"))
				Console.WriteLine("");
			if (this.Type == ReferenceType.ReferenceName)
			{
				// A Checked correction is applied only once, until a different correction clears
				// TreatAsCorrect.
				if (Type == ReferenceType.CheckedReference)
				{
					if (TreatAsCorrect)
						return;
					TreatAsCorrect = true;
				}
				else
				{
					// Repeating the same correction does nothing. The reference is compared
					// case-insensitively and the runtime path exactly.
					if (CorrectedReference.Equals(_CorrectedReference, StringComparison.InvariantCultureIgnoreCase)
					&& CorrectedReferenceRuntimePath.Equals(_CorrectedReferenceRuntimePath))
						return;
					TreatAsCorrect = false;
				}
				_CorrectedReference = CorrectedReference;
				_CorrectedReferenceRuntimePath = CorrectedReferenceRuntimePath;
				foreach (ReferenceTreeNode rtn in Nodes)
				{
					if (Type != null)
					{
						rtn.Type = Type.Value;
					}
					else if (rtn.Reference.Equals(CorrectedReference, StringComparison.InvariantCultureIgnoreCase))
					{
						rtn.Type = rtn.OriginalReferenceType;
					}
					else
					{
						rtn.Type = ReferenceType.ChangedReference;
					}
				}
			}
			else if (IsReference)
			{
				// Corrections are stored on the ReferenceName parent, which the CorrectedReference
				// getters also read through.
				Parent.CorrectReference(CorrectedReference, CorrectedReferenceRuntimePath, Type);
			}
		}

		public void SetBestReference()
		{
			// Set this reference to its best variant
			if (Nodes.Count == 0
			|| Type != ReferenceType.ReferenceName)
				return;
			foreach (ReferenceTreeNode rtn in Nodes)
			{
				// Only the first child that was originally correct is considered. If it has no
				// runtime reference, nothing is set.
				if (rtn.WasCorrectReference)
				{
					if (rtn.RR != null)
					{
						CorrectReference(rtn.RR.ReferencePath, rtn.RR.RuntimePath);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Only works for "questionable references"
		/// </summary>
		/// <param name="rtn"></param>
		/// <returns></returns>
		private int FileReferencedBefore(ReferenceTreeNode rtn)
		{
			string cur_filename = GetReferenceFileName(rtn.Text);
			// Only earlier siblings are compared, case-insensitively by file name. The result is
			// the first match found walking backwards, or -1.
			while ((rtn = rtn.PrevNode) != null)
			{
				string pre = GetReferenceFileName(rtn.Text);
				if (pre.Equals(cur_filename, StringComparison.OrdinalIgnoreCase))
					return rtn.Index;
			}
			return -1;
		}

		void GetXPath(string text, XPathClass XPC)
		{
			GetXPath(text, false, XPC);
		}

		internal static void GetXPath(string text, bool partial, XPathClass XPC)
		{
			System.Text.StringBuilder sbXPath = XPC.XPath;
			sbXPath.Length = 0;
			// Splits on ':', '\\' and '/', so ":runtime:textures:a.jpg" gives
			// /root/d/d[a:equals(@n,'runtime')]/d[a:equals(@n,'textures')]/f[a:equals(@n,'a') and
			// a:equals(@e,'jpg')].
			string[] sp = Util.EncodeForXpath(text).Split(SplitChars);
			if (sp.Length < 1)
				return;
			if (partial)
				sbXPath.Append("/");
			else
				sbXPath.Append("/root/d");
			for (int i = 0; i < sp.Length - 1; i++)
			{
				// A leading separator produces an empty first segment, which adds no folder step.
				if (i == 0 && sp[i].Length == 0)
				{
					// Nothing
				}
				else
					sbXPath.Append("/d[a:equals(@n,'").Append(sp[i]).Append("')]");
			}
			string name = System.IO.Path.GetFileNameWithoutExtension(sp[sp.Length - 1]);
			string ext = System.IO.Path.GetExtension(sp[sp.Length - 1]);
			// A file name of "*" below a folder matches any file, filtered only by extension if
			// one is given.
			if (sp.Length > 1 && "*".Equals(name))
			{
				sbXPath.Append("/f");
				if (ext.Length > 0)
					sbXPath.Append("[a:equals(@e, '" + Util.EncodeForXpath(ext.Substring(1)) + "')]");
			}
			else
			{
				sbXPath.Append("/f[a:equals(@n,'").Append(name).Append("')");
				if (ext.Length > 0)
					sbXPath.Append(" and a:equals(@e,'" + Util.EncodeForXpath(ext.Substring(1)) + "')");
				sbXPath.Append("]");
			}
			XPC.XPathIsPartial = partial;
		}

		/// <summary>
		/// To get a path that poser accepts for a missing item,
		/// assume that the item is in the runtime\textures folder
		/// just under the main folder
		/// </summary>
		/// <returns></returns>
		string TryPoserAcceptableReferenceFromXPath()
		{
			string s = XPC.XPath.ToString();
			if (XPC.XPathIsPartial)
			{
				// A partial XPath starts with a single "/", so the root and runtime/textures steps
				// go in after it.
				return s.Insert(1, "root/d/d[a:equals(@n,'runtime')]/d[a:equals(@n,'textures')]");
			}
			else
			{
				// A full XPath always starts with "/root/d", which is 7 characters, so
				// runtime/textures is inserted just below that top folder.
				return s.Insert(7, "/d[a:equals(@n,'runtime')]/d[a:equals(@n,'textures')]");
			}
		}

		#region Static Operator Stuff

		public static bool bTreatRuntimeAsRuntime = false;

		public static string GetReferenceFileName(string s)
		{
			// Without any separator the whole string is returned. "runtime:textures:a.jpg" gives
			// "a.jpg".
			int i = s.LastIndexOfAny(SplitChars);
			if (i >= 0 && s.Length > i)
				s = s.Substring(i + 1);
			return s;
		}

		#endregion

	}

}
