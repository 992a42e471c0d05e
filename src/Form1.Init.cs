/*
 * Builds the main form's startup state and drives its folder explorer. Init reads each persisted
 * setting with a fallback and builds the list of known file extensions, which it shares with the
 * image browser. It also seeds the drive tree, loads XML and index data only for a non-child form,
 * and wires the browser's callbacks into this form. It then starts the script and tag trees,
 * watches the settings folder and writes bundled scripts to disk. The explorer tree fills lazily:
 * every folder node carries an empty placeholder child until BeforeExpand replaces it with real
 * folders and folder shortcuts. Selecting a folder passes its matching files (shortcuts resolved)
 * to milBrowser, and LoadTreeImage keeps resized tree icons in a per-size subfolder.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Advanced_Library {
	public partial class Form1 : System.Windows.Forms.Form {
		
		/// <summary>
		/// bIsInitializing reads true for the entire body, so anything raised while settings are
		/// being assigned to fields and controls sees it set. Several steps depend on order: the
		/// extension lists are complete before milBrowser receives them, and the index is loaded
		/// only after every setting has been read.
		/// </summary>
		private void Init() {
			//
			//  Initialize
			//
			
			bIsInitializing = true;
			
			// Only the content menu gets an opening handler; the library menu below is given null.
			metContent.Init(ref cmBrowser, System.IO.Path.Combine(Util.SettingsPath, Util.CONTEXT_MENU_CONTENT_XML), "Content Context Menu", new EventHandler(ProgramsForFileType_OnOpening));
			metLibrary.Init(ref cmLibrary, System.IO.Path.Combine(Util.SettingsPath, Util.CONTEXT_MENU_LIBRARY_XML), "Library Context Menu", null);
			
			tssMore.Visible = false;
			tsmiInvisible.Visible = tsmiInvisibleLibrary.Visible = false;
			
			//
			//  main window
			//
			
			Size = Util.ImportSize("sizeAppFormSize", new Size(600, 400));
			// The second argument is the value used when nothing is stored, here 600x400 at the
			// screen origin; the copies below keep the restored bounds.
			Location = Util.ImportPoint("pointAppFormLocation", new Point(0, 0));
			sizeWindowsize = Size;
			pointWindowlocation = Location;
			
			bCategoriesSorted = Util.ImportBool("bSortCategories");
			cDisplayBackground = Util.ImportColor("cDisplayBackground", Color.White);
			cDisplayFont = Util.ImportColor("cDisplayFont", Color.Black);
			// Settings values are read inside try blocks throughout, and any exception puts in a
			// fixed default instead, here an 8.25 pt generic sans-serif font.
			try {
				fntDisplay = Advanced_Library.Properties.Settings.Default.fontDisplay;
			} catch {
				fntDisplay = new Font(FontFamily.GenericSansSerif, 8.25F);
			}
			iDisplayLines = Util.ImportInt("intDisplayLines", 1);

			try {
				fntTrees = Advanced_Library.Properties.Settings.Default.fontTrees;
			} catch {
				fntTrees = new Font(FontFamily.GenericSansSerif, 8.25F);
			}
			
			cTrees = Util.ImportColor("cTrees", Color.Black);
			cTreesBackground = Util.ImportColor("cTreesBackground", Color.White);
			// Zero means tree images are off: LoadTreeImages returns right after creating
			// ImageMap.
			iTreeImageSize = Util.ImportInt("iTreeImageSize", 0);

			cContentAreaBackground = Util.ImportColor("cContentAreaBackground", Color.Transparent);
			cReferenced = Util.ImportColor("cReferenced", Color.Transparent);
			cReferences = Util.ImportColor("cReferences", Color.Transparent);

			//
			//  Init file browser
			//
			
			alPoserFiles = new ArrayList();
			// alPoserFiles and alBorderColor are parallel lists, so entry i of one belongs to
			// entry i of the other. Every Add to one must be matched by an Add to the other or all
			// later indices shift; built-in types start with Color.Empty.
			alBorderColor = new ArrayList();
			
			alPoserFiles.Add(".cm2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".cmz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".cr2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".crz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".fc2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".fcz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".hr2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".hrz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".hd2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".hdz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".lt2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".ltz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".mt5");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".mz5");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".mc6");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".mcz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".pz2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".p2z");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".pp2");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".ppz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".pz3");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".pzz");
			alBorderColor.Add(Color.Empty);
			
			alPoserFiles.Add(".jpg");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".avi");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".daz");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".ds");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".dsb");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".dsa");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".dse");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".dae");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".dsf");
			alBorderColor.Add(Color.Empty);

			alPoserFiles.Add(".gfa");
			alBorderColor.Add(Color.Empty);

			// User extensions are stored as one string joined with Path.PathSeparator. Empty
			// pieces and any already in the list box are skipped, so "abc;;xyz;abc" adds abc and
			// xyz once each.
			string s = Util.ImportStringEmpty("sUserDefinedExtensions");
			string sAdd;
			foreach(string x in s.Split(System.IO.Path.PathSeparator)) {
				sAdd = x;
				if(!string.IsNullOrEmpty(sAdd) && !lbUserDefinedExtensions.Items.Contains(sAdd))
					lbUserDefinedExtensions.Items.Add(sAdd);
			}
			
			// Extensions are kept without a dot and get one here. Each is registered with true now
			// and, through alPoserFiles, again with false at the later loop.
			foreach(object o in lbUserDefinedExtensions.Items) {
				sAdd = (string)o;
				milBrowser.AddExtension("." + sAdd, true);
				alPoserFiles.Add("." + sAdd);
				alBorderColor.Add(Color.Empty);
			}
			
			cCamera = Util.ImportColor("cCamera", Color.LightGray);
			cCharacter = Util.ImportColor("cCharacter", Color.Black);
			cFace = Util.ImportColor("cFace", Color.Yellow);
			cHair = Util.ImportColor("cHair", Color.Chocolate);
			cHand = Util.ImportColor("cHand", Color.Blue);
			cLight = Util.ImportColor("cLight", Color.White);
			cMaterial = Util.ImportColor("cMaterial", Color.Pink);
			cPose = Util.ImportColor("cPose", Color.Red);
			cProp = Util.ImportColor("cProp", Color.Green);
			cScene = Util.ImportColor("cScene", Color.Olive);
			cImage = Util.ImportColor("cImage", Color.FloralWhite);
			cStudio = Util.ImportColor("cStudio", Color.Indigo);
			cUserDefined = Util.ImportColor("cUserDefined", Color.CornflowerBlue);
			
			// ArrayList is a reference type, so the browser holds the same two lists; anything
			// added to them later is seen by both.
			milBrowser.alPoserFiles = alPoserFiles;
			milBrowser.alBorderColor = alBorderColor;
			cSelectedImage = Advanced_Library.Properties.Settings.Default.cSelectedImage;
			milBrowser.colorSelectedImage = Advanced_Library.Properties.Settings.Default.cSelectedImage;
			
			try {
				// On any failure opacity becomes 1.0, fully opaque.
				dOpacity = Advanced_Library.Properties.Settings.Default.dOpacity;
			} catch {
				dOpacity = 1.0;
			}
			
			iItemBorderWidth = Util.ImportInt("intItemBorderWidth", 2);
			iItemSpacing = Util.ImportInt("intItemSpacing", 1);

			//
			//  Tree
			//
			
			iTreeIndent = Util.ImportInt("iTreeIndent", 16);
			iTreeItemHeight = Util.ImportInt("iTreeItemHeight", 16);
		
			//
			//  Image
			//
			
			iImageDimension = Util.ImportInt("iImageDimension", 91);
			bShowHoverImage = Util.ImportBool("bShowHoverImage");
			MaxHoverImageSize = Util.ImportSize("sizeMaxHoverImageSize", new Size(0,0));

			bSort = Util.ImportBool("bSort");

			iHistoryEntries = Util.ImportInt("iHistoryEntries", 25);
			
			// Both ports are read as unsigned 16-bit values and share the same default.
			iPrpcPort = Util.ImportUShort("iPrpcPort", 49160);
			iDrpcPort = Util.ImportUShort("iDrpcPort", 49160);
			
			//
			//  explorer - drive letters
			//
			string[] sDirs = Directory.GetLogicalDrives();
			MyTreeNode nodeAdd;
			foreach (string dir in sDirs) {
				nodeAdd = new MyTreeNode(dir);
				// The empty child makes the drive show an expand glyph; tvExplorer_BeforeExpand
				// recognises it by its empty Name and replaces it with real folders.
				nodeAdd.Nodes.Add("");
				tvExplorer.Nodes.Add(nodeAdd);
			}
			
			//
			//  Load settings from XML
			//
			
			if(!IsChildForm)
				LoadXml();
			
			//
			//  Tell objects what to do
			//
			
			tvSettings.AfterLabelEdit += new NodeLabelEditEventHandler(this.tvSettings_AfterLabelEdit);

			// Every known extension, built-in or user-defined, is registered with false; user
			// extensions were already registered with true above.
			foreach(string s1 in alPoserFiles) {
				milBrowser.AddExtension(s1, false);
			}
			lTsmiFiletypes.AddRange(new ToolStripMenuItem[] { tsmiCamera, tsmiCharacter, tsmiFace, tsmiHair, tsmiHand, tsmiLight, tsmiMaterial, tsmiPose, tsmiProp, tsmiImage, tsmiScene, tsmiStudio, tsmiUserDefined });

			bAutoSubdir = Util.ImportBool("bAutoSubdir");
			bAutoClear = Util.ImportBool("bAutoClear");
			bShowFilenames = Util.ImportBool("bShowFilenames");
			bAlwaysontop = Util.ImportBool("bAlwaysontop");
			
			try {
				// One read fills both the form's and the browser's path, and both fall back to an
				// empty string.
				sPoserPath = milBrowser.sPoserPath = Advanced_Library.Properties.Settings.Default.sPoserPath;
			} catch {
				sPoserPath = milBrowser.sPoserPath = "";
			}
			
			bPRPCdScriptExecution = Util.ImportBool("bPRPCdScriptExecution");
			bPRPCdAutorun = Util.ImportBool("bPRPCdAutorun");
			bPRPCdScriptByShortcut = Util.ImportBool("bPRPCdScriptByShortcut");
			try {
				sPRPCdScriptPath = Advanced_Library.Properties.Settings.Default.sPRPCdScriptPath;
			} catch {
				sPRPCdScriptPath = "";
			}
			try {
				sRuntimeFolder1 = Advanced_Library.Properties.Settings.Default.sRuntimeFolder1;
			} catch {
				sRuntimeFolder1 = "";
			}
			try {
				sRuntimeFolder2 = Advanced_Library.Properties.Settings.Default.sRuntimeFolder2;
			} catch {
				sRuntimeFolder2 = "";
			}
			try {
				sRuntimeFolder3 = Advanced_Library.Properties.Settings.Default.sRuntimeFolder3;
			} catch {
				sRuntimeFolder3 = "";
			}
			try {
				sRuntimeFolder4 = Advanced_Library.Properties.Settings.Default.sRuntimeFolder4;
			} catch {
				sRuntimeFolder4 = "";
			}
			bRuntimeFolder1ShortCut = Util.ImportBool("bRuntimeFolder1ShortCut");
			bRuntimeFolder2ShortCut = Util.ImportBool("bRuntimeFolder2ShortCut");
			bRuntimeFolder3ShortCut = Util.ImportBool("bRuntimeFolder3ShortCut");
			bRuntimeFolder4ShortCut = Util.ImportBool("bRuntimeFolder4ShortCut");

			bEnableFolder = Util.ImportBool("bEnableFolder");
			
			// 
			//  More options
			//
			
			bShowStatusBar = Util.ImportBool("bShowStatusBar");
			bShowToolStripAutoConform = Util.ImportBool("bShowToolStripAutoConform");
			bShowToolStripItemInfo = Util.ImportBool("bShowToolStripItemInfo");
			bShowToolStripSave = Util.ImportBool("bShowToolStripSave");
		
			// Four display-layout buttons and five taglist-layout buttons; each stored integer is
			// read right after its array is built, with 0 when nothing is stored.
			arbLibraryDisplayLayout = new RadioButton[]{rbLLDR, rbLRDL, rbLADB, rbLBDA};
			iLibraryDisplayLayout = Util.ImportInt("iLibraryDisplayLayout", 0);

			arbLibraryTaglistLayout = new RadioButton[]{rbLOnly, rbLLTR, rbLRTL, rbLATB, rbLBTA};
			iLibraryTaglistLayout = Util.ImportInt("iLibraryTaglistLayout", 0);
			
			bShowInTrayOnly = Util.ImportBool("bShowInTrayOnly");
			bCollapseOnLostFocus = Util.ImportBool("bCollapseOnLostFocus");
			bEnableClipboard = Util.ImportBool("bEnableClipboard");
			
			//
			//  open - poser
			//
			
			bUseP7ContentCollectionTools = Util.ImportBool("bUseP7ContentCollectionTools");
			bLoadViaContentCollection = Util.ImportBool("bLoadViaContentCollection");
			sPoserContentCollectionVersion = Util.ImportStringEmpty("sPoserContentCollectionVersion");
			bUsePythonTab = Util.ImportBool("bUsePythonTab");
			
			bRunPythonViaPRPC = Util.ImportBool("bRunPythonViaPRPC");
						
			//
			//  Carrara
			//

			bCarraraFileImport = Util.ImportBool("bCarraraFileImport");
			bCarraraImportPose = Util.ImportBool("bCarraraImportPose");
			bCarraraImportCloth = Util.ImportBool("bCarraraImportCloth");
			
			try {
				// The stored integer is cast straight to Keys, and if the read fails the key
				// becomes L.
				kCarraraSCImportChar = (Keys)Advanced_Library.Properties.Settings.Default.iCarraraSCImportChar;
			} catch {
				kCarraraSCImportChar = Keys.L;
			}
			
			bCarraraSCImportAlt = Util.ImportBool("bCarraraSCImportAlt");
			bCarraraSCImportCtrl = Util.ImportBool("bCarraraSCImportCtrl");
			bCarraraSCImportShift = Util.ImportBool("bCarraraSCImportShift");

			pCarraraPoseButton = Util.ImportPoint("pCarraraPoseButton");

			//
			//  DAZ Studio
			//
			
			bShowHiddenFolders = Util.ImportBool("bShowHiddenFolders");
			
			bEnableDAZStudio = Util.ImportBool("bEnableDAZStudio");
			try {
				// Of the DAZ fallbacks only Ctrl defaults to true, so if all four reads fail the
				// shortcut is Ctrl+I.
				kDAZSCImportChar = (Keys)Advanced_Library.Properties.Settings.Default.iDAZSCImportChar;
			} catch {
				kDAZSCImportChar = Keys.I;
			}
			
			try {
				bDAZSCImportAlt = Advanced_Library.Properties.Settings.Default.bDAZSCImportAlt;
			} catch {
				bDAZSCImportAlt = false;
			}
			
			try {
				bDAZSCImportCtrl = Advanced_Library.Properties.Settings.Default.bDAZSCImportCtrl;
			} catch {
				bDAZSCImportCtrl = true;
			}
			
			try {
				bDAZSCImportShift = Advanced_Library.Properties.Settings.Default.bDAZSCImportShift;
			} catch {
				bDAZSCImportShift = false;
			}
			
			bEnableDRPC = Util.ImportBool("bEnableDRPC");

			//
			//  More applications
			//
			
			kCarrara6ImportFileType1 = Util.ImportKeys("kCarrara6ImportFileType1");
			kCarrara6ImportFileType2 = Util.ImportKeys("kCarrara6ImportFileType2");
			kCarrara6ImportButtonRegular = Util.ImportKeys("kCarrara6ImportButtonRegular");
			kCarrara6ImportFileType3 = Util.ImportKeys("kCarrara6ImportFileType3");
			kCarrara6ImportButtonClip = Util.ImportKeys("kCarrara6ImportButtonClip");
			kCarrara6ImportShortcut = Util.ImportKeys("kCarrara6ImportShortcut");
			
			bCarrara6ImportFileType1 = Util.ImportBool("bCarrara6ImportFileType1");
			bCarrara6ImportFileType2 = Util.ImportBool("bCarrara6ImportFileType2");
			bCarrara6ImportButtonRegular = Util.ImportBool("bCarrara6ImportButtonRegular");
			bCarrara6ImportFileType3 = Util.ImportBool("bCarrara6ImportFileType3");
			bCarrara6ImportButtonClip = Util.ImportBool("bCarrara6ImportButtonClip");
			pCarrara6ButtonLocation = Util.ImportPoint("pCarrara6ButtonLocation");
			
			//  Indexer

			bAutostartBackgroundIndexer = Util.ImportBool("bAutostartBackgroundIndexer");
			bFolderEntryForBackgroundIndexer = Util.ImportBool("bFolderEntryForBackgroundIndexer");
			
			//
			//  Poser
			//
			
			bEnablePoser8 = Util.ImportBool("bEnablePoser8");
			// Only bUseQueue and bMorphScale pass true as their default; the other flags use the
			// one-argument overload.
			bUseQueue = Util.ImportBool("bUseQueue", true);
			bAutoMagnetize = Util.ImportBool("bAutoMagnetize");
			bMorphScale = Util.ImportBool("bMorphScale", true);
			
			bEnablePRPC = Util.ImportBool("bEnablePRPC");

			//
			//  Default Actions
			//
			
			try {
				iDefaultActionLoad = Advanced_Library.Properties.Settings.Default.iDefaultActionLoad;
			} catch {
				iDefaultActionLoad = 0;
			}
			
			try {
				iDefaultActionCarrara = Advanced_Library.Properties.Settings.Default.iDefaultActionCarrara;
			} catch {
				iDefaultActionCarrara = 0;
			}

			//
			//  Index - has to be at the end
			//
			
			if (!IsChildForm) {
				// This flag is read only inside this branch, so a child form never loads it, nor
				// the index or the synced library.
				bSyncedLibrary = Util.ImportBool("bSyncedLibrary");

				// load already indexed data and synchronized libraries
				LoadIndex();
				BuildSyncedLibrary();
			}

			//
			//  Build Image Browser and related settings
			//

			milBrowser.SetTreeNodeByPath(new MyImageList.SelectTreeNodeByPath(SelectTreeNodeByPath));
			// The browser reaches back into this form only through these delegates: tree selection
			// by path, loading with an application, PRPC scripts, tag updates on mouse entry and
			// status text.
			milBrowser.SetLoadWithApplication(new MyImageList.LoadWithApp(LoadWithApp));
			milBrowser.SetRunPRPCdScript(new MyImageList.RunPRPCdScript(RunPRPCdScript));
			milBrowser.SetMouseEntered(new MyImageList.MouseEntered(TagsUpdate));
			milBrowser.SetStatusStrip(new MyImageList.SetStatusText(SetStatusText));

			milBrowser.ItemHover += new EventHandler(ShowPreviewImage);

			//
			//  Arrange forms
			//
			
			SetSplitterDistance();
			// The context-menu splitter is placed at half the page width, for example 250 on a
			// 500-pixel page.
			scContextMenus.SplitterDistance = tpContextMenus.Width / 2;
			
			tbConfigurationFiles.Text = Util.SettingsPath;
			
			//
			//  set up keyboard shortcuts after keyboard shortcut dictionary imported
			//
			
			SetupKeyboardShortcuts();
			
			//
			//  set up python tree
			//
			
			tvSettings.Nodes[0].Expand();
			
			// The file path is joined by plain concatenation, not Path.Combine, so it relies on
			// SettingsPath ending in a directory separator; the shortcut table is passed by ref.
			myPythonTree.Init(
				ref htPythonShortcuts,
				new MyPythonTree.RunPythonScript(RunPythonScript),
				Util.SettingsPath + "python_scripts.xml",
				new MyPythonTree.SaveKeyboardShortcuts(SaveKeyboardShortcuts)
			);
			
			// Both tag trees read the same tags.xml, but only this one receives the tag shortcut
			// table and the save callback.
			myTagTree.Init(
				ref htTagShortcuts,
				Util.SettingsPath + "tags.xml",
				new MyTagTree.SaveKeyboardShortcuts(SaveKeyboardShortcuts)
			);
			
			myTagAccessTree.Init(
				Util.SettingsPath + "tags.xml"
			);
			
			//
			//  watch settings folder
			//
			
			fswSettings.IncludeSubdirectories = false;
			// The path and filter are set before EnableRaisingEvents, so events start only once
			// the watcher is configured; only last-write changes in the top folder are reported.
			fswSettings.Path = Util.SettingsPath;
			fswSettings.NotifyFilter = System.IO.NotifyFilters.LastWrite;
			fswSettings.EnableRaisingEvents = true;
			
			//
			//  unpack basic posable meshes from conformers
			//
			
			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_conform.cm2"), Advanced_Library.Properties.Resources.al_conform);
			// Unpack runs on every start and File.WriteAllText overwrites, so changes made to
			// these files in ResourcePath are replaced at the next launch.
			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_conform.py"), Advanced_Library.Properties.Resources.al_conform_py);

			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_prepare_conformer.cm2"), Advanced_Library.Properties.Resources.al_prepare_conformer);

			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_magnetize.cm2"), Advanced_Library.Properties.Resources.al_magnetize);
			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_magnetize.py"), Advanced_Library.Properties.Resources.al_magnetize_py);

			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_set_conform.cm2"), Advanced_Library.Properties.Resources.al_set_conform);
			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_set_conform.py"), Advanced_Library.Properties.Resources.al_set_conform_py);

			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_reset_conform.cm2"), Advanced_Library.Properties.Resources.al_reset_conform);
			Unpack(System.IO.Path.Combine(Util.ResourcePath, "al_reset_conform.py"), Advanced_Library.Properties.Resources.al_reset_conform_py);

			//
			//  path processing
			//
			
			CheckLoadApplication();
			
			// Cleared only after CheckLoadApplication, so that step also runs while initialising
			// is flagged.
			bIsInitializing = false;
		}
		
		/// <summary>
		/// Writes one bundled text resource to a file under ResourcePath. Every exception is
		/// swallowed, so a failure leaves the file missing or out of date without any message.
		/// </summary>
		private void Unpack(string filename, string Resource) {
			//
			//  write files from resources
			//
			
			try {
				// CreateDirectory does nothing when the folder exists. The replacement below turns
				// runPythonScript "x.py" into runPythonScript "{ResourcePath}x.py" by plain
				// concatenation, so ResourcePath's trailing separator decides whether the path is
				// valid.
				Directory.CreateDirectory(Util.ResourcePath);
				// the library files name their script without folder: Poser needs the full path
				File.WriteAllText(filename, Resource.Replace("runPythonScript \"", "runPythonScript \"" + Util.ResourcePath));
			} catch {}
		}
		
		//
		//  Image Browser functions
		//

		private void LoadTreeImages() {
			// ImageMap is recreated on every call, even when tree images are off.
			ImageMap = new ImageMapper();
			if (iTreeImageSize == 0) {
				return;
			}

			string AppPath = Util.ImagesPath;
			// Resized copies go into a subfolder named after the size, for example Images\24 when
			// iTreeImageSize is 24.
			string TargetPath = Path.Combine(Util.ImagesPath, iTreeImageSize.ToString());

			if (!Directory.Exists(TargetPath)) {
				try {
					// If the size folder cannot be created, tree images are switched off for the
					// session by setting the size to 0.
					Directory.CreateDirectory(TargetPath);
				} catch {
					iTreeImageSize = 0;
					return;
				}
			}

			// These four have built-in bitmaps to fall back on; the scan below adds every other
			// PNG without one.
			LoadTreeImage("transparent.png", AppPath, TargetPath, Advanced_Library.Properties.Resources.transparent);
			LoadTreeImage("folder.png", AppPath, TargetPath, Advanced_Library.Properties.Resources.folder);
			LoadTreeImage("folder_reference.png", AppPath, TargetPath, Advanced_Library.Properties.Resources.folder_reference);
			LoadTreeImage("reference.png", AppPath, TargetPath, Advanced_Library.Properties.Resources.reference);

			//  automatically load other images
			
			foreach(FileInfo info in new DirectoryInfo(Util.ImagesPath).GetFiles()) {
				// The extension is lower-cased before comparing, so .PNG matches too, and the
				// image is added under its lower-cased file name.
				if(".png".Equals(info.Extension.ToLower())) {
					LoadTreeImage(info.Name.ToLower(), AppPath, TargetPath, null);
				}
			}
		}

		/// <summary>
		/// Tries three sources in order: the resized copy in TargetPath, the original in
		/// SourcePath, and DefaultBitmap written to SourcePath as PNG and reloaded. With no default
		/// the image is simply left out. A copy found in TargetPath is added as it is, without any
		/// size check.
		/// </summary>
		private void LoadTreeImage(string Name, string SourcePath, string TargetPath, Bitmap DefaultBitmap) {
			try {
				ilTrees.Images.Add(Name, Image.FromFile(System.IO.Path.Combine(TargetPath, Name)));
			} catch {
				Image image;
				try {
					image = Image.FromFile(System.IO.Path.Combine(SourcePath, Name));
				} catch {
					if(DefaultBitmap == null) return;
					try {
						DefaultBitmap.Save(System.IO.Path.Combine(SourcePath, Name), System.Drawing.Imaging.ImageFormat.Png);
						image = Image.FromFile(System.IO.Path.Combine(SourcePath, Name));
					} catch {
						return;
					}
				}

				try {
					// Any side that differs from iTreeImageSize triggers a resize: a 32x32 source
					// with size 16 becomes a 16x16 thumbnail, and the original is disposed before
					// being replaced.
					if( image.Height != iTreeImageSize || image.Width != iTreeImageSize ) {
						Image thumbnail = image.GetThumbnailImage(iTreeImageSize, iTreeImageSize, null, new IntPtr(0));
						image.Dispose();
						image = thumbnail;
					}
					// The resized image is saved to TargetPath, so the next start loads it at the
					// first step.
					image.Save(System.IO.Path.Combine(TargetPath, Name));
					ilTrees.Images.Add(Name, image);
				} catch { }
			}
		}

		private void tvLibrariesExplorer_MouseEnter(object sender, System.EventArgs e)
		{
			// Focus moves to the tree only while the form is active and neither the search box nor
			// the filter box has it, so text entry is not interrupted. Nothing happens when no
			// node is selected.
			if(this.ContainsFocus && !tbSearch.ContainsFocus && !tbFilter.ContainsFocus) {
				if(((TreeView)sender).SelectedNode == null) return;
				((TreeView)sender).Focus();
				picHoverImage.Visible = false;
			}
		}
		#region Explorer load/display
		private void tvExplorer_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			
			MyTreeNode nodeLocal = (MyTreeNode)e.Node;
			
			// Children count as loaded only when the first one has a non-empty Name. The
			// placeholder added with Nodes.Add("") has an empty Name, so it is cleared and the
			// real folders are read.
			if (nodeLocal.Nodes.Count > 0 && nodeLocal.Nodes[0].Name.Length > 0) {
			} else {
				// add nodes
				nodeLocal.Nodes.Clear();
				GetDirectories(nodeLocal);
			}
			
			this.Cursor = Cursors.Default;
		}

		private System.Array GetPoserFiles(string filepath)
		{
			ArrayList localAl = new ArrayList();
			
			// Returns null for a null, empty or missing path, and an empty array when nothing
			// matches. An error while listing ends the loop and returns the files gathered so far.
			if (filepath == null || filepath.Length == 0) return null;

			DirectoryInfo localDi = new DirectoryInfo(filepath);
			FileInfo localFileInfo = null;
			if(!localDi.Exists) return null;

			try {
				foreach (FileInfo info in localDi.GetFiles()) {
					localFileInfo = GetPoserFile(info);
					if (localFileInfo != null) localAl.Add(localFileInfo);
				}
			} catch { }
			
			return localAl.ToArray();
		}

		/// <summary>
		/// A .lnk file is followed to its target, which is returned only if it exists and its
		/// lower-cased extension is known. Other files match on their lower-cased extension, so
		/// Figure.CR2 matches .cr2. The .lnk test itself is case-sensitive, so a .LNK file falls to
		/// the second branch.
		/// </summary>
		private FileInfo GetPoserFile(FileInfo fi)
		{
			String extension = fi.Extension;
			
			if(extension.Equals(".lnk")) {
				try {
					string strTarget = Util.GetShortcutTarget(shell, fi.DirectoryName, fi.Name);
					if(File.Exists(strTarget)) {
						FileInfo lFi = new FileInfo(strTarget);
						if (alPoserFiles.Contains(lFi.Extension.ToLower()))  {
							return lFi;
						}
					}
				} catch {}
			} else if (alPoserFiles.Contains(extension.ToLower())) {
				return fi;
			}
			return null;
		}

		private void GetDirectories(MyTreeNode nodeCurrent)
		{
			DirectoryInfo localDi;
			// Nodes made from shortcuts carry the target in Path, so expanding them lists the
			// target folder; other nodes use ExplorerPath.
			if(nodeCurrent.Path != null)
				localDi = new DirectoryInfo(nodeCurrent.Path);
			else
				localDi = new DirectoryInfo(ExplorerPath(nodeCurrent));
			
			if(!localDi.Exists) {
				return;
			}
			
			try {
				TreeNode nodeAdd;
				string path;
				DirectoryInfo dirInfo;
				
				foreach (FileSystemInfo info in localDi.GetFileSystemInfos()) {
					nodeAdd = null;
					// Only folders that pass IsNotHidden, and .lnk files whose target is an
					// existing non-hidden folder, become children. Plain files are never added to
					// this tree.
					if (typeof(DirectoryInfo) == info.GetType()) {
						
						if (!Util.IsNotHidden(info)) {
							// do not add folders with attributes different to NORMAL (including HIDDEN)
						} else
							nodeAdd = new MyTreeNode(info.Name);
						
					} else if(typeof(FileInfo) == info.GetType()) {
						
						if(info.Extension.Equals(".lnk")) {
							try {
								path = Util.GetShortcutTarget(shell, ((FileInfo)info).DirectoryName, info.Name);
								dirInfo = new DirectoryInfo(path);
								if (dirInfo.Exists && Util.IsNotHidden(dirInfo)) {
									nodeAdd = new MyTreeNode(info.Name, path);
								} else {
								}
							} catch {
							}
						}
					}
					
					// Each new child gets its own empty placeholder so it can be expanded later.
					// An exception anywhere ends the loop, keeping the children already added.
					if(nodeAdd != null) {
						nodeAdd.Nodes.Add("");
						nodeCurrent.Nodes.Add(nodeAdd);
					}
				}
			} catch {}
		}

		private void tvExplorer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Selections made while the tree lacks focus load nothing, including the one made by
			// tvExplorer_MouseDown before the tree takes focus.
			if (!((TreeView)sender).Focused) return;
			
			this.Cursor = Cursors.WaitCursor;
			
			MyTreeNode localNode = (MyTreeNode)e.Node;
			Array files = GetPoserFiles(ExplorerPath(localNode));
			// Without auto-clear the new files are added to what the browser already shows.
			if (bAutoClear) milBrowser.ClearImages();
			if (files != null) {
				foreach (FileInfo fi in files) {
					milBrowser.AddImage(fi, localNode.FullPath, bPreload);
				}
			}

			this.Cursor = Cursors.Default;
		}
		#endregion

		private void milBrowser_Load(object sender, System.EventArgs e)
		{
		}
		
		private void tsmiAddToLibrary_Click(object sender, System.EventArgs e)
		{
			// The target must be a selected settings node below the root that is a category;
			// otherwise the click does nothing.
			if(tvSettings.SelectedNode == null || tvSettings.SelectedNode.Level == 0 || !((MyTreeNode)tvSettings.SelectedNode).isCategory) return;
			
			MyTreeNode New = new MyTreeNode(
				ExplorerPath((MyTreeNode)tvExplorer.SelectedNode),
				ExplorerPath((MyTreeNode)tvExplorer.SelectedNode)
			);
			
			tvSettings.SelectedNode.Nodes.Add(New);
			
			// The new reference is written out at once.
			SaveXml();
		}

		private void tvExplorer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The context menu is attached only when the click lands on a node, and that node is
			// selected first so the menu acts on it. A click on empty space detaches the menu.
			TreeNode node = tvExplorer.GetNodeAt(e.X, e.Y);
			if (node == null) {
				tvExplorer.ContextMenuStrip = null;
			} else {
				tvExplorer.ContextMenuStrip = cmExplorer;
				tvExplorer.SelectedNode = node;
			}
		}
	}
}
