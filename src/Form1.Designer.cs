namespace Advanced_Library
{
    using System;

    public partial class Form1 {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmLibrary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRefreshFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowSubfoldersLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy2ContentCollectionLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenInNewWindowLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClearDisplayLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAutoSubfolderLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoClearDisplayLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowFilenamesLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlwaysOnTopLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPythonScriptExecutionLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPRPCdScriptExecutionLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUseSyncedLibraryLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFocusSearchLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFocusFilterLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetFolderIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInvisibleLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.cmBrowser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadCarrara = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCarraraLoadImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCarraraLoadCloth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCararaSetPoseButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyToRuntimeFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadDAZ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadViaPRPC = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy2ContentCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadCarrara6 = new System.Windows.Forms.ToolStripMenuItem();
            this.setPresetPoseMaterialButtonLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadViaContentCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadPoser8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStartAutoConform = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStopAutoConform = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoMagnetize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMorphScale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUseQueue = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAllDisplayedItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFolder1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFolder2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFolder3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearFolder4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowReferences = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLoad = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClearDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCameraAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCameraOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCameraToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharacter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharacterAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharacterOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharacterToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFace = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFaceAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFaceOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFaceToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHair = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHairAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHairOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHairToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHandAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHandOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHandToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLightAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLightOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLightToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaterialAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaterialOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaterialToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPoseAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPoseOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPoseToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropsAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropsOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPropsToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImagesAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImagesOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImagesToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScene = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSceneAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSceneOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSceneToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStudio = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStudioAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStudioOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStudioToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUserDefinedAllBut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUserDefinedOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUserDefinedToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAutoSubfolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoClearDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowFilenames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowUntagged = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPythonScriptExecution = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPRPCdScriptExecution = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUseSyncedLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFocusSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFocusFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExploreFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSavetofolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowHoverImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tssMore = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInvisible = new System.Windows.Forms.ToolStripMenuItem();
            this.ilTrees = new System.Windows.Forms.ImageList(this.components);
            this.cmExplorer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddToLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRenameCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteReference = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSettings1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopyCategoryReference = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPasteCategoryReference = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCategoryReference = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowCategoryReference = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSettings2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCategoryMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCategoryMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.importPoserRuntimesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.cbSearchOnlyTags = new System.Windows.Forms.CheckBox();
            this.cbSearchByTags = new System.Windows.Forms.CheckBox();
            this.cbSearchInTags = new System.Windows.Forms.CheckBox();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.btFilter = new System.Windows.Forms.Button();
            this.btFilterClear = new System.Windows.Forms.Button();
            this.cbFilterOnlyTags = new System.Windows.Forms.CheckBox();
            this.cbFilterByTags = new System.Windows.Forms.CheckBox();
            this.cbFilterInTags = new System.Windows.Forms.CheckBox();
            this.tsSave = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripLabel();
            this.tsbSaveFigure = new System.Windows.Forms.ToolStripButton();
            this.tsbSavePose = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveFace = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveHair = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveHand = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveProp = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveLight = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveCamera = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveMaterial = new System.Windows.Forms.ToolStripButton();
            this.btnConfigPathChangeToDefault = new System.Windows.Forms.Button();
            this.btnConfigPathChange = new System.Windows.Forms.Button();
            this.btnConfigPathExplore = new System.Windows.Forms.Button();
            this.cbEnableDRPC = new System.Windows.Forms.CheckBox();
            this.cbRuntimeFolderShortcut4 = new System.Windows.Forms.CheckBox();
            this.cbRuntimeFolderShortcut3 = new System.Windows.Forms.CheckBox();
            this.cbRuntimeFolderShortcut2 = new System.Windows.Forms.CheckBox();
            this.cbRuntimeFolderShortcut1 = new System.Windows.Forms.CheckBox();
            this.cbEnablePoser8 = new System.Windows.Forms.CheckBox();
            this.cbLoadViaContentCollection = new System.Windows.Forms.CheckBox();
            this.tbPoserContentCollectionVersion = new System.Windows.Forms.TextBox();
            this.cbPRPCdScriptByShortcut = new System.Windows.Forms.CheckBox();
            this.cbPRPCdAutorun = new System.Windows.Forms.CheckBox();
            this.cbRunPythonViaPRPC = new System.Windows.Forms.CheckBox();
            this.cbUsePythonTab = new System.Windows.Forms.CheckBox();
            this.cbUseP7ContentCollectionTools = new System.Windows.Forms.CheckBox();
            this.cbPRPCdScriptExecution = new System.Windows.Forms.CheckBox();
            this.cbEnablePRPC = new System.Windows.Forms.CheckBox();
            this.plContainerDisplay = new System.Windows.Forms.Panel();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tbConfigurationFiles = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnStartInstallationHelper = new System.Windows.Forms.Button();
            this.gbIndexer = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cbFolderEntryForBackgroundIndexer = new System.Windows.Forms.CheckBox();
            this.btnStartBackgroundIndexer = new System.Windows.Forms.Button();
            this.cbAutostartBackgroundIndexer = new System.Windows.Forms.CheckBox();
            this.tpApplications = new System.Windows.Forms.TabPage();
            this.tcApplications = new System.Windows.Forms.TabControl();
            this.tpAppGeneral = new System.Windows.Forms.TabPage();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.tpCarrara = new System.Windows.Forms.TabPage();
            this.tcCarrara = new System.Windows.Forms.TabControl();
            this.tpCarrara6 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.sctbCarrara6ImportFileType1 = new Advanced_Library.ShortcutTextbox();
            this.cbCarrara6ImportButtonRegular = new System.Windows.Forms.CheckBox();
            this.cbCarrara6ImportFileType3 = new System.Windows.Forms.CheckBox();
            this.cbCarrara6ImportButtonClip = new System.Windows.Forms.CheckBox();
            this.cbCarrara6ImportFileType2 = new System.Windows.Forms.CheckBox();
            this.sctbCarrara6ImportButtonClip = new Advanced_Library.ShortcutTextbox();
            this.sctbCarrara6ImportFileType3 = new Advanced_Library.ShortcutTextbox();
            this.sctbCarrara6ImportButtonRegular = new Advanced_Library.ShortcutTextbox();
            this.cbCarrara6ImportFileType1 = new System.Windows.Forms.CheckBox();
            this.sctbCarrara6ImportFileType2 = new Advanced_Library.ShortcutTextbox();
            this.label21 = new System.Windows.Forms.Label();
            this.btCarrara6ImportButton = new System.Windows.Forms.Button();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.sctbCarrara6ImportShortcut = new Advanced_Library.ShortcutTextbox();
            this.tpCarrara5 = new System.Windows.Forms.TabPage();
            this.sctbCarraraSCImportChar = new Advanced_Library.ShortcutTextbox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbCarraraFileImport = new System.Windows.Forms.CheckBox();
            this.cbCarraraImportPose = new System.Windows.Forms.CheckBox();
            this.cbCarraraImportCloth = new System.Windows.Forms.CheckBox();
            this.btCarraraImportButton = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.tpClipboard = new System.Windows.Forms.TabPage();
            this.cbEnableClipboard = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tpDAZ = new System.Windows.Forms.TabPage();
            this.nudDrpcPort = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.cbEnableDAZStudio = new System.Windows.Forms.CheckBox();
            this.sctbDAZSCImportChar = new Advanced_Library.ShortcutTextbox();
            this.tpFolders = new System.Windows.Forms.TabPage();
            this.cbEnableFolders = new System.Windows.Forms.CheckBox();
            this.btnRuntimeFolder4 = new System.Windows.Forms.Button();
            this.btnRuntimeFolder3 = new System.Windows.Forms.Button();
            this.btnRuntimeFolder2 = new System.Windows.Forms.Button();
            this.btnRuntimeFolder1 = new System.Windows.Forms.Button();
            this.tbRuntimeFolder1 = new System.Windows.Forms.TextBox();
            this.tbRuntimeFolder4 = new System.Windows.Forms.TextBox();
            this.tbRuntimeFolder3 = new System.Windows.Forms.TextBox();
            this.tbRuntimeFolder2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tpPoser = new System.Windows.Forms.TabPage();
            this.nudPrpcPort = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.btnPRPCdScriptPath = new System.Windows.Forms.Button();
            this.tbPRPCdScriptPath = new System.Windows.Forms.TextBox();
            this.btnPoserLocation = new System.Windows.Forms.Button();
            this.tbPoserLocation = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.tpLayout = new System.Windows.Forms.TabPage();
            this.tcLayout = new System.Windows.Forms.TabControl();
            this.tpLayoutGeneral = new System.Windows.Forms.TabPage();
            this.gbHoverImage = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cbHoverImageEnabled = new System.Windows.Forms.CheckBox();
            this.nudHoverImageHeight = new System.Windows.Forms.NumericUpDown();
            this.nudHoverImageWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.cbShowToolStripSave = new System.Windows.Forms.CheckBox();
            this.cbShowStatusBar = new System.Windows.Forms.CheckBox();
            this.cbShowToolStripItemInfo = new System.Windows.Forms.CheckBox();
            this.cbShowToolStripAutoConform = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.cbCollapseWhenNotFocused = new System.Windows.Forms.CheckBox();
            this.cbUseTrayIcon = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbarOpacity = new System.Windows.Forms.TrackBar();
            this.gbLibraryDisplayLayout = new System.Windows.Forms.GroupBox();
            this.rbLBDA = new System.Windows.Forms.RadioButton();
            this.rbLADB = new System.Windows.Forms.RadioButton();
            this.rbLRDL = new System.Windows.Forms.RadioButton();
            this.rbLLDR = new System.Windows.Forms.RadioButton();
            this.gbLibraryTaglistLayout = new System.Windows.Forms.GroupBox();
            this.rbLOnly = new System.Windows.Forms.RadioButton();
            this.rbLBTA = new System.Windows.Forms.RadioButton();
            this.rbLATB = new System.Windows.Forms.RadioButton();
            this.rbLRTL = new System.Windows.Forms.RadioButton();
            this.rbLLTR = new System.Windows.Forms.RadioButton();
            this.tpContentArea = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btUserDefined = new System.Windows.Forms.Button();
            this.btStudio = new System.Windows.Forms.Button();
            this.btImage = new System.Windows.Forms.Button();
            this.btScene = new System.Windows.Forms.Button();
            this.btSelection = new System.Windows.Forms.Button();
            this.btProps = new System.Windows.Forms.Button();
            this.btPose = new System.Windows.Forms.Button();
            this.btLight = new System.Windows.Forms.Button();
            this.btMaterials = new System.Windows.Forms.Button();
            this.btFace = new System.Windows.Forms.Button();
            this.btHair = new System.Windows.Forms.Button();
            this.btCamera = new System.Windows.Forms.Button();
            this.btHand = new System.Windows.Forms.Button();
            this.btCharacter = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnColorDisplayBackground = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.nudDimension = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudSpacing = new System.Windows.Forms.NumericUpDown();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btColorContentAreaBackground = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnColorDisplayFont = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.nudDisplayLines = new System.Windows.Forms.NumericUpDown();
            this.btnFontDisplay = new System.Windows.Forms.Button();
            this.tpContextMenus = new System.Windows.Forms.TabPage();
            this.scContextMenus = new System.Windows.Forms.SplitContainer();
            this.metContent = new Advanced_Library.MenuEditTree();
            this.metLibrary = new Advanced_Library.MenuEditTree();
            this.tpTreeLayout = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.nudTreeItemHeight = new System.Windows.Forms.NumericUpDown();
            this.nudTreeIndent = new System.Windows.Forms.NumericUpDown();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.btnFontTrees = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btColorReferenced = new System.Windows.Forms.Button();
            this.btColorReferences = new System.Windows.Forms.Button();
            this.btnColorTreesBackground = new System.Windows.Forms.Button();
            this.btnColorTrees = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rbTreeIcons48 = new System.Windows.Forms.RadioButton();
            this.rbTreeIcons32 = new System.Windows.Forms.RadioButton();
            this.rbTreeIconsNone = new System.Windows.Forms.RadioButton();
            this.rbTreeIcons64 = new System.Windows.Forms.RadioButton();
            this.rbTreeIcons16 = new System.Windows.Forms.RadioButton();
            this.tpKeyboardShortcuts = new System.Windows.Forms.TabPage();
            this.sctbKeyboardShortcutNew = new Advanced_Library.ShortcutTextbox();
            this.sctbKeyboardShortcutCurrent = new Advanced_Library.ShortcutTextbox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.btnKeyboardShortcutApply = new System.Windows.Forms.Button();
            this.lblKeyboardShortcutAlreadyAssigned = new System.Windows.Forms.Label();
            this.tvKeyboardShortcuts = new System.Windows.Forms.TreeView();
            this.tpMisc = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btFileExtensionRemove = new System.Windows.Forms.Button();
            this.btFileExtensionAdd = new System.Windows.Forms.Button();
            this.tbUserDefinedExtensions = new System.Windows.Forms.TextBox();
            this.lbUserDefinedExtensions = new System.Windows.Forms.ListBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.nudHistoryEntries = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbIgnoreHiddenFolders = new System.Windows.Forms.CheckBox();
            this.cbCategoriesSorted = new System.Windows.Forms.CheckBox();
            this.tpTags = new System.Windows.Forms.TabPage();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.myTagTree = new Advanced_Library.MyTagTree();
            this.tpRuntime = new System.Windows.Forms.TabPage();
            this.myRuntimeSetup1 = new Advanced_Library.MyRuntimeSetup();
            this.tpAbout = new System.Windows.Forms.TabPage();
            this.about1 = new Advanced_Library.About();
            this.milBrowser = new Advanced_Library.MyImageList();
            this.fbdContentCollection = new System.Windows.Forms.FolderBrowserDialog();
            this.fswSettings = new System.IO.FileSystemWatcher();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.plContainerTabs = new System.Windows.Forms.Panel();
            this.picHoverImage = new System.Windows.Forms.PictureBox();
            this.tabLists = new System.Windows.Forms.TabControl();
            this.tpLibrary = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.plContainerLibraries = new System.Windows.Forms.Panel();
            this.tvLibrary = new System.Windows.Forms.TreeView();
            this.tvUSLibrary = new System.Windows.Forms.TreeView();
            this.plContainerTags = new System.Windows.Forms.Panel();
            this.myTagAccessTree = new Advanced_Library.MyTagAccessTree();
            this.plSearch = new System.Windows.Forms.Panel();
            this.btSearchClear = new System.Windows.Forms.Button();
            this.plSearchTags = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.plFilter = new System.Windows.Forms.Panel();
            this.plFilterTags = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.tspLibraryBottom = new System.Windows.Forms.ToolStripPanel();
            this.tsItemInfo = new System.Windows.Forms.ToolStrip();
            this.tpPython = new System.Windows.Forms.TabPage();
            this.myPythonTree = new Advanced_Library.MyPythonTree();
            this.tpExplorer = new System.Windows.Forms.TabPage();
            this.tvExplorer = new System.Windows.Forms.TreeView();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.tvSettings = new System.Windows.Forms.TreeView();
            this.msSettingsMenu = new System.Windows.Forms.MenuStrip();
            this.synchronizeLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExport2PoserContentCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.tspContentTop = new System.Windows.Forms.ToolStripPanel();
            this.tsAutoConform = new System.Windows.Forms.ToolStrip();
            this.tsbStartAutoConform = new System.Windows.Forms.ToolStripButton();
            this.tsbStopAutoConform = new System.Windows.Forms.ToolStripButton();
            this.tsbAutoMagnetize = new System.Windows.Forms.ToolStripButton();
            this.tsbMorphScale = new System.Windows.Forms.ToolStripButton();
            this.tspContentLeft = new System.Windows.Forms.ToolStripPanel();
            this.tspContentRight = new System.Windows.Forms.ToolStripPanel();
            this.tspContentBottom = new System.Windows.Forms.ToolStripPanel();
            this.tsStatus = new System.Windows.Forms.ToolStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripLabel();
            this.cmLibrary.SuspendLayout();
            this.cmBrowser.SuspendLayout();
            this.cmExplorer.SuspendLayout();
            this.cmSettings.SuspendLayout();
            this.tsSave.SuspendLayout();
            this.plContainerDisplay.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.gbIndexer.SuspendLayout();
            this.tpApplications.SuspendLayout();
            this.tcApplications.SuspendLayout();
            this.tpAppGeneral.SuspendLayout();
            this.tpCarrara.SuspendLayout();
            this.tcCarrara.SuspendLayout();
            this.tpCarrara6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tpCarrara5.SuspendLayout();
            this.tpClipboard.SuspendLayout();
            this.tpDAZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDrpcPort)).BeginInit();
            this.tpFolders.SuspendLayout();
            this.tpPoser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrpcPort)).BeginInit();
            this.tpLayout.SuspendLayout();
            this.tcLayout.SuspendLayout();
            this.tpLayoutGeneral.SuspendLayout();
            this.gbHoverImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoverImageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoverImageWidth)).BeginInit();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbarOpacity)).BeginInit();
            this.gbLibraryDisplayLayout.SuspendLayout();
            this.gbLibraryTaglistLayout.SuspendLayout();
            this.tpContentArea.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDisplayLines)).BeginInit();
            this.tpContextMenus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scContextMenus)).BeginInit();
            this.scContextMenus.Panel1.SuspendLayout();
            this.scContextMenus.Panel2.SuspendLayout();
            this.scContextMenus.SuspendLayout();
            this.tpTreeLayout.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTreeItemHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTreeIndent)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tpKeyboardShortcuts.SuspendLayout();
            this.tpMisc.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHistoryEntries)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tpTags.SuspendLayout();
            this.tpRuntime.SuspendLayout();
            this.tpAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fswSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.plContainerTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHoverImage)).BeginInit();
            this.tabLists.SuspendLayout();
            this.tpLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.plContainerLibraries.SuspendLayout();
            this.plContainerTags.SuspendLayout();
            this.plSearch.SuspendLayout();
            this.plSearchTags.SuspendLayout();
            this.plFilter.SuspendLayout();
            this.plFilterTags.SuspendLayout();
            this.tspLibraryBottom.SuspendLayout();
            this.tpPython.SuspendLayout();
            this.tpExplorer.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.msSettingsMenu.SuspendLayout();
            this.tspContentTop.SuspendLayout();
            this.tsAutoConform.SuspendLayout();
            this.tspContentBottom.SuspendLayout();
            this.tsStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmLibrary
            // 
            this.cmLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefreshFolder,
            this.tsmiShowSubfoldersLibrary,
            this.tsmiCopy2ContentCollectionLibrary,
            this.tsmiOpenInNewWindowLibrary,
            this.toolStripSeparator3,
            this.tsmiClearDisplayLibrary,
            this.toolStripSeparator4,
            this.tsmiAutoSubfolderLibrary,
            this.tsmiAutoClearDisplayLibrary,
            this.tsmiShowFilenamesLibrary,
            this.tsmiAlwaysOnTopLibrary,
            this.toolStripSeparator8,
            this.tsmiPythonScriptExecutionLibrary,
            this.tsmiPRPCdScriptExecutionLibrary,
            this.tsmiUseSyncedLibraryLibrary,
            this.toolStripSeparator9,
            this.tsmiFocusSearchLibrary,
            this.tsmiFocusFilterLibrary,
            this.tsmiSetFolderIcon,
            this.tsmiInvisibleLibrary});
            this.cmLibrary.Name = "cmLibrary";
            this.cmLibrary.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmLibrary.Size = new System.Drawing.Size(220, 380);
            this.cmLibrary.Tag = "invisible";
            this.cmLibrary.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmBrowserLibrary_Closed);
            this.cmLibrary.Opening += new System.ComponentModel.CancelEventHandler(this.cmLibrary_Opening);
            // 
            // tsmiRefreshFolder
            // 
            this.tsmiRefreshFolder.Name = "tsmiRefreshFolder";
            this.tsmiRefreshFolder.Size = new System.Drawing.Size(219, 22);
            this.tsmiRefreshFolder.Text = "Refresh Folder";
            this.tsmiRefreshFolder.Click += new System.EventHandler(this.tsmiRefreshFolder_Click);
            // 
            // tsmiShowSubfoldersLibrary
            // 
            this.tsmiShowSubfoldersLibrary.Name = "tsmiShowSubfoldersLibrary";
            this.tsmiShowSubfoldersLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiShowSubfoldersLibrary.Text = "Show Subfolders";
            this.tsmiShowSubfoldersLibrary.Click += new System.EventHandler(this.showSubdirectoriesRecursiveToolStripMenuItem_Click);
            // 
            // tsmiCopy2ContentCollectionLibrary
            // 
            this.tsmiCopy2ContentCollectionLibrary.Name = "tsmiCopy2ContentCollectionLibrary";
            this.tsmiCopy2ContentCollectionLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiCopy2ContentCollectionLibrary.Text = "Copy to Content Collection";
            this.tsmiCopy2ContentCollectionLibrary.Click += new System.EventHandler(this.tsmiCopy2ContentCollection_Click);
            // 
            // tsmiOpenInNewWindowLibrary
            // 
            this.tsmiOpenInNewWindowLibrary.Name = "tsmiOpenInNewWindowLibrary";
            this.tsmiOpenInNewWindowLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiOpenInNewWindowLibrary.Text = "Open in new Window";
            this.tsmiOpenInNewWindowLibrary.Click += new System.EventHandler(this.tsmiOpenInNewWindowLibrary_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiClearDisplayLibrary
            // 
            this.tsmiClearDisplayLibrary.Name = "tsmiClearDisplayLibrary";
            this.tsmiClearDisplayLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiClearDisplayLibrary.Text = "Clear Content Area";
            this.tsmiClearDisplayLibrary.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiAutoSubfolderLibrary
            // 
            this.tsmiAutoSubfolderLibrary.CheckOnClick = true;
            this.tsmiAutoSubfolderLibrary.Name = "tsmiAutoSubfolderLibrary";
            this.tsmiAutoSubfolderLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiAutoSubfolderLibrary.Text = "Auto Subfolder";
            this.tsmiAutoSubfolderLibrary.Click += new System.EventHandler(this.tsmiAutosubdirBrowser_CheckedChanged);
            // 
            // tsmiAutoClearDisplayLibrary
            // 
            this.tsmiAutoClearDisplayLibrary.CheckOnClick = true;
            this.tsmiAutoClearDisplayLibrary.Name = "tsmiAutoClearDisplayLibrary";
            this.tsmiAutoClearDisplayLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiAutoClearDisplayLibrary.Text = "Auto Clear Content Area";
            this.tsmiAutoClearDisplayLibrary.CheckedChanged += new System.EventHandler(this.autoclearToolStripMenuItem_CheckedChanged);
            // 
            // tsmiShowFilenamesLibrary
            // 
            this.tsmiShowFilenamesLibrary.CheckOnClick = true;
            this.tsmiShowFilenamesLibrary.Name = "tsmiShowFilenamesLibrary";
            this.tsmiShowFilenamesLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiShowFilenamesLibrary.Text = "Show Filenames";
            this.tsmiShowFilenamesLibrary.CheckedChanged += new System.EventHandler(this.tsmiShowFilenames_CheckedChanged);
            // 
            // tsmiAlwaysOnTopLibrary
            // 
            this.tsmiAlwaysOnTopLibrary.CheckOnClick = true;
            this.tsmiAlwaysOnTopLibrary.Name = "tsmiAlwaysOnTopLibrary";
            this.tsmiAlwaysOnTopLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiAlwaysOnTopLibrary.Text = "Allways on Top";
            this.tsmiAlwaysOnTopLibrary.CheckedChanged += new System.EventHandler(this.tsmiAlwaysontop_CheckedChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiPythonScriptExecutionLibrary
            // 
            this.tsmiPythonScriptExecutionLibrary.Name = "tsmiPythonScriptExecutionLibrary";
            this.tsmiPythonScriptExecutionLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiPythonScriptExecutionLibrary.Text = "Execute Python Script";
            this.tsmiPythonScriptExecutionLibrary.Click += new System.EventHandler(this.tsmiPythonScriptExecution_Click);
            // 
            // tsmiPRPCdScriptExecutionLibrary
            // 
            this.tsmiPRPCdScriptExecutionLibrary.Name = "tsmiPRPCdScriptExecutionLibrary";
            this.tsmiPRPCdScriptExecutionLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiPRPCdScriptExecutionLibrary.Text = "Execute PRPC Script";
            this.tsmiPRPCdScriptExecutionLibrary.Click += new System.EventHandler(this.tsmiPRPCdScriptExecution_Click);
            // 
            // tsmiUseSyncedLibraryLibrary
            // 
            this.tsmiUseSyncedLibraryLibrary.CheckOnClick = true;
            this.tsmiUseSyncedLibraryLibrary.Name = "tsmiUseSyncedLibraryLibrary";
            this.tsmiUseSyncedLibraryLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiUseSyncedLibraryLibrary.Text = "Use Synchronized Library";
            this.tsmiUseSyncedLibraryLibrary.Click += new System.EventHandler(this.tsmiSyncedLibrary_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(216, 6);
            // 
            // tsmiFocusSearchLibrary
            // 
            this.tsmiFocusSearchLibrary.Name = "tsmiFocusSearchLibrary";
            this.tsmiFocusSearchLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiFocusSearchLibrary.Text = "Focus Search";
            this.tsmiFocusSearchLibrary.Visible = false;
            this.tsmiFocusSearchLibrary.Click += new System.EventHandler(this.tsmiFocusSearch_Click);
            // 
            // tsmiFocusFilterLibrary
            // 
            this.tsmiFocusFilterLibrary.Name = "tsmiFocusFilterLibrary";
            this.tsmiFocusFilterLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiFocusFilterLibrary.Text = "Focus Filter";
            this.tsmiFocusFilterLibrary.Visible = false;
            this.tsmiFocusFilterLibrary.Click += new System.EventHandler(this.tsmiFocusFilter_Click);
            // 
            // tsmiSetFolderIcon
            // 
            this.tsmiSetFolderIcon.Name = "tsmiSetFolderIcon";
            this.tsmiSetFolderIcon.Size = new System.Drawing.Size(219, 22);
            this.tsmiSetFolderIcon.Text = "Set Folder Icon";
            this.tsmiSetFolderIcon.Click += new System.EventHandler(this.tsmiSetFolderIcon_Click);
            // 
            // tsmiInvisibleLibrary
            // 
            this.tsmiInvisibleLibrary.Enabled = false;
            this.tsmiInvisibleLibrary.Name = "tsmiInvisibleLibrary";
            this.tsmiInvisibleLibrary.Size = new System.Drawing.Size(219, 22);
            this.tsmiInvisibleLibrary.Tag = "invisible";
            this.tsmiInvisibleLibrary.Text = "Invisible";
            // 
            // cmBrowser
            // 
            this.cmBrowser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoad,
            this.tsmiClearFolders,
            this.tsmiShowReferences,
            this.tssLoad,
            this.tsmiClearDisplay,
            this.toolStripSeparator1,
            this.tsmiCamera,
            this.tsmiCharacter,
            this.tsmiFace,
            this.tsmiHair,
            this.tsmiHand,
            this.tsmiLight,
            this.tsmiMaterial,
            this.tsmiPose,
            this.tsmiProp,
            this.tsmiImage,
            this.tsmiScene,
            this.tsmiStudio,
            this.tsmiUserDefined,
            this.toolStripSeparator2,
            this.tsmiAutoSubfolder,
            this.tsmiAutoClearDisplay,
            this.tsmiShowFilenames,
            this.tsmiSort,
            this.tsmiAlwaysOnTop,
            this.toolStripSeparator5,
            this.tsmiMore,
            this.tsmiSettings,
            this.tsmiInvisible});
            this.cmBrowser.Name = "cmBrowser";
            this.cmBrowser.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmBrowser.Size = new System.Drawing.Size(240, 578);
            this.cmBrowser.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmBrowserLibrary_Closed);
            this.cmBrowser.Opening += new System.ComponentModel.CancelEventHandler(this.cmBrowser_Opening);
            // 
            // tsmiLoad
            // 
            this.tsmiLoad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoadCarrara,
            this.tsmiCopyToClipboard,
            this.tsmiCopyToRuntimeFolder,
            this.tsmiLoadDAZ,
            this.tsmiLoadViaPRPC,
            this.tsmiCopy2ContentCollection,
            this.tsmiLoadCarrara6,
            this.tsmiLoadViaContentCollection,
            this.tsmiLoadPoser8});
            this.tsmiLoad.Name = "tsmiLoad";
            this.tsmiLoad.Size = new System.Drawing.Size(239, 22);
            this.tsmiLoad.Text = "Load";
            this.tsmiLoad.Click += new System.EventHandler(this.tsmiLoad_Click);
            // 
            // tsmiLoadCarrara
            // 
            this.tsmiLoadCarrara.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCarraraLoadImport,
            this.tsmiCarraraLoadCloth,
            this.toolStripSeparator7,
            this.tsmiCararaSetPoseButton});
            this.tsmiLoadCarrara.Enabled = false;
            this.tsmiLoadCarrara.Name = "tsmiLoadCarrara";
            this.tsmiLoadCarrara.Size = new System.Drawing.Size(221, 22);
            this.tsmiLoadCarrara.Text = "Carrara 5";
            this.tsmiLoadCarrara.Click += new System.EventHandler(this.tsmiLoadCarrara_Click);
            this.tsmiLoadCarrara.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiLoadCarrara_MouseUp);
            // 
            // tsmiCarraraLoadImport
            // 
            this.tsmiCarraraLoadImport.Enabled = false;
            this.tsmiCarraraLoadImport.Name = "tsmiCarraraLoadImport";
            this.tsmiCarraraLoadImport.Size = new System.Drawing.Size(167, 22);
            this.tsmiCarraraLoadImport.Text = "File Import";
            this.tsmiCarraraLoadImport.Click += new System.EventHandler(this.tsmiCarraraLoadImport_Click);
            this.tsmiCarraraLoadImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiCarraraLoadImport_MouseUp);
            // 
            // tsmiCarraraLoadCloth
            // 
            this.tsmiCarraraLoadCloth.Enabled = false;
            this.tsmiCarraraLoadCloth.Name = "tsmiCarraraLoadCloth";
            this.tsmiCarraraLoadCloth.Size = new System.Drawing.Size(167, 22);
            this.tsmiCarraraLoadCloth.Text = "Load Clothing";
            this.tsmiCarraraLoadCloth.Click += new System.EventHandler(this.tsmiCarraraLoadCloth_Click);
            this.tsmiCarraraLoadCloth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiCarraraLoadCloth_MouseUp);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(164, 6);
            // 
            // tsmiCararaSetPoseButton
            // 
            this.tsmiCararaSetPoseButton.Enabled = false;
            this.tsmiCararaSetPoseButton.Name = "tsmiCararaSetPoseButton";
            this.tsmiCararaSetPoseButton.Size = new System.Drawing.Size(167, 22);
            this.tsmiCararaSetPoseButton.Text = "Set \"Import Pose\"";
            this.tsmiCararaSetPoseButton.Click += new System.EventHandler(this.tsmiCararaSetPoseButton_Click);
            // 
            // tsmiCopyToClipboard
            // 
            this.tsmiCopyToClipboard.Enabled = false;
            this.tsmiCopyToClipboard.Name = "tsmiCopyToClipboard";
            this.tsmiCopyToClipboard.Size = new System.Drawing.Size(221, 22);
            this.tsmiCopyToClipboard.Text = "Copy to Clipboard";
            this.tsmiCopyToClipboard.Click += new System.EventHandler(this.tsmiCopyToClipboard_Click);
            this.tsmiCopyToClipboard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiCopyToClipboard_MouseUp);
            // 
            // tsmiCopyToRuntimeFolder
            // 
            this.tsmiCopyToRuntimeFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiCopyToRuntimeFolder.Enabled = false;
            this.tsmiCopyToRuntimeFolder.Name = "tsmiCopyToRuntimeFolder";
            this.tsmiCopyToRuntimeFolder.Size = new System.Drawing.Size(221, 22);
            this.tsmiCopyToRuntimeFolder.Text = "Copy to Folder";
            this.tsmiCopyToRuntimeFolder.Click += new System.EventHandler(this.tsmiCopyToRuntimeFolder_Click);
            this.tsmiCopyToRuntimeFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiCopyToRuntimeFolder_MouseUp);
            // 
            // tsmiLoadDAZ
            // 
            this.tsmiLoadDAZ.Enabled = false;
            this.tsmiLoadDAZ.Name = "tsmiLoadDAZ";
            this.tsmiLoadDAZ.Size = new System.Drawing.Size(221, 22);
            this.tsmiLoadDAZ.Text = "DAZ Studio";
            this.tsmiLoadDAZ.Click += new System.EventHandler(this.tsmiLoadDAZ_Click);
            this.tsmiLoadDAZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiLoadDAZ_MouseUp);
            // 
            // tsmiLoadViaPRPC
            // 
            this.tsmiLoadViaPRPC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiLoadViaPRPC.Enabled = false;
            this.tsmiLoadViaPRPC.Name = "tsmiLoadViaPRPC";
            this.tsmiLoadViaPRPC.Size = new System.Drawing.Size(221, 22);
            this.tsmiLoadViaPRPC.Text = "Poser via PRPC";
            this.tsmiLoadViaPRPC.Click += new System.EventHandler(this.tsmiLoadViaPRPC_Click);
            this.tsmiLoadViaPRPC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiLoadViaPRPC_MouseUp);
            // 
            // tsmiCopy2ContentCollection
            // 
            this.tsmiCopy2ContentCollection.Enabled = false;
            this.tsmiCopy2ContentCollection.Name = "tsmiCopy2ContentCollection";
            this.tsmiCopy2ContentCollection.Size = new System.Drawing.Size(221, 22);
            this.tsmiCopy2ContentCollection.Text = "Copy to Content Collection";
            this.tsmiCopy2ContentCollection.Click += new System.EventHandler(this.tsmiCopy2ContentCollection_Click);
            this.tsmiCopy2ContentCollection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiCopy2ContentCollectionLibrary_MouseDown);
            // 
            // tsmiLoadCarrara6
            // 
            this.tsmiLoadCarrara6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setPresetPoseMaterialButtonLocationToolStripMenuItem});
            this.tsmiLoadCarrara6.Enabled = false;
            this.tsmiLoadCarrara6.Name = "tsmiLoadCarrara6";
            this.tsmiLoadCarrara6.Size = new System.Drawing.Size(221, 22);
            this.tsmiLoadCarrara6.Text = "Carrara 6";
            this.tsmiLoadCarrara6.Click += new System.EventHandler(this.tsmiLoadCarrara6_Click);
            this.tsmiLoadCarrara6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiLoadCarrara6_MouseUp);
            // 
            // setPresetPoseMaterialButtonLocationToolStripMenuItem
            // 
            this.setPresetPoseMaterialButtonLocationToolStripMenuItem.Name = "setPresetPoseMaterialButtonLocationToolStripMenuItem";
            this.setPresetPoseMaterialButtonLocationToolStripMenuItem.Size = new System.Drawing.Size(305, 22);
            this.setPresetPoseMaterialButtonLocationToolStripMenuItem.Text = "Set \"Preset (Pose, Material)\" button location";
            this.setPresetPoseMaterialButtonLocationToolStripMenuItem.Click += new System.EventHandler(this.setPresetPoseMaterialButtonLocationToolStripMenuItem_Click);
            // 
            // tsmiLoadViaContentCollection
            // 
            this.tsmiLoadViaContentCollection.Enabled = false;
            this.tsmiLoadViaContentCollection.Name = "tsmiLoadViaContentCollection";
            this.tsmiLoadViaContentCollection.Size = new System.Drawing.Size(221, 22);
            this.tsmiLoadViaContentCollection.Text = "Load via Content Collection";
            this.tsmiLoadViaContentCollection.Click += new System.EventHandler(this.tsmiLoadViaContentCollection_Click);
            // 
            // tsmiLoadPoser8
            // 
            this.tsmiLoadPoser8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiLoadPoser8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStartAutoConform,
            this.tsmiStopAutoConform,
            this.tsmiAutoMagnetize,
            this.tsmiMorphScale,
            this.tsmiUseQueue,
            this.loadAllDisplayedItemsToolStripMenuItem});
            this.tsmiLoadPoser8.Enabled = false;
            this.tsmiLoadPoser8.Name = "tsmiLoadPoser8";
            this.tsmiLoadPoser8.Size = new System.Drawing.Size(221, 22);
            this.tsmiLoadPoser8.Text = "Poser 8";
            this.tsmiLoadPoser8.Click += new System.EventHandler(this.tsmiLoadPoser8_Click);
            this.tsmiLoadPoser8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiLoadPoser8_MouseUp);
            // 
            // tsmiStartAutoConform
            // 
            this.tsmiStartAutoConform.Name = "tsmiStartAutoConform";
            this.tsmiStartAutoConform.Size = new System.Drawing.Size(236, 22);
            this.tsmiStartAutoConform.Text = "Start Auto Conform";
            this.tsmiStartAutoConform.Click += new System.EventHandler(this.tsmiStartAutoConform_Click);
            // 
            // tsmiStopAutoConform
            // 
            this.tsmiStopAutoConform.Name = "tsmiStopAutoConform";
            this.tsmiStopAutoConform.Size = new System.Drawing.Size(236, 22);
            this.tsmiStopAutoConform.Text = "Stop Auto Conform";
            this.tsmiStopAutoConform.Click += new System.EventHandler(this.tsmiStopAutoConform_Click);
            // 
            // tsmiAutoMagnetize
            // 
            this.tsmiAutoMagnetize.Name = "tsmiAutoMagnetize";
            this.tsmiAutoMagnetize.Size = new System.Drawing.Size(236, 22);
            this.tsmiAutoMagnetize.Text = "Auto Magnetize with Conform";
            this.tsmiAutoMagnetize.Click += new System.EventHandler(this.tsmiAutoMagnetize_Click);
            // 
            // tsmiMorphScale
            // 
            this.tsmiMorphScale.Name = "tsmiMorphScale";
            this.tsmiMorphScale.Size = new System.Drawing.Size(236, 22);
            this.tsmiMorphScale.Text = "Morph / Scale before Conform";
            this.tsmiMorphScale.ToolTipText = "Before auto conforming the clothing, the checkboxes \"Include morphs when conformi" +
    "ng\" and \"Include scales when conforming\" are checked in the conformer";
            this.tsmiMorphScale.Click += new System.EventHandler(this.tsmiMorphScale_Click);
            // 
            // tsmiUseQueue
            // 
            this.tsmiUseQueue.Name = "tsmiUseQueue";
            this.tsmiUseQueue.Size = new System.Drawing.Size(236, 22);
            this.tsmiUseQueue.Text = "Use Queue";
            this.tsmiUseQueue.Click += new System.EventHandler(this.tsmiUseQueue_Click);
            // 
            // loadAllDisplayedItemsToolStripMenuItem
            // 
            this.loadAllDisplayedItemsToolStripMenuItem.Name = "loadAllDisplayedItemsToolStripMenuItem";
            this.loadAllDisplayedItemsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.loadAllDisplayedItemsToolStripMenuItem.Text = "Load all displayed Items";
            this.loadAllDisplayedItemsToolStripMenuItem.Click += new System.EventHandler(this.loadAllDisplayedItemsToolStripMenuItem_Click);
            // 
            // tsmiClearFolders
            // 
            this.tsmiClearFolders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClearFolder1,
            this.tsmiClearFolder2,
            this.tsmiClearFolder3,
            this.tsmiClearFolder4});
            this.tsmiClearFolders.Name = "tsmiClearFolders";
            this.tsmiClearFolders.Size = new System.Drawing.Size(239, 22);
            this.tsmiClearFolders.Text = "Clear Folders";
            this.tsmiClearFolders.Click += new System.EventHandler(this.tsmiClearFolders_Click);
            // 
            // tsmiClearFolder1
            // 
            this.tsmiClearFolder1.Name = "tsmiClearFolder1";
            this.tsmiClearFolder1.Size = new System.Drawing.Size(146, 22);
            this.tsmiClearFolder1.Tag = "Clear Folder 1";
            this.tsmiClearFolder1.Text = "Clear Folder 1";
            this.tsmiClearFolder1.Click += new System.EventHandler(this.tsmiClearFolder1_Click);
            // 
            // tsmiClearFolder2
            // 
            this.tsmiClearFolder2.Name = "tsmiClearFolder2";
            this.tsmiClearFolder2.Size = new System.Drawing.Size(146, 22);
            this.tsmiClearFolder2.Tag = "Clear Folder 2";
            this.tsmiClearFolder2.Text = "Clear Folder 2";
            this.tsmiClearFolder2.Click += new System.EventHandler(this.tsmiClearFolder2_Click);
            // 
            // tsmiClearFolder3
            // 
            this.tsmiClearFolder3.Name = "tsmiClearFolder3";
            this.tsmiClearFolder3.Size = new System.Drawing.Size(146, 22);
            this.tsmiClearFolder3.Tag = "Clear Folder 3";
            this.tsmiClearFolder3.Text = "Clear Folder 3";
            this.tsmiClearFolder3.Click += new System.EventHandler(this.tsmiClearFolder3_Click);
            // 
            // tsmiClearFolder4
            // 
            this.tsmiClearFolder4.Name = "tsmiClearFolder4";
            this.tsmiClearFolder4.Size = new System.Drawing.Size(146, 22);
            this.tsmiClearFolder4.Tag = "Clear Folder 4";
            this.tsmiClearFolder4.Text = "Clear Folder 4";
            this.tsmiClearFolder4.Click += new System.EventHandler(this.tsmiClearFolder4_Click);
            // 
            // tsmiShowReferences
            // 
            this.tsmiShowReferences.Name = "tsmiShowReferences";
            this.tsmiShowReferences.Size = new System.Drawing.Size(239, 22);
            this.tsmiShowReferences.Text = "Show References";
            this.tsmiShowReferences.Click += new System.EventHandler(this.tsmiShowReferences_Click);
            // 
            // tssLoad
            // 
            this.tssLoad.Name = "tssLoad";
            this.tssLoad.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmiClearDisplay
            // 
            this.tsmiClearDisplay.Name = "tsmiClearDisplay";
            this.tsmiClearDisplay.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.tsmiClearDisplay.Size = new System.Drawing.Size(239, 22);
            this.tsmiClearDisplay.Text = "Clear Content Area";
            this.tsmiClearDisplay.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmiCamera
            // 
            this.tsmiCamera.Checked = true;
            this.tsmiCamera.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiCamera.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCameraAllBut,
            this.tsmiCameraOnly,
            this.tsmiCameraToggle});
            this.tsmiCamera.Name = "tsmiCamera";
            this.tsmiCamera.Size = new System.Drawing.Size(239, 22);
            this.tsmiCamera.Text = "Cameras";
            this.tsmiCamera.CheckedChanged += new System.EventHandler(this.tsmiCamera_CheckedChanged);
            this.tsmiCamera.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiCameraAllBut
            // 
            this.tsmiCameraAllBut.Name = "tsmiCameraAllBut";
            this.tsmiCameraAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiCameraAllBut.Text = "All but Cameras";
            this.tsmiCameraAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiCameraOnly
            // 
            this.tsmiCameraOnly.Name = "tsmiCameraOnly";
            this.tsmiCameraOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiCameraOnly.Text = "Only Cameras";
            this.tsmiCameraOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiCameraToggle
            // 
            this.tsmiCameraToggle.Name = "tsmiCameraToggle";
            this.tsmiCameraToggle.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsmiCameraToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiCameraToggle.Text = "Toggle on/off";
            this.tsmiCameraToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiCharacter
            // 
            this.tsmiCharacter.Checked = true;
            this.tsmiCharacter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiCharacter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCharacterAllBut,
            this.tsmiCharacterOnly,
            this.tsmiCharacterToggle});
            this.tsmiCharacter.Name = "tsmiCharacter";
            this.tsmiCharacter.Size = new System.Drawing.Size(239, 22);
            this.tsmiCharacter.Text = "Characters";
            this.tsmiCharacter.CheckedChanged += new System.EventHandler(this.tsmiCharacter_CheckedChanged);
            this.tsmiCharacter.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiCharacterAllBut
            // 
            this.tsmiCharacterAllBut.Name = "tsmiCharacterAllBut";
            this.tsmiCharacterAllBut.Size = new System.Drawing.Size(168, 22);
            this.tsmiCharacterAllBut.Text = "All but Characters";
            this.tsmiCharacterAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiCharacterOnly
            // 
            this.tsmiCharacterOnly.Name = "tsmiCharacterOnly";
            this.tsmiCharacterOnly.Size = new System.Drawing.Size(168, 22);
            this.tsmiCharacterOnly.Text = "Only Characters";
            this.tsmiCharacterOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiCharacterToggle
            // 
            this.tsmiCharacterToggle.Name = "tsmiCharacterToggle";
            this.tsmiCharacterToggle.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.tsmiCharacterToggle.Size = new System.Drawing.Size(168, 22);
            this.tsmiCharacterToggle.Text = "Toggle on/off";
            this.tsmiCharacterToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiFace
            // 
            this.tsmiFace.Checked = true;
            this.tsmiFace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiFace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFaceAllBut,
            this.tsmiFaceOnly,
            this.tsmiFaceToggle});
            this.tsmiFace.Name = "tsmiFace";
            this.tsmiFace.Size = new System.Drawing.Size(239, 22);
            this.tsmiFace.Text = "Faces";
            this.tsmiFace.CheckedChanged += new System.EventHandler(this.tsmiFace_CheckedChanged);
            this.tsmiFace.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiFaceAllBut
            // 
            this.tsmiFaceAllBut.Name = "tsmiFaceAllBut";
            this.tsmiFaceAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiFaceAllBut.Text = "All but Faces";
            this.tsmiFaceAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiFaceOnly
            // 
            this.tsmiFaceOnly.Name = "tsmiFaceOnly";
            this.tsmiFaceOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiFaceOnly.Text = "Only Faces";
            this.tsmiFaceOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiFaceToggle
            // 
            this.tsmiFaceToggle.Name = "tsmiFaceToggle";
            this.tsmiFaceToggle.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmiFaceToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiFaceToggle.Text = "Toggle on/off";
            this.tsmiFaceToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiHair
            // 
            this.tsmiHair.Checked = true;
            this.tsmiHair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiHair.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHairAllBut,
            this.tsmiHairOnly,
            this.tsmiHairToggle});
            this.tsmiHair.Name = "tsmiHair";
            this.tsmiHair.Size = new System.Drawing.Size(239, 22);
            this.tsmiHair.Text = "Hairs";
            this.tsmiHair.CheckedChanged += new System.EventHandler(this.tsmiHair_CheckedChanged);
            this.tsmiHair.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiHairAllBut
            // 
            this.tsmiHairAllBut.Name = "tsmiHairAllBut";
            this.tsmiHairAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiHairAllBut.Text = "All but Hairs";
            this.tsmiHairAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiHairOnly
            // 
            this.tsmiHairOnly.Name = "tsmiHairOnly";
            this.tsmiHairOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiHairOnly.Text = "Only Hairs";
            this.tsmiHairOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiHairToggle
            // 
            this.tsmiHairToggle.Name = "tsmiHairToggle";
            this.tsmiHairToggle.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.tsmiHairToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiHairToggle.Text = "Toggle on/off";
            this.tsmiHairToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiHand
            // 
            this.tsmiHand.Checked = true;
            this.tsmiHand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
