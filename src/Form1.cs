/*
 * Runs the main window of a content library browser and the child windows opened from it. A
 * category tree (tvSettings) is loaded from and saved to XML, and it is the only source for two
 * library trees: tvLibrary, built from the file index, and tvUSLibrary, read from disk as nodes
 * open. Selecting a library node fills the content area milBrowser. Most settings are properties
 * whose setters update the field, the matching control, milBrowser or the trees, and export the
 * value; control change handlers call those setters back. Items go to external applications
 * through a local TCP request, keystrokes and clicks into their window, the clipboard, or copies
 * into folders, either from a specific menu entry or from the default entry in LoadItems. Every
 * category edit ends in SaveXml, which rebuilds both library trees, and CheckLoadApplication must
 * run before LoadItems is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Shell32;

using System.DirectoryServices;

namespace Advanced_Library
{
    public partial class Form1 : Form
    {
        #region Preliminary definitions

        /// <summary>
        /// Brings another application's window to the front before keystrokes are sent, because
        /// SendKeys types into whichever window is active.
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Used by ClickAt to deliver mouse-button messages straight to a window at client
        /// coordinates, without moving the real mouse pointer.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// File extensions whose positions line up with alBorderColor. SetBorderColor looks up an
        /// extension here and writes the colour at the same index, and the user-defined extension
        /// buttons add and remove at the same index in both lists, so the pairing must hold for
        /// every change.
        /// </summary>
        private ArrayList alPoserFiles = new ArrayList();

        // Colors for the border around characters in the thumbnail (defaults)
        private ArrayList alBorderColor = new ArrayList{
                                        "#FA8072", //Salmon (Character)
                                        "#8A2BE2", //Violett (Plane)
                                        "#FF7F50", //Coral (Wing)
                                        "#7FFFD4", //Aquamarine (Dynamic Cloth)
                                        "#FFD700", //Gold (Vertice Property)
                                        "#CD853F", //Peru (Spine Property)
                                        "#FFC0CB", //Pink (Magnet Property)
                                        "#DC143C", //Crimson (Bend Property)
                                        "#DAA520", //Goldenrod (Twist Property)
                                        "#B0C4DE", //LightSteelBlue (Inflate Property)
                                        "#FF8C00", //DarkOrange (Flex Property)
                                        "#00FF00", //Spring Green (Displace Property)
                                        "#000000"  //Black (Tapper Property)
                                    };
        /// <summary>
        /// Window size last seen in Normal state while not collapsed. Form1_Activated restores it
        /// after a collapse, and it is exported when the form closes.
        /// </summary>
        private Size sizeWindowsize;
        /// <summary>
        /// Location recorded only in Normal state, so the coordinates of a minimized or maximized
        /// window never replace the position that gets exported on closing.
        /// </summary>
        private Point pointWindowlocation;

        /// <summary>
        /// File-type menu entries that FileTypeAllBut_Click and FileTypeOnly_Click walk through to
        /// set every type's check mark at once.
        /// </summary>
        private List<ToolStripMenuItem> lTsmiFiletypes = new List<ToolStripMenuItem>();
        /// <summary>
        /// Maps a Keys value, modifiers included, to the Name of a context-menu entry. FindMenuItem
        /// resolves the name, so an entry renamed in the designer silently loses its shortcut.
        /// </summary>
        private Hashtable htKeyboardShortcuts = new Hashtable();
        /// <summary>
        /// Maps a Keys value to the path of a Python script that RunShortcut hands to
        /// RunPythonScript.
        /// </summary>
        private Hashtable htPythonShortcuts = new Hashtable();
        /// <summary>
        /// Maps a Keys value to a tag that ToggleTagShortcut adds to or removes from the selected
        /// item.
        /// </summary>
        private Hashtable htTagShortcuts = new Hashtable();
        /// <summary>
        /// Controls first found in the two panels of splitContainer1. ArrangeLayout captures them
        /// once and afterwards moves these lists between the panels, so they stay right whichever
        /// panel currently holds them.
        /// </summary>
        private List<Control> LeftControls = new List<Control>();
        private List<Control> RightControls = new List<Control>();
        private List<ToolStrip> ToolStrips = new List<ToolStrip>();
        private List<ToolStripPanel> ToolStripPanels = new List<ToolStripPanel>();

        /// <summary>
        /// Radio buttons whose array index is the stored layout number. LibraryDisplayLayoutChanged
        /// converts a button back to its index with Array.IndexOf, and while an array is still null
        /// its change handler ignores events.
        /// </summary>
        private RadioButton[] arbLibraryDisplayLayout;
        private RadioButton[] arbLibraryTaglistLayout;

        /// <summary>
        /// Backing fields of the colour and font properties below. Assign through the properties,
        /// so that the buttons, milBrowser, the trees and the exported setting stay in step.
        /// </summary>
        private Color colCamera;
        private Color colCharacter;
        private Color colFace;
        private Color colHair;
        private Color colHand;
        private Color colLight;
        private Color colMaterial;
        private Color colPose;
        private Color colProp;
        private Color colScene;
        private Color colImage;
        private Color colStudio;
        private Color colUserDefined;
        private Color colSelectedImage;
        private Color colDisplayBackground;
        private Color colDisplayFont;
        private Font fontDisplay;
        private Color colContentAreaBackground;
        private Color colTrees;
        private Color colTreesBackground;
        private Color colReferenced;
        private Color colReferences;
        private Font fontTrees;

        /// <summary>
        /// Both arrays are created on the first CheckLoadApplication call, because the menu entries
        /// exist only after InitializeComponent.
        /// </summary>
        private ToolStripMenuItem[] LoadCarraraItems;
        /// <summary>
        /// The array position is the meaning of iDefaultActionLoad: 0 Carrara, 1 clipboard, 2
        /// runtime folder, 3 DAZ, 4 PRPC, 5 content collection copy, 6 Carrara 6, 7 Poser 8. For
        /// example, 4 makes tsmiLoadViaPRPC the default. Reordering the array changes what every
        /// stored default means.
        /// </summary>
        private ToolStripMenuItem[] LoadItems;
        /// <summary>
        /// Last window state other than Minimized. notifyIcon1_Click returns the window to it.
        /// </summary>
        private FormWindowState wsLast;
        #endregion Preliminary Definitions

        #region Controls
        private SplitContainer splitContainer1;
        private TabControl tabLists;
        private TabPage tpLibrary;
        /// <summary>
        /// Library tree built from the file index (bSyncedLibrary true). Its content comes from
        /// FileIndex rather than from the disk.
        /// </summary>
        private TreeView tvLibrary;
        private TabPage tpExplorer;
        private TreeView tvExplorer;
        private ImageList ilTrees;
        private ContextMenuStrip cmExplorer;
        private ToolStripMenuItem tsmiAddToLibrary;
        private ContextMenuStrip cmLibrary;
        private ToolStripMenuItem tsmiClearDisplay;
        private TabPage tpSettings;
        private ContextMenuStrip cmSettings;
        private ToolStripMenuItem tsmiDeleteCategory;
        private ToolStripMenuItem tsmiAddCategory;
        private ToolStripMenuItem tsmiAutoClearDisplay;
        private ToolStripMenuItem tsmiAutoSubfolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiCharacter;
        private ToolStripMenuItem tsmiPose;
        private ToolStripMenuItem tsmiProp;
        private ToolStripMenuItem tsmiHair;
        private ToolStripMenuItem tsmiMaterial;
        private ToolStripMenuItem tsmiFace;
        private ToolStripMenuItem tsmiLight;
        private ToolStripMenuItem tsmiHand;
        private ToolStripMenuItem tsmiShowSubfoldersLibrary;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiAutoSubfolderLibrary;
        private MenuStrip msSettingsMenu;
        private ToolStripMenuItem tsmiShowFilenames;
        private ToolStripMenuItem synchronizeLibraryToolStripMenuItem;
        private ToolStripMenuItem tsmiCamera;
        private ToolStripMenuItem tsmiAutoClearDisplayLibrary;
        private ToolStripMenuItem tsmiShowFilenamesLibrary;
        private ToolStripMenuItem tsmiClearDisplayLibrary;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiAlwaysOnTopLibrary;
        private ToolStripMenuItem tsmiAlwaysOnTop;
        internal ContextMenuStrip cmBrowser;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmiMore;
        private ToolStripMenuItem tsmiExploreFolder;
        private ToolStripMenuItem tsmiSavetofolder;
        private Panel plFilter;
        protected internal TextBox tbFilter;
        private Button btFilterClear;
        private Button btFilter;
        /// <summary>
        /// Content area that shows the thumbnails; most display settings are pushed into it by
        /// their property setters.
        /// </summary>
        private MyImageList milBrowser;
        private ToolStripMenuItem tsmiDeleteReference;
        private ToolStripMenuItem tsmiRenameCategory;
        private ToolStripSeparator tssSettings1;
        private ToolStripMenuItem tsmiCategoryMoveUp;
        private ToolStripMenuItem tsmiCategoryMoveDown;
        private ToolStripMenuItem tsmiScene;
        private ToolStripMenuItem tsmiCopyCategoryReference;
        private ToolStripMenuItem tsmiShowCategoryReference;
        private ToolStripMenuItem tsmiPasteCategoryReference;
        private ToolStripSeparator tssSettings2;
        private ToolStripMenuItem tsmiDeleteCategoryReference;
        private ToolStripMenuItem tsmiImage;
        private ToolStripMenuItem tsmiLoad;
        private ToolStripMenuItem tsmiLoadViaPRPC;
        private ToolStripMenuItem tsmiCopyToRuntimeFolder;
        private ToolStripSeparator tssLoad;
        private ToolStripMenuItem tsmiClearFolders;
        private ToolStripMenuItem tsmiClearFolder1;
        private ToolStripMenuItem tsmiClearFolder2;
        private ToolStripMenuItem tsmiClearFolder3;
        private ToolStripMenuItem tsmiClearFolder4;
        private Panel plSearch;
        protected internal TextBox tbSearch;
        private Button btSearch;
        private Button btSearchClear;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem importPoserRuntimesToolStripMenuItem;
        /// <summary>
        /// Category editor tree. Node 0 is the root, and every library tree, the export and the
        /// folder synchronisation start from its children.
        /// </summary>
        protected internal TreeView tvSettings;
        private TabControl tcApplications;
        private TabPage tpCarrara;
        private Button btCarraraImportButton;
        private CheckBox cbCarraraImportCloth;
        private CheckBox cbCarraraImportPose;
        private CheckBox cbCarraraFileImport;
        private ShortcutTextbox sctbCarraraSCImportChar;
        private TextBox textBox1;
        private ToolStripMenuItem tsmiLoadCarrara;
        private ToolStripMenuItem tsmiCarraraLoadImport;
        private ToolStripMenuItem tsmiCarraraLoadCloth;
        private ToolStripMenuItem tsmiLoadDAZ;
        private ToolStripMenuItem tsmiCopyToClipboard;
        private TabPage tpPoser;
        private TabControl tcSettings;
        private TabPage tpApplications;
        private TabPage tpClipboard;
        private TabPage tpDAZ;
        private TextBox textBox2;
        private TabPage tpFolders;
        private TextBox textBox3;
        private TextBox textBox4;
        private CheckBox cbEnableClipboard;
        private TextBox textBox5;
        private CheckBox cbEnableDAZStudio;
        private ShortcutTextbox sctbDAZSCImportChar;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox tbRuntimeFolder2;
        private TextBox tbRuntimeFolder3;
        private TextBox tbRuntimeFolder1;
        private TextBox tbRuntimeFolder4;
        private Button btnRuntimeFolder1;
        private Button btnRuntimeFolder2;
        private Button btnRuntimeFolder3;
        private Button btnRuntimeFolder4;
        private FolderBrowserDialog folderBrowserDialog1;
        private CheckBox cbEnableFolders;
        private CheckBox cbEnablePRPC;
        private TextBox textBox6;
        private TabPage tpLayout;
        private GroupBox groupBox1;
        private Button btImage;
        private Button btScene;
        private Button btSelection;
        private Button btProps;
        private Button btPose;
        private Button btLight;
        private Button btMaterials;
        private Button btFace;
        private Button btHair;
        private Button btCamera;
        private Button btHand;
        private Button btCharacter;
        private ColorDialog colorDialog1;
        private GroupBox groupBox4;
        private Label label11;
        private NumericUpDown nudDimension;
        private Label label5;
        private Label label6;
        private NumericUpDown nudSpacing;
        private NumericUpDown nudWidth;
        private Label label12;
        private Label label7;
        private Label label8;
        private Label label9;
        private NumericUpDown nudDisplayLines;
        private FontDialog fontDialog1;
        private GroupBox groupBox3;
        private Button btnFontDisplay;
        private TabPage tpMisc;
        private Button btnPoserLocation;
        private TextBox tbPoserLocation;
        private Label label10;
        private GroupBox groupBox5;
        private CheckBox cbShowStatusBar;
        private CheckBox cbCategoriesSorted;
        private TrackBar tbarOpacity;
        private GroupBox groupBox7;
        private Button btnConfigPathExplore;
        private TextBox tbConfigurationFiles;
        private Label label13;
        private OpenFileDialog openFileDialog1;
        private Button btnColorDisplayFont;
        private Button btnColorDisplayBackground;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsmiCararaSetPoseButton;
        private TabPage tpKeyboardShortcuts;
        private TreeView tvKeyboardShortcuts;
        private ShortcutTextbox sctbKeyboardShortcutCurrent;
        private ShortcutTextbox sctbKeyboardShortcutNew;
        private Button btnKeyboardShortcutApply;
        private Label label15;
        private Label label14;
        private Label lblKeyboardShortcutAlreadyAssigned;
        private Button btnPRPCdScriptPath;
        private TextBox tbPRPCdScriptPath;
        private CheckBox cbPRPCdScriptExecution;
        private ToolStripMenuItem tsmiPythonScriptExecution;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        /// <summary>
        /// Library tree read from disk, used when bSyncedLibrary is false. Nodes are filled by
        /// RuntimeInstallationHelper.getUSLibraryNodes as they are shown or expanded.
        /// </summary>
        private TreeView tvUSLibrary;
        private TabPage tpTags;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem tsmiUseSyncedLibraryLibrary;
        private ToolStripMenuItem tsmiFocusSearchLibrary;
        private ToolStripMenuItem tsmiFocusFilterLibrary;
        private ToolStripMenuItem tsmiUseSyncedLibrary;
        private ToolStripMenuItem tsmiPythonScriptExecutionLibrary;
        private ToolStripMenuItem tsmiFocusSearch;
        private ToolStripMenuItem tsmiFocusFilter;
        private ToolStripSeparator tssMore;
        private ToolStripMenuItem tsmiOpenInNewWindowLibrary;
        private GroupBox groupBox6;
        private GroupBox groupBox8;
        private NumericUpDown nudHistoryEntries;
        private Label label16;
        private ToolStripMenuItem tsmiShowReferences;
        private MyPythonTree myPythonTree;
        private TabPage tpPython;
        private NotifyIcon notifyIcon1;
        private CheckBox cbCollapseWhenNotFocused;
        private CheckBox cbUseTrayIcon;
        private ToolStripMenuItem tsmiCameraAllBut;
        private ToolStripMenuItem tsmiCameraOnly;
        private ToolStripMenuItem tsmiCameraToggle;
        private ToolStripMenuItem tsmiCharacterAllBut;
        private ToolStripMenuItem tsmiCharacterOnly;
        private ToolStripMenuItem tsmiCharacterToggle;
        private ToolStripMenuItem tsmiFaceToggle;
        private ToolStripMenuItem tsmiFaceAllBut;
        private ToolStripMenuItem tsmiFaceOnly;
        private ToolStripMenuItem tsmiHandAllBut;
        private ToolStripMenuItem tsmiHandOnly;
        private ToolStripMenuItem tsmiHandToggle;
        private ToolStripMenuItem tsmiHairAllBut;
        private ToolStripMenuItem tsmiHairOnly;
        private ToolStripMenuItem tsmiHairToggle;
        private ToolStripMenuItem tsmiLightAllBut;
        private ToolStripMenuItem tsmiLightOnly;
        private ToolStripMenuItem tsmiLightToggle;
        private ToolStripMenuItem tsmiMaterialAllBut;
        private ToolStripMenuItem tsmiMaterialOnly;
        private ToolStripMenuItem tsmiMaterialToggle;
        private ToolStripMenuItem tsmiPoseAllBut;
        private ToolStripMenuItem tsmiPoseOnly;
        private ToolStripMenuItem tsmiPoseToggle;
        private ToolStripMenuItem tsmiPropsAllBut;
        private ToolStripMenuItem tsmiPropsOnly;
        private ToolStripMenuItem tsmiPropsToggle;
        private ToolStripMenuItem tsmiImagesAllBut;
        private ToolStripMenuItem tsmiImagesOnly;
        private ToolStripMenuItem tsmiImagesToggle;
        private ToolStripMenuItem tsmiSceneAllBut;
        private ToolStripMenuItem tsmiSceneOnly;
        private ToolStripMenuItem tsmiSceneToggle;
        private MyTagTree myTagTree;
        private TextBox textBox10;
        private TabPage tpAppGeneral;
        private TextBox textBox11;
        private SplitContainer splitContainer2;
        private MyTagAccessTree myTagAccessTree;
        private Panel plSearchTags;
        private CheckBox cbSearchByTags;
        private CheckBox cbSearchInTags;
        private Label label17;
        private ToolTip toolTip1;
        private Panel plFilterTags;
        private CheckBox cbFilterByTags;
        private CheckBox cbFilterInTags;
        private Label label18;
        private TabPage tpGeneral;
        private GroupBox gbLibraryTaglistLayout;
        private RadioButton rbLBTA;
        private RadioButton rbLATB;
        private RadioButton rbLRTL;
        private RadioButton rbLLTR;
        private GroupBox gbLibraryDisplayLayout;
        private RadioButton rbLBDA;
        private RadioButton rbLADB;
        private RadioButton rbLRDL;
        private RadioButton rbLLDR;
        private Panel plContainerLibraries;
        private Panel plContainerTags;
        private Panel plContainerTabs;
        private Panel plContainerDisplay;
        private CheckBox cbSearchOnlyTags;
        private CheckBox cbFilterOnlyTags;
        private TabPage tpRuntime;
        private MyRuntimeSetup myRuntimeSetup1;
        private TabPage tpAbout;
        private About about1;
        private ToolStripMenuItem tsmiExport2PoserContentCollection;
        private CheckBox cbUseP7ContentCollectionTools;
        private CheckBox cbUsePythonTab;
        private CheckBox cbRunPythonViaPRPC;
        private ToolStripMenuItem tsmiPRPCdScriptExecutionLibrary;
        private ToolStripMenuItem tsmiPRPCdScriptExecution;
        private ToolStripMenuItem tsmiCopy2ContentCollection;
        private ToolStripMenuItem tsmiCopy2ContentCollectionLibrary;
        private FolderBrowserDialog fbdContentCollection;
        private CheckBox cbPRPCdAutorun;
        private Label label19;
        private NumericUpDown nudPrpcPort;
        /// <summary>
        /// Watches the settings folder. fswSettings_Changed reloads the file index written by other
        /// processes and the tag list.
        /// </summary>
        private FileSystemWatcher fswSettings;
        private CheckBox cbRuntimeFolderShortcut1;
        private CheckBox cbRuntimeFolderShortcut4;
        private CheckBox cbRuntimeFolderShortcut3;
        private CheckBox cbRuntimeFolderShortcut2;
        private NumericUpDown nudDrpcPort;
        private Label label20;
        private CheckBox cbEnableDRPC;
        private ToolStripMenuItem tsmiStudio;
        private ToolStripMenuItem tsmiStudioAllBut;
        private ToolStripMenuItem tsmiStudioOnly;
        private ToolStripMenuItem tsmiStudioToggle;
        private Button btStudio;
        private TabControl tcCarrara;
        private TabPage tpCarrara5;
        private TabPage tpCarrara6;
        private ShortcutTextbox sctbCarrara6ImportShortcut;
        private Button btCarrara6ImportButton;
        private TextBox textBox12;
        private TextBox textBox13;
        private Label label21;
        private GroupBox groupBox9;
        private ShortcutTextbox sctbCarrara6ImportFileType1;
        private CheckBox cbCarrara6ImportFileType3;
        private CheckBox cbCarrara6ImportButtonClip;
        private CheckBox cbCarrara6ImportFileType2;
        private ShortcutTextbox sctbCarrara6ImportFileType3;
        private ShortcutTextbox sctbCarrara6ImportButtonClip;
        private ShortcutTextbox sctbCarrara6ImportButtonRegular;
        private CheckBox cbCarrara6ImportFileType1;
        private ShortcutTextbox sctbCarrara6ImportFileType2;
        private ToolStripMenuItem tsmiLoadCarrara6;
        private ToolStripMenuItem setPresetPoseMaterialButtonLocationToolStripMenuItem;
        private CheckBox cbCarrara6ImportButtonRegular;
        private RadioButton rbLOnly;
        private ToolStripMenuItem tsmiRefreshFolder;
        private GroupBox gbIndexer;
        private Button btnStartBackgroundIndexer;
        private CheckBox cbAutostartBackgroundIndexer;
        private Label label22;
        private CheckBox cbFolderEntryForBackgroundIndexer;
        private Label label23;
        private Button btUserDefined;
        private GroupBox groupBox10;
        private Button btFileExtensionRemove;
        private Button btFileExtensionAdd;
        private TextBox tbUserDefinedExtensions;
        private ListBox lbUserDefinedExtensions;
        private ToolStripMenuItem tsmiUserDefined;
        private ToolStripMenuItem tsmiUserDefinedAllBut;
        private ToolStripMenuItem tsmiUserDefinedOnly;
        private ToolStripMenuItem tsmiUserDefinedToggle;
        private Button btnConfigPathChange;
        private Button btnConfigPathChangeToDefault;
        private GroupBox groupBox11;
        private Button btColorContentAreaBackground;
        private ToolStripMenuItem tsmiSettings;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem tsmiSetFolderIcon;
        private CheckBox cbPRPCdScriptByShortcut;
        private TextBox tbPoserContentCollectionVersion;
        private TabPage tpContextMenus;
        private MenuEditTree metContent;
        private ToolStripMenuItem tsmiInvisible;
        private SplitContainer scContextMenus;
        private MenuEditTree metLibrary;
        private ToolStripMenuItem tsmiInvisibleLibrary;
        private GroupBox groupBox13;
        private Label label24;
        private Button btnStartInstallationHelper;
        private CheckBox cbLoadViaContentCollection;
        private ToolStripMenuItem tsmiLoadViaContentCollection;
        private ToolStripPanel tspLibraryBottom;
        private ToolStrip tsItemInfo;
        private ToolStripMenuItem tsmiLoadPoser8;
        private CheckBox cbEnablePoser8;
        private ToolStrip tsSave;
        private ToolStripLabel tsbSave;
        private ToolStripButton tsbSaveFigure;
        private ToolStripButton tsbSavePose;
        private ToolStripButton tsbSaveFace;
        private ToolStripButton tsbSaveHair;
        private ToolStripButton tsbSaveHand;
        private ToolStripButton tsbSaveCamera;
        private ToolStripButton tsbSaveMaterial;
        private ToolStripButton tsbSaveProp;
        private ToolStripButton tsbSaveLight;
        private GroupBox groupBox2;
        private Button btColorReferenced;
        private Button btColorReferences;
        private GroupBox groupBox12;
        private RadioButton rbTreeIcons48;
        private RadioButton rbTreeIcons32;
        private RadioButton rbTreeIconsNone;
        private RadioButton rbTreeIcons64;
        private RadioButton rbTreeIcons16;
        private Button btnColorTreesBackground;
        private Button btnColorTrees;
        private Button btnFontTrees;
        private TabControl tcLayout;
        private TabPage tpContentArea;
        private TabPage tpTreeLayout;
        private GroupBox groupBox14;
        private GroupBox groupBox15;
        private NumericUpDown nudTreeItemHeight;
        private NumericUpDown nudTreeIndent;
        private Label label26;
        private Label label25;
        private TabPage tpLayoutGeneral;
        private GroupBox groupBox16;
        private PictureBox picHoverImage;
        private ToolStripMenuItem tsmiShowHoverImage;
        private ToolStripMenuItem tsmiUseQueue;
        private ToolStripMenuItem tsmiStartAutoConform;
        private ToolStripMenuItem tsmiAutoMagnetize;
        private ToolStrip tsAutoConform;
        private ToolStripMenuItem tsmiStopAutoConform;
        private ToolStripButton tsbStartAutoConform;
        private ToolStripButton tsbStopAutoConform;
        private ToolStripButton tsbAutoMagnetize;
        private ToolStrip tsStatus;
        private ToolStripLabel tslStatus;
        private ToolStripPanel tspContentTop;
        private ToolStripPanel tspContentLeft;
        private ToolStripPanel tspContentRight;
        private ToolStripPanel tspContentBottom;
        private GroupBox groupBox17;
        private CheckBox cbShowToolStripItemInfo;
        private CheckBox cbShowToolStripAutoConform;
        private CheckBox cbShowToolStripSave;
        private ToolStripMenuItem tsmiSort;
        private ToolStripMenuItem loadAllDisplayedItemsToolStripMenuItem;
        private ToolStripButton tsbScaleMorph;
        private ToolStripMenuItem morphScaleBeforeConformToolStripMenuItem;
        private ToolStripMenuItem tsmiMorphScale;
        private ToolStripButton tsbMorphScale;
        private GroupBox gbHoverImage;
        private CheckBox cbHoverImageEnabled;
        private NumericUpDown nudHoverImageHeight;
        private NumericUpDown nudHoverImageWidth;
        private Label label29;
        private Label label28;
        private Label label27;
        private ToolStripMenuItem tsmiShowUntagged;
        private CheckBox cbIgnoreHiddenFolders;
        #endregion Controls

        #region Construction and start

        /// <summary>
        /// Designer container; Dispose releases it together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// While true, SetIndexerShortcut and splitContainer1_SplitterMoved do nothing. Restoring
        /// settings into checkboxes then neither creates shortcuts nor overwrites stored splitter
        /// positions.
        /// </summary>
        private bool bIsInitializing = false;
        /// <summary>
        /// True for windows opened with "open in new window". They show one node, never write
        /// categories, settings or window geometry, and never reload the shared index.
        /// </summary>
        private bool IsChildForm = false;
        /// <summary>
        /// Passed unchanged to every AddImage and search call that fills the content area.
        /// </summary>
        private bool bPreload = false;
        /// <summary>
        /// Shell object used to resolve and create shortcut files while reading folders and
        /// creating links.
        /// </summary>
        private Shell32.Shell shell = new Shell32.ShellClass();
        /// <summary>
        /// Maps folder paths to tree icon names. It may be null, which SetLibraryIcons treats as
        /// "folder.png" for every node.
        /// </summary>
        private ImageMapper ImageMap;
        /// <summary>
        /// File index read by the synced library, searches and tags. A child window receives its
        /// parent's instance, so both work on the same object.
        /// </summary>
        private FileIndexer FileIndex;
        /// <summary>
        /// Registry of categories that are targets of category references and of the nodes
        /// referring to them. LoadXml replaces it on every reload.
        /// </summary>
        private NodeRefs References = new NodeRefs();

        public Form1()
        {
            // The settings folders must exist before InitializeComponent and Init read or watch
            // files in them.
            Util.CreateSettingsFolders();
            string version = Advanced_Library.Properties.Settings.Default._SettingsVersion;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Child window that shows one node of the library of its parent window
        /// </summary>
        internal Form1(MyLibraryTreeNode node, FileIndexer index)
        {
            // Set before anything else, so every method that checks IsChildForm already treats
            // this window as a child during initialisation.
            IsChildForm = true;
            // The parent's index is reused instead of being loaded again from disk.
            FileIndex = index;
            InitializeComponent();
            // Methods throughout the form index tvSettings.Nodes[0], so a child window needs a
            // root category even though it has no categories of its own.
            tvSettings.Nodes.Add(new MyTreeNode("Library"));
            Init();
            // The caller passes a clone, which goes into tvLibrary. tvUSLibrary gets a further
            // clone, because a TreeNode can belong to only one TreeView at a time.
            tvLibrary.Nodes.Add(node);
            tvUSLibrary.Nodes.Add(node.Clone());
            // Reading the setting through the property shows exactly one of the two trees.
            // LibraryTree then returns that tree.
            bSyncedLibrary = Util.ImportBool("bSyncedLibrary");
            // Selecting the root of the visible tree raises its AfterSelect, which shows the
            // node's content in the new window.
            LibraryTree.SelectedNode = LibraryTree.Nodes[0];
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The settings watcher is disposed explicitly as well, so it stops watching the folder
            // once the form is gone.
            if (disposing)
                fswSettings.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Settings

        /// <summary>
        /// Backing fields for the setting properties that follow. Each setter updates its field
        /// first, so code it calls that reads the property already sees the new value.
        /// </summary>
        private bool _bCategoriesSorted;
        private int _iDisplayLines;
        private int _iTreeImageSize;
        private double _dOpacity;
        private int _iItemBorderWidth;
        private int _iItemSpacing;
        private int _iTreeIndent;
        private int _iTreeItemHeight;
        private int _iImageDimension;
        private bool _bShowHoverImage;
        private Size _MaxHoverImageSize;
        private bool _bSort;
        private int _iHistoryEntries;
        private ushort _iPrpcPort;
        private ushort _iDrpcPort;
        private bool _bAutoSubdir;
        private bool _bAutoClear;
        private bool _bShowFilenames;
        private bool _bAlwaysontop;
        private string _sPoserPath;
        private bool _bPRPCdScriptExecution;
        private bool _bPRPCdAutorun;
        private bool _bPRPCdScriptByShortcut;
        private string _sPRPCdScriptPath;
        private string _sRuntimeFolder1;
        private string _sRuntimeFolder2;
        private string _sRuntimeFolder3;
        private string _sRuntimeFolder4;
        private bool _bRuntimeFolder1ShortCut;
        private bool _bRuntimeFolder2ShortCut;
        private bool _bRuntimeFolder3ShortCut;
        private bool _bRuntimeFolder4ShortCut;
        private bool _bEnableFolder;
        private bool _bShowStatusBar;
        private bool _bShowToolStripAutoConform;
        private bool _bShowToolStripItemInfo;
        private bool _bShowToolStripSave;
        private int _iLibraryDisplayLayout;
        private int _iLibraryTaglistLayout;
        private bool _bShowInTrayOnly;
        private bool _bCollapseOnLostFocus;
        private bool _bEnableClipboard;
        private bool _bUseP7ContentCollectionTools;
        private bool _bLoadViaContentCollection;
        private string _sPoserContentCollectionVersion;
        private bool _bUsePythonTab;
        private bool _bRunPythonViaPRPC;
        private bool _bCarraraFileImport;
        private bool _bCarraraImportPose;
        private bool _bCarraraImportCloth;
        private Keys _kCarraraSCImportChar;
        private bool _bCarraraSCImportAlt;
        private bool _bCarraraSCImportCtrl;
        private bool _bCarraraSCImportShift;
        private Point _pCarraraPoseButton;
        private bool _bShowHiddenFolders;
        private bool _bEnableDAZStudio;
        private Keys _kDAZSCImportChar;
        private bool _bDAZSCImportAlt;
        private bool _bDAZSCImportCtrl;
        private bool _bDAZSCImportShift;
        private bool _bEnableDRPC;
        private Keys _kCarrara6ImportFileType1;
        private Keys _kCarrara6ImportFileType2;
        private Keys _kCarrara6ImportFileType3;
        private Keys _kCarrara6ImportButtonRegular;
        private Keys _kCarrara6ImportButtonClip;
        private Keys _kCarrara6ImportShortcut;
        private bool _bCarrara6ImportFileType1;
        private bool _bCarrara6ImportFileType2;
        private bool _bCarrara6ImportFileType3;
        private bool _bCarrara6ImportButtonRegular;
        private bool _bCarrara6ImportButtonClip;
        private Point _pCarrara6ButtonLocation;
        private bool _bAutostartBackgroundIndexer;
        private bool _bFolderEntryForBackgroundIndexer;
        private bool _bEnablePoser8;
        private bool _bUseQueue;
        private bool _bAutoMagnetize;
        private bool _bMorphScale;
        private bool _bEnablePRPC;
        private int _iDefaultActionLoad;
        private int _iDefaultActionCarrara;
        private bool _bSyncedLibrary;

        /// <summary>
        /// Setting a control from a setter re-enters through that control's change handler, which
        /// assigns the same value again. Checkbox, numeric and text controls raise their change
        /// event only on a real change, so the round trip ends after one step. This holds for every
        /// property below that writes back to its control.
        /// </summary>
        private bool bCategoriesSorted
        {
            get { return _bCategoriesSorted; }
            // Sorting applies to the category tree and to both library trees. The value is
            // exported under "bSortCategories", not under the property's name.
            // tvSettings_MouseDown disables the move up and move down entries while sorted,
            // because a sorted tree reorders nodes itself.
            set { _bCategoriesSorted = value; cbCategoriesSorted.Checked = value; tvSettings.Sorted = tvLibrary.Sorted = tvUSLibrary.Sorted = value; Util.Export("bSortCategories", value); }
        }

        private Color cDisplayBackground
        {
            get { return colDisplayBackground; }
            set { colDisplayBackground = value; milBrowser.cDisplayBackground = value; Util.Export("cDisplayBackground", value); }
        }

        private Color cDisplayFont
        {
            get { return colDisplayFont; }
            set { colDisplayFont = value; milBrowser.cDisplayFont = value; Util.Export("cDisplayFont", value); }
        }

        private Font fntDisplay
        {
            get { return fontDisplay; }
            set { fontDisplay = value; milBrowser.fntLabel = value; Util.Export("fontDisplay", value); }
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside its Minimum..Maximum, so
        /// a value restored into this or any other NumericUpDown-backed property must fit the
        /// control's range.
        /// </summary>
        private int iDisplayLines
        {
            get { return _iDisplayLines; }
            set { _iDisplayLines = value; nudDisplayLines.Value = value; milBrowser.iDisplayLines = value; Util.Export("intDisplayLines", value); }
        }

        private Font fntTrees
        {
            get { return fontTrees; }
            // ApplyTreeLayout reads fntTrees, cTrees and the other tree properties, so the field
            // is assigned before the call.
            set { fontTrees = value; ApplyTreeLayout(); Util.Export("fontTrees", value); }
        }

        private Color cTrees
        {
            get { return colTrees; }
            set { colTrees = value; ApplyTreeLayout(); Util.Export("cTrees", value); }
        }

        private Color cTreesBackground
        {
            get { return colTreesBackground; }
            set { colTreesBackground = value; ApplyTreeLayout(); Util.Export("cTreesBackground", value); }
        }

        private int iTreeImageSize
        {
            get { return _iTreeImageSize; }
            // SetTreeImageSize reads _iTreeImageSize as well as its argument; assigning the field
            // first keeps the two equal.
            set { _iTreeImageSize = value; SetTreeImageSize(value); Util.Export("iTreeImageSize", value); }
        }

        private Color cContentAreaBackground
        {
            get { return colContentAreaBackground; }
            set { colContentAreaBackground = value; milBrowser.cContentAreaBackground = value; Util.Export("cContentAreaBackground", value); }
        }

        private Color cReferenced
        {
            get { return colReferenced; }
            // Both reference colours repaint the whole category tree, because any node may be a
            // referer or a referenced category.
            set { colReferenced = value; ColorCategoryNodes(tvSettings.Nodes); Util.Export("cReferenced", value); }
        }

        private Color cReferences
        {
            get { return colReferences; }
            set { colReferences = value; ColorCategoryNodes(tvSettings.Nodes); Util.Export("cReferences", value); }
        }

        private Color cCamera
        {
            get { return colCamera; }
            // SetBorderColor colours the settings button and the thumbnail border of each listed
            // extension. The same pattern repeats for every file type below.
            set { colCamera = value; SetBorderColor(btCamera, value, extCamera); Util.Export("cCamera", value); }
        }

        private Color cCharacter
        {
            get { return colCharacter; }
            set { colCharacter = value; SetBorderColor(btCharacter, value, extCharacter); Util.Export("cCharacter", value); }
        }

        private Color cFace
        {
            get { return colFace; }
            set { colFace = value; SetBorderColor(btFace, value, extFace); Util.Export("cFace", value); }
        }

        private Color cHair
        {
            get { return colHair; }
            set { colHair = value; SetBorderColor(btHair, value, extHair); Util.Export("cHair", value); }
        }

        private Color cHand
        {
            get { return colHand; }
            set { colHand = value; SetBorderColor(btHand, value, extHand); Util.Export("cHand", value); }
        }

        private Color cLight
        {
            get { return colLight; }
            set { colLight = value; SetBorderColor(btLight, value, extLight); Util.Export("cLight", value); }
        }

        private Color cMaterial
        {
            get { return colMaterial; }
            set { colMaterial = value; SetBorderColor(btMaterials, value, extMaterial); Util.Export("cMaterial", value); }
        }

        private Color cPose
        {
            get { return colPose; }
            set { colPose = value; SetBorderColor(btPose, value, extPose); Util.Export("cPose", value); }
        }

        private Color cProp
        {
            get { return colProp; }
            set { colProp = value; SetBorderColor(btProps, value, extProp); Util.Export("cProp", value); }
        }

        private Color cScene
        {
            get { return colScene; }
            set { colScene = value; SetBorderColor(btScene, value, extScene); Util.Export("cScene", value); }
        }

        private Color cImage
        {
            get { return colImage; }
            set { colImage = value; SetBorderColor(btImage, value, extImage); Util.Export("cImage", value); }
        }

        private Color cStudio
        {
            get { return colStudio; }
            set { colStudio = value; SetBorderColor(btStudio, value, extStudio); Util.Export("cStudio", value); }
        }

        private Color cUserDefined
        {
            get { return colUserDefined; }
            // The user-defined colour covers the extensions listed at the moment of setting.
            // btFileExtensionAdd gives a newly added extension the current colour itself.
            set { colUserDefined = value; SetBorderColor(btUserDefined, value, UserDefinedExtensions()); Util.Export("cUserDefined", value); }
        }

        private Color cSelectedImage
        {
            get { return colSelectedImage; }
            // The selection colour has no extensions; it only colours its button and goes to
            // milBrowser.
            set { colSelectedImage = value; btSelection.BackColor = value; milBrowser.colorSelectedImage = value; Util.Export("cSelectedImage", value); }
        }

        private double dOpacity
        {
            get { return _dOpacity; }
            // Opacity runs from 0 to 1 and the trackbar from 0 to 100. For example, 0.37 puts the
            // trackbar at 37, and tbarOpacity_ValueChanged divides by 100 on the way back.
            set { _dOpacity = value; tbarOpacity.Value = (int)Math.Round(value * 100); Opacity = value; Util.Export("dOpacity", value); }
        }

        private int iItemBorderWidth
        {
            get { return _iItemBorderWidth; }
            set { _iItemBorderWidth = value; nudWidth.Value = value; milBrowser.iItemBorderWidth = value; Util.Export("intItemBorderWidth", value); }
        }

        private int iItemSpacing
        {
            get { return _iItemSpacing; }
            set { _iItemSpacing = value; nudSpacing.Value = value; milBrowser.iItemSpacing = value; Util.Export("intItemSpacing", value); }
        }

        private int iTreeIndent
        {
            get { return _iTreeIndent; }
            set { _iTreeIndent = value; nudTreeIndent.Value = value; ApplyTreeLayout(); Util.Export("iTreeIndent", value); }
        }

        private int iTreeItemHeight
        {
            get { return _iTreeItemHeight; }
            set { _iTreeItemHeight = value; nudTreeItemHeight.Value = value; ApplyTreeLayout(); Util.Export("iTreeItemHeight", value); }
        }

        private int iImageDimension
        {
            get { return _iImageDimension; }
            set { _iImageDimension = value; nudDimension.Value = value; milBrowser.iImageDimension = value; Util.Export("iImageDimension", value); }
        }

        private bool bShowHoverImage
        {
            get { return _bShowHoverImage; }
            set { _bShowHoverImage = value; cbHoverImageEnabled.Checked = tsmiShowHoverImage.Checked = value; Util.Export("bShowHoverImage", value); }
        }

        private Size MaxHoverImageSize
        {
            get { return _MaxHoverImageSize; }
            // A width or height of 0 tells ShowPreviewImage to use the size of plContainerTabs in
            // that direction.
            set { _MaxHoverImageSize = value; nudHoverImageWidth.Value = value.Width; nudHoverImageHeight.Value = value.Height; Util.Export("sizeMaxHoverImageSize", value); }
        }

        private bool bSort
        {
            get { return _bSort; }
            set { _bSort = value; tsmiSort.Checked = value; milBrowser.bSort = value; Util.Export("bSort", value); }
        }

        private int iHistoryEntries
        {
            get { return _iHistoryEntries; }
            set { _iHistoryEntries = value; nudHistoryEntries.Value = value; milBrowser.iHistoryEntries = value; Util.Export("iHistoryEntries", value); }
        }

        private ushort iPrpcPort
        {
            get { return _iPrpcPort; }
            // Port of the local PRPC listener that SendRpcRequest connects to; the DRPC port below
            // is used the same way by LoadIntoDAZStudio.
            set { _iPrpcPort = value; nudPrpcPort.Value = value; Util.Export("iPrpcPort", value); }
        }

        private ushort iDrpcPort
        {
            get { return _iDrpcPort; }
            set { _iDrpcPort = value; nudDrpcPort.Value = value; Util.Export("iDrpcPort", value); }
        }

        private bool bAutoSubdir
        {
            get { return _bAutoSubdir; }
            // The library and content context menus each have their own entry for the option, and
            // both are checked together. The same applies to bAutoClear, bShowFilenames and
            // bAlwaysontop.
            set { _bAutoSubdir = value; tsmiAutoSubfolder.Checked = tsmiAutoSubfolderLibrary.Checked = value; Util.Export("bAutoSubdir", value); }
        }

        private bool bAutoClear
        {
            get { return _bAutoClear; }
            set { _bAutoClear = value; tsmiAutoClearDisplay.Checked = tsmiAutoClearDisplayLibrary.Checked = value; Util.Export("bAutoClear", value); }
        }

        private bool bShowFilenames
        {
            get { return _bShowFilenames; }
            set { _bShowFilenames = value; tsmiShowFilenames.Checked = tsmiShowFilenamesLibrary.Checked = value; milBrowser.ShowFilenames = value; Util.Export("bShowFilenames", value); }
        }

        private bool bAlwaysontop
        {
            get { return _bAlwaysontop; }
            set { _bAlwaysontop = value; tsmiAlwaysOnTop.Checked = tsmiAlwaysOnTopLibrary.Checked = value; TopMost = value; Util.Export("bAlwaysontop", value); }
        }

        private string sPoserPath
        {
            get { return _sPoserPath; }
            set { _sPoserPath = value; tbPoserLocation.Text = milBrowser.sPoserPath = value; Util.Export("sPoserPath", value); }
        }

        private bool bPRPCdScriptExecution
        {
            get { return _bPRPCdScriptExecution; }
            // Script execution switches the visibility, not the enabled state, of the two
            // run-script entries, so they disappear from both menus when off.
            set { _bPRPCdScriptExecution = value; cbPRPCdScriptExecution.Checked = tsmiPRPCdScriptExecution.Visible = tsmiPRPCdScriptExecutionLibrary.Visible = value; Util.Export("bPRPCdScriptExecution", value); }
        }

        private bool bPRPCdAutorun
        {
            get { return _bPRPCdAutorun; }
            set { _bPRPCdAutorun = value; cbPRPCdAutorun.Checked = value; Util.Export("bPRPCdAutorun", value); }
        }

        private bool bPRPCdScriptByShortcut
        {
            get { return _bPRPCdScriptByShortcut; }
            set { _bPRPCdScriptByShortcut = value; cbPRPCdScriptByShortcut.Checked = value; Util.Export("bPRPCdScriptByShortcut", value); }
        }

        private string sPRPCdScriptPath
        {
            get { return _sPRPCdScriptPath; }
            set { _sPRPCdScriptPath = value; tbPRPCdScriptPath.Text = value; Util.Export("sPRPCdScriptPath", value); }
        }

        private string sRuntimeFolder1
        {
            get { return _sRuntimeFolder1; }
            set { _sRuntimeFolder1 = value; tbRuntimeFolder1.Text = value; Util.Export("sRuntimeFolder1", value); }
        }

        private string sRuntimeFolder2
        {
            get { return _sRuntimeFolder2; }
            set { _sRuntimeFolder2 = value; tbRuntimeFolder2.Text = value; Util.Export("sRuntimeFolder2", value); }
        }

        private string sRuntimeFolder3
        {
            get { return _sRuntimeFolder3; }
            set { _sRuntimeFolder3 = value; tbRuntimeFolder3.Text = value; Util.Export("sRuntimeFolder3", value); }
        }

        private string sRuntimeFolder4
        {
            get { return _sRuntimeFolder4; }
            set { _sRuntimeFolder4 = value; tbRuntimeFolder4.Text = value; Util.Export("sRuntimeFolder4", value); }
        }

        private bool bRuntimeFolder1ShortCut
        {
            get { return _bRuntimeFolder1ShortCut; }
            set { _bRuntimeFolder1ShortCut = value; cbRuntimeFolderShortcut1.Checked = value; Util.Export("bRuntimeFolder1ShortCut", value); }
        }

        private bool bRuntimeFolder2ShortCut
        {
            get { return _bRuntimeFolder2ShortCut; }
            set { _bRuntimeFolder2ShortCut = value; cbRuntimeFolderShortcut2.Checked = value; Util.Export("bRuntimeFolder2ShortCut", value); }
        }

        private bool bRuntimeFolder3ShortCut
        {
            get { return _bRuntimeFolder3ShortCut; }
            set { _bRuntimeFolder3ShortCut = value; cbRuntimeFolderShortcut3.Checked = value; Util.Export("bRuntimeFolder3ShortCut", value); }
        }

        private bool bRuntimeFolder4ShortCut
        {
            get { return _bRuntimeFolder4ShortCut; }
            set { _bRuntimeFolder4ShortCut = value; cbRuntimeFolderShortcut4.Checked = value; Util.Export("bRuntimeFolder4ShortCut", value); }
        }

        private bool bEnableFolder
        {
            get { return _bEnableFolder; }
            // Load-related options call CheckLoadApplication, which re-enables the matching
            // entries and recomputes whether "Load" itself is enabled.
            set { _bEnableFolder = value; cbEnableFolders.Checked = value; CheckLoadApplication(); Util.Export("bEnableFolder", value); }
        }

        private bool bShowStatusBar
        {
            get { return _bShowStatusBar; }
            // The status strip sits in tspContentBottom, so the panel's parent is laid out again
            // to resize the content area.
            set { _bShowStatusBar = value; cbShowStatusBar.Checked = tsStatus.Visible = value; tspContentBottom.Parent.PerformLayout(); Util.Export("bShowStatusBar", value); }
        }

        private bool bShowToolStripAutoConform
        {
            get { return _bShowToolStripAutoConform; }
            set { _bShowToolStripAutoConform = value; cbShowToolStripAutoConform.Checked = tsAutoConform.Visible = value; Util.Export("bShowToolStripAutoConform", value); }
        }

        private bool bShowToolStripItemInfo
        {
            get { return _bShowToolStripItemInfo; }
            set { _bShowToolStripItemInfo = value; cbShowToolStripItemInfo.Checked = tsItemInfo.Visible = value; Util.Export("bShowToolStripItemInfo", value); }
        }

        private bool bShowToolStripSave
        {
            get { return _bShowToolStripSave; }
            set { _bShowToolStripSave = value; cbShowToolStripSave.Checked = tsSave.Visible = value; Util.Export("bShowToolStripSave", value); }
        }

        private int iLibraryDisplayLayout
        {
            get { return _iLibraryDisplayLayout; }
            // The value is an index into arbLibraryDisplayLayout and must be valid. ArrangeLayout
            // reads it as 0 and 1 for side by side, 2 and 3 for stacked, with the library first
            // for 0 and 2.
            set { _iLibraryDisplayLayout = value; arbLibraryDisplayLayout[value].Checked = true; ArrangeLayout(); Util.Export("iLibraryDisplayLayout", value); }
        }

        private int iLibraryTaglistLayout
        {
            get { return _iLibraryTaglistLayout; }
            // The value is an index into arbLibraryTaglistLayout: 0 hides the tag list, values
            // below 3 are side by side, and 2 and 4 put the tag list first.
            set { _iLibraryTaglistLayout = value; arbLibraryTaglistLayout[value].Checked = true; ArrangeLayout(); Util.Export("iLibraryTaglistLayout", value); }
        }

        private bool bShowInTrayOnly
        {
            get { return _bShowInTrayOnly; }
            // Tray-only mode hides the taskbar button and shows the tray icon. Form1_SizeChanged
            // then hides the window when it is minimized.
            set { _bShowInTrayOnly = value; cbUseTrayIcon.Checked = notifyIcon1.Visible = value; ShowInTaskbar = !value; Util.Export("bShowInTrayOnly", value); }
        }

        private bool bCollapseOnLostFocus
        {
            get { return _bCollapseOnLostFocus; }
            set { _bCollapseOnLostFocus = value; cbCollapseWhenNotFocused.Checked = value; Util.Export("bCollapseOnLostFocus", value); }
        }

        private bool bEnableClipboard
        {
            get { return _bEnableClipboard; }
            set { _bEnableClipboard = value; cbEnableClipboard.Checked = value; CheckLoadApplication(); Util.Export("bEnableClipboard", value); }
        }

        private bool bUseP7ContentCollectionTools
        {
            get { return _bUseP7ContentCollectionTools; }
            set { _bUseP7ContentCollectionTools = value; cbUseP7ContentCollectionTools.Checked = value; CheckLoadApplication(); Util.Export("bUseP7ContentCollectionTools", value); }
        }

        private bool bLoadViaContentCollection
        {
            get { return _bLoadViaContentCollection; }
            set { _bLoadViaContentCollection = value; cbLoadViaContentCollection.Checked = value; CheckLoadApplication(); Util.Export("bLoadViaContentCollection", value); }
        }

        private string sPoserContentCollectionVersion
        {
            get { return _sPoserContentCollectionVersion; }
            set { _sPoserContentCollectionVersion = value; tbPoserContentCollectionVersion.Text = value; CheckLoadApplication(); Util.Export("sPoserContentCollectionVersion", value); }
        }

        private bool bUsePythonTab
        {
            get { return _bUsePythonTab; }
            set { _bUsePythonTab = value; cbUsePythonTab.Checked = value; ShowPythonTab(value); Util.Export("bUsePythonTab", value); }
        }

        private bool bRunPythonViaPRPC
        {
            get { return _bRunPythonViaPRPC; }
            set { _bRunPythonViaPRPC = value; cbRunPythonViaPRPC.Checked = value; Util.Export("bRunPythonViaPRPC", value); }
        }

        private bool bCarraraFileImport
        {
            get { return _bCarraraFileImport; }
            set { _bCarraraFileImport = value; cbCarraraFileImport.Checked = value; CheckLoadApplication(); Util.Export("bCarraraFileImport", value); }
        }

        private bool bCarraraImportPose
        {
            get { return _bCarraraImportPose; }
            set { _bCarraraImportPose = value; cbCarraraImportPose.Checked = value; CheckLoadApplication(); Util.Export("bCarraraImportPose", value); }
        }

        private bool bCarraraImportCloth
        {
            get { return _bCarraraImportCloth; }
            set { _bCarraraImportCloth = value; cbCarraraImportCloth.Checked = value; CheckLoadApplication(); Util.Export("bCarraraImportCloth", value); }
        }

        private Keys kCarraraSCImportChar
        {
            get { return _kCarraraSCImportChar; }
            // The key is exported as an int under an "i"-prefixed name, while the kCarrara6
            // properties export the Keys value itself.
            set { _kCarraraSCImportChar = value; sctbCarraraSCImportChar.Keys = value; Util.Export("iCarraraSCImportChar", (int)value); }
        }

        private bool bCarraraSCImportAlt
        {
            get { return _bCarraraSCImportAlt; }
            set { _bCarraraSCImportAlt = value; sctbCarraraSCImportChar.Alt = value; Util.Export("bCarraraSCImportAlt", value); }
        }

        private bool bCarraraSCImportCtrl
        {
            get { return _bCarraraSCImportCtrl; }
            set { _bCarraraSCImportCtrl = value; sctbCarraraSCImportChar.Ctrl = value; Util.Export("bCarraraSCImportCtrl", value); }
        }

        private bool bCarraraSCImportShift
        {
            get { return _bCarraraSCImportShift; }
            set { _bCarraraSCImportShift = value; sctbCarraraSCImportChar.Shift = value; Util.Export("bCarraraSCImportShift", value); }
        }

        private Point pCarraraPoseButton
        {
            get { return _pCarraraPoseButton; }
            // Client coordinates inside the window of the Carrara process, taken by
            // GetCarraraButtonLocation. No control shows it, so the setter only exports it.
            set { _pCarraraPoseButton = value; Util.Export("pCarraraPoseButton", value); }
        }

        private bool bShowHiddenFolders
        {
            get { return _bShowHiddenFolders; }
            // The checkbox asks the opposite question ("ignore hidden folders"), so its value is
            // inverted. The setting is also copied into Util.ShowHiddenFolders for the folder
            // readers.
            set { _bShowHiddenFolders = value; cbIgnoreHiddenFolders.Checked = !value; Util.ShowHiddenFolders = value; Util.Export("bShowHiddenFolders", value); }
        }

        private bool bEnableDAZStudio
        {
            get { return _bEnableDAZStudio; }
            set { _bEnableDAZStudio = value; cbEnableDAZStudio.Checked = value; CheckLoadApplication(); Util.Export("bEnableDAZStudio", value); }
        }

        private Keys kDAZSCImportChar
        {
            get { return _kDAZSCImportChar; }
            set { _kDAZSCImportChar = value; sctbDAZSCImportChar.Keys = value; Util.Export("iDAZSCImportChar", (int)value); }
        }

        private bool bDAZSCImportAlt
        {
            get { return _bDAZSCImportAlt; }
            set { _bDAZSCImportAlt = value; sctbDAZSCImportChar.Alt = value; Util.Export("bDAZSCImportAlt", value); }
        }

        private bool bDAZSCImportCtrl
        {
            get { return _bDAZSCImportCtrl; }
            set { _bDAZSCImportCtrl = value; sctbDAZSCImportChar.Ctrl = value; Util.Export("bDAZSCImportCtrl", value); }
        }

        private bool bDAZSCImportShift
        {
            get { return _bDAZSCImportShift; }
            set { _bDAZSCImportShift = value; sctbDAZSCImportChar.Shift = value; Util.Export("bDAZSCImportShift", value); }
        }

        private bool bEnableDRPC
        {
            get { return _bEnableDRPC; }
            set { _bEnableDRPC = value; cbEnableDRPC.Checked = value; CheckLoadApplication(); Util.Export("bEnableDRPC", value); }
        }

        private Keys kCarrara6ImportFileType1
        {
            get { return _kCarrara6ImportFileType1; }
            set { _kCarrara6ImportFileType1 = value; sctbCarrara6ImportFileType1.Keys = value; Util.Export("kCarrara6ImportFileType1", value); }
        }

        private Keys kCarrara6ImportFileType2
        {
            get { return _kCarrara6ImportFileType2; }
            set { _kCarrara6ImportFileType2 = value; sctbCarrara6ImportFileType2.Keys = value; Util.Export("kCarrara6ImportFileType2", value); }
        }

        private Keys kCarrara6ImportFileType3
        {
            get { return _kCarrara6ImportFileType3; }
            set { _kCarrara6ImportFileType3 = value; sctbCarrara6ImportFileType3.Keys = value; Util.Export("kCarrara6ImportFileType3", value); }
        }

        private Keys kCarrara6ImportButtonRegular
        {
            get { return _kCarrara6ImportButtonRegular; }
            set { _kCarrara6ImportButtonRegular = value; sctbCarrara6ImportButtonRegular.Keys = value; Util.Export("kCarrara6ImportButtonRegular", value); }
        }

        private Keys kCarrara6ImportButtonClip
        {
            get { return _kCarrara6ImportButtonClip; }
            set { _kCarrara6ImportButtonClip = value; sctbCarrara6ImportButtonClip.Keys = value; Util.Export("kCarrara6ImportButtonClip", value); }
        }

        private Keys kCarrara6ImportShortcut
        {
            get { return _kCarrara6ImportShortcut; }
            // The Carrara 6 import shortcut is part of the test that enables tsmiLoadCarrara6,
            // hence the CheckLoadApplication call.
            set { _kCarrara6ImportShortcut = value; sctbCarrara6ImportShortcut.Keys = value; CheckLoadApplication(); Util.Export("kCarrara6ImportShortcut", value); }
        }

        private bool bCarrara6ImportFileType1
        {
            get { return _bCarrara6ImportFileType1; }
            set { _bCarrara6ImportFileType1 = value; cbCarrara6ImportFileType1.Checked = value; CheckLoadApplication(); Util.Export("bCarrara6ImportFileType1", value); }
        }

        private bool bCarrara6ImportFileType2
        {
            get { return _bCarrara6ImportFileType2; }
            set { _bCarrara6ImportFileType2 = value; cbCarrara6ImportFileType2.Checked = value; CheckLoadApplication(); Util.Export("bCarrara6ImportFileType2", value); }
        }

        private bool bCarrara6ImportFileType3
        {
            get { return _bCarrara6ImportFileType3; }
            set { _bCarrara6ImportFileType3 = value; cbCarrara6ImportFileType3.Checked = value; CheckLoadApplication(); Util.Export("bCarrara6ImportFileType3", value); }
        }

        private bool bCarrara6ImportButtonRegular
        {
            get { return _bCarrara6ImportButtonRegular; }
            set { _bCarrara6ImportButtonRegular = value; cbCarrara6ImportButtonRegular.Checked = value; CheckLoadApplication(); Util.Export("bCarrara6ImportButtonRegular", value); }
        }

        private bool bCarrara6ImportButtonClip
        {
            get { return _bCarrara6ImportButtonClip; }
            set { _bCarrara6ImportButtonClip = value; cbCarrara6ImportButtonClip.Checked = value; CheckLoadApplication(); Util.Export("bCarrara6ImportButtonClip", value); }
        }

        private Point pCarrara6ButtonLocation
        {
            get { return _pCarrara6ButtonLocation; }
            set { _pCarrara6ButtonLocation = value; Util.Export("pCarrara6ButtonLocation", value); }
        }

        private bool bAutostartBackgroundIndexer
        {
            get { return _bAutostartBackgroundIndexer; }
            set { _bAutostartBackgroundIndexer = value; cbAutostartBackgroundIndexer.Checked = value; Util.Export("bAutostartBackgroundIndexer", value); }
        }

        private bool bFolderEntryForBackgroundIndexer
        {
            get { return _bFolderEntryForBackgroundIndexer; }
            set { _bFolderEntryForBackgroundIndexer = value; cbFolderEntryForBackgroundIndexer.Checked = value; Util.Export("bFolderEntryForBackgroundIndexer", value); }
        }

        private bool bEnablePoser8
        {
            get { return _bEnablePoser8; }
            set { _bEnablePoser8 = value; cbEnablePoser8.Checked = value; CheckLoadApplication(); Util.Export("bEnablePoser8", value); }
        }

        private bool bUseQueue
        {
            get { return _bUseQueue; }
            // Queued loading is decided by milBrowser, which receives the flag here.
            set { _bUseQueue = value; tsmiUseQueue.Checked = milBrowser.UseQueue = value; Util.Export("bUseQueue", value); }
        }

        private bool bAutoMagnetize
        {
            get { return _bAutoMagnetize; }
            set { _bAutoMagnetize = value; tsmiAutoMagnetize.Checked = tsbAutoMagnetize.Checked = value; Util.Export("bAutoMagnetize", value); }
        }

        private bool bMorphScale
        {
            get { return _bMorphScale; }
            set { _bMorphScale = value; tsmiMorphScale.Checked = tsbMorphScale.Checked = value; Util.Export("bMorphScale", value); }
        }

        private bool bEnablePRPC
        {
            get { return _bEnablePRPC; }
            set { _bEnablePRPC = value; cbEnablePRPC.Checked = value; CheckLoadApplication(); Util.Export("bEnablePRPC", value); }
        }

        private int iDefaultActionLoad
        {
            get { return _iDefaultActionLoad; }
            // The index into LoadItems of the entry that double-click and LoadWithApp use.
            // CheckLoadApplication shows it in bold.
            set { _iDefaultActionLoad = value; CheckLoadApplication(); Util.Export("iDefaultActionLoad", value); }
        }

        /// <summary>
        /// Index into LoadCarraraItems: 0 is the import entry, 1 the cloth entry.
        /// </summary>
        private int iDefaultActionCarrara
        {
            get { return _iDefaultActionCarrara; }
            set { _iDefaultActionCarrara = value; CheckLoadApplication(); Util.Export("iDefaultActionCarrara", value); }
        }

        private bool bSyncedLibrary
        {
            get { return _bSyncedLibrary; }
            // True shows tvLibrary (index-based) and hides tvUSLibrary (disk-based); LibraryTree
            // follows the same switch.
            set { _bSyncedLibrary = value; tvLibrary.Visible = tsmiUseSyncedLibrary.Checked = tsmiUseSyncedLibraryLibrary.Checked = value; tvUSLibrary.Visible = !value; Util.Export("bSyncedLibrary", value); }
        }

        /// <summary>
        /// Extensions of each file type: its border colour and its type menu
        /// </summary>
        private static readonly string[] extCamera = { ".cm2", ".cmz" };
        private static readonly string[] extCharacter = { ".cr2", ".crz" };
        private static readonly string[] extFace = { ".fc2", ".fcz" };
        private static readonly string[] extHair = { ".hr2", ".hrz" };
        private static readonly string[] extHand = { ".hd2", ".hdz" };
        private static readonly string[] extLight = { ".lt2", ".ltz" };
        private static readonly string[] extMaterial = { ".mt5", ".mz5", ".mc6", ".mcz" };
        private static readonly string[] extPose = { ".pz2", ".p2z" };
        private static readonly string[] extProp = { ".pp2", ".ppz" };
        private static readonly string[] extScene = { ".pz3", ".pzz" };
        private static readonly string[] extImage = { ".jpg", ".avi" };
        private static readonly string[] extStudio = { ".daz", ".ds", ".dsb", ".dsa", ".dse", ".dae", ".dsf", ".gfa" };

        private void SetBorderColor(Button bt, Color c, params string[] Extensions)
        {
            bt.BackColor = c;
            foreach (string ext in Extensions)
            {
                // An extension missing from alPoserFiles is skipped, so colouring a type never
                // adds it to the list.
                int i = alPoserFiles.IndexOf(ext);
                if (i >= 0)
                    alBorderColor[i] = c;
            }
            // Repaints the content area so the thumbnails pick up the new border colour.
            milBrowser.Invalidate();
        }

        private string[] UserDefinedExtensions()
        {
            // The list box holds extensions without a dot, as btFileExtensionAdd stores them. For
            // example, "obj" becomes ".obj"; an empty list gives an empty array.
            List<string> l = new List<string>();
            foreach (string ext in lbUserDefinedExtensions.Items)
                l.Add("." + ext);
            return l.ToArray();
        }

        private void ApplyTreeLayout()
        {
            // Null font, zero indent and zero item height each leave the tree's current value in
            // place, so settings that were never chosen keep the defaults.
            foreach (TreeView tv in new TreeView[] { tvLibrary, tvUSLibrary, tvExplorer, tvSettings, tvKeyboardShortcuts, myPythonTree.tvPython })
            {
                if (fntTrees != null) tv.Font = fntTrees;
                tv.ForeColor = cTrees;
                tv.BackColor = cTreesBackground;
                if (iTreeIndent > 0) tv.Indent = iTreeIndent;
                if (iTreeItemHeight > 0) tv.ItemHeight = iTreeItemHeight;
            }
            // The menu edit trees expose their tree's look through their own properties and get
            // the same values.
            foreach (MenuEditTree met in new MenuEditTree[] { metContent, metLibrary })
            {
                if (fntTrees != null) met.TreeFont = fntTrees;
                met.TreeForeColor = cTrees;
                met.TreeBackColor = cTreesBackground;
                if (iTreeIndent > 0) met.TreeIndent = iTreeIndent;
                if (iTreeItemHeight > 0) met.TreeItemHeight = iTreeItemHeight;
            }
            // The two tag trees get font and colours only; indent and item height are not applied
            // to them.
            if (fntTrees != null) myTagTree.Font = myTagAccessTree.Font = fntTrees;
            myTagTree.ForeColor = myTagAccessTree.ForeColor = cTrees;
            myTagTree.BackColor = myTagAccessTree.BackColor = cTreesBackground;
        }

        private void SetTreeImageSize(int size)
        {
            // Exactly one radio button is checked for the sizes 0, 16, 32, 48 and 64; any other
            // size leaves all of them unchecked.
            rbTreeIconsNone.Checked = size == 0;
            rbTreeIcons16.Checked = size == 16;
            rbTreeIcons32.Checked = size == 32;
            rbTreeIcons48.Checked = size == 48;
            rbTreeIcons64.Checked = size == 64;
            // The images are dropped and then reloaded by LoadTreeImages at the new size. A size
            // of 0 leaves ImageSize untouched.
            ilTrees.Images.Clear();
            if (size > 0)
                ilTrees.ImageSize = new Size(size, size);
            LoadTreeImages();
            // With no icon size the trees get no ImageList, which removes the icons from every
            // node.
            tvSettings.ImageList = tvLibrary.ImageList = tvUSLibrary.ImageList = _iTreeImageSize > 0 ? ilTrees : null;
        }

        private void CheckLoadApplication()
        {
            // Created on the first call only; array positions carry the meaning of the stored
            // default indices.
            if (LoadItems == null)
            {
                LoadItems = new ToolStripMenuItem[] { tsmiLoadCarrara, tsmiCopyToClipboard, tsmiCopyToRuntimeFolder, tsmiLoadDAZ, tsmiLoadViaPRPC, tsmiCopy2ContentCollection, tsmiLoadCarrara6, tsmiLoadPoser8 };
                LoadCarraraItems = new ToolStripMenuItem[] { tsmiCarraraLoadImport, tsmiCarraraLoadCloth };
            }
            tsmiLoadViaPRPC.Enabled = bEnablePRPC;
            tsmiLoadPoser8.Enabled = bEnablePoser8;
            // The DAZ entry works with either way of reaching the application: keystrokes or the
            // DRPC request.
            tsmiLoadDAZ.Enabled = bEnableDAZStudio || bEnableDRPC;
            tsmiCopyToClipboard.Enabled = bEnableClipboard;
            tsmiCopyToRuntimeFolder.Enabled = tsmiClearFolders.Enabled = bEnableFolder;
            tsmiCarraraLoadImport.Enabled = bCarraraFileImport;
            tsmiCarraraLoadCloth.Enabled = bCarraraImportCloth;
            tsmiCararaSetPoseButton.Enabled = bCarraraImportPose;
            tsmiLoadCarrara.Enabled = bCarraraFileImport || bCarraraImportCloth || bCarraraImportPose;
            // && binds tighter than ||, so the entry is enabled when a shortcut is set together
            // with at least one "File->Import" type, or when either button type is on. For
            // example, shortcut None with only ButtonRegular checked still enables it.
            tsmiLoadCarrara6.Enabled = kCarrara6ImportShortcut != Keys.None && (bCarrara6ImportFileType1 || bCarrara6ImportFileType2 || bCarrara6ImportFileType3) || bCarrara6ImportButtonRegular || bCarrara6ImportButtonClip;
            tsmiCopy2ContentCollection.Enabled = tsmiCopy2ContentCollectionLibrary.Enabled = tsmiExport2PoserContentCollection.Visible = bUseP7ContentCollectionTools;
            tsmiLoadViaContentCollection.Enabled = bLoadViaContentCollection;
            tsmiCopy2ContentCollection.Text = tsmiCopy2ContentCollectionLibrary.Text = "Copy to Poser " + sPoserContentCollectionVersion + " Content Collection";
            tsmiExport2PoserContentCollection.Text = "Export to Poser " + sPoserContentCollectionVersion + " Content Collection";
            bool bAnyEnabled = false;
            for (int i = 0; i < LoadItems.Length; i++)
            {
                // A new Font is built on every call so that exactly the default entry is bold and
                // all others are regular.
                LoadItems[i].Font = new Font(LoadItems[i].Font, i == iDefaultActionLoad ? FontStyle.Bold : FontStyle.Regular);
                bAnyEnabled |= LoadItems[i].Enabled;
            }
            for (int i = 0; i < LoadCarraraItems.Length; i++)
                LoadCarraraItems[i].Font = new Font(LoadCarraraItems[i].Font, i == iDefaultActionCarrara ? FontStyle.Bold : FontStyle.Regular);
            // "Load" is enabled when any entry in LoadItems is enabled;
            // tsmiLoadViaContentCollection does not count toward it.
            tsmiLoad.Enabled = bAnyEnabled;
        }

        private void SaveAllSettings()
        {
            // Every value except Hashtable-valued ones is assigned back through the settings
            // indexer before Settings.Save writes the file.
            foreach (System.Configuration.SettingsPropertyValue pv in Advanced_Library.Properties.Settings.Default.PropertyValues)
            {
                if (!(pv.PropertyValue is Hashtable))
                    Advanced_Library.Properties.Settings.Default[pv.Name] = pv.PropertyValue;
            }
            Advanced_Library.Properties.Settings.Default.Save();
        }

        #endregion

        #region Categories and index

        private void LoadXml()
        {
            // Util.LoadOrCreateXml supplies a document even when the categories file does not
            // exist yet.
            XmlDocument xDoc = Util.LoadOrCreateXml(Path.Combine(Util.SettingsPath, Util.LIBRARY_CATEGORIES_XML));
            // The registry is replaced before the nodes are read, because LoadXmlNodes registers
            // every id and referer into it.
            References = new NodeRefs();
            tvSettings.Nodes.Clear();
            string rootName = xDoc.DocumentElement.GetAttribute("name");
            // GetAttribute returns an empty string when the attribute is missing, in which case
            // the root is named "Library".
            MyTreeNode root = new MyTreeNode(rootName.Length > 0 ? rootName : "Library");
            tvSettings.Nodes.Add(root);
            LoadXmlNodes(root, xDoc.DocumentElement);
            // CleanUp runs only after the whole tree is registered, so a referer read before its
            // target has the target available by then.
            References.CleanUp();
            ColorCategoryNodes(tvSettings.Nodes);
            // Only the disk-based library is rebuilt here; SaveXml and the index code rebuild the
            // synced one.
            BuildLibrary();
        }

        private void LoadXmlNodes(MyTreeNode parent, XmlElement xParent)
        {
            foreach (XmlNode xn in xParent.ChildNodes)
            {
                XmlElement xe = xn as XmlElement;
                // Comments, whitespace and other non-element nodes are skipped.
                if (xe == null) continue;
                MyTreeNode node;
                // The element name selects the node kind: "reference" is a folder with a path,
                // "categoryreference" points to another category by number, and any other name is
                // a plain category. A non-numeric referenceId or id makes int.Parse throw
                // FormatException and stops the load.
                if (xe.Name.Equals("reference"))
                    node = new MyTreeNode(xe.GetAttribute("name"), xe.GetAttribute("path"));
                else if (xe.Name.Equals("categoryreference"))
                    node = new MyTreeNode(xe.GetAttribute("name"), int.Parse(xe.GetAttribute("referenceId")));
                else
                    node = new MyTreeNode(xe.GetAttribute("name"));
                if (xe.HasAttribute("id"))
                    node.id = int.Parse(xe.GetAttribute("id"));
                // The node is added to its parent before being registered, so References sees it
                // already placed in the tree.
                parent.Nodes.Add(node);
                // id >= 0 marks a category that category references point to; referenceId >= 0
                // marks a referer. A node can carry both.
                if (node.id >= 0) References.AddLoadReference(node);
                if (node.referenceId >= 0) References.AddLoadReferer(node);
                LoadXmlNodes(node, xe);
            }
        }

        private void SaveXml()
        {
            // Child windows hold only a copy of one node and never write the categories file.
            if (IsChildForm) return;
            XmlDocument xDoc = Util.CreateEmptyXml();
            xDoc.DocumentElement.SetAttribute("name", tvSettings.Nodes[0].Text);
            xDoc.DocumentElement.SetAttribute("version", "1.0");
            // The root's children are written below the document element, and the root's name goes
            // into the document element's name attribute.
            SaveXmlNodes(tvSettings.Nodes[0], xDoc.DocumentElement);
            xDoc.Save(Path.Combine(Util.SettingsPath, Util.LIBRARY_CATEGORIES_XML));
            ColorCategoryNodes(tvSettings.Nodes);
            // Every edit of the category tree ends here, so both library trees are rebuilt to
            // match it.
            BuildSyncedLibrary();
            BuildLibrary();
        }

        private void SaveXmlNodes(TreeNode parent, XmlElement xParent)
        {
            // The foreach casts every node to MyTreeNode; adding any other node type to tvSettings
            // would throw InvalidCastException here.
            foreach (MyTreeNode node in parent.Nodes)
            {
                XmlElement xe;
                // Path is tested first, so a node that has a path is always written as a folder
                // reference.
                if (node.Path != null)
                {
                    xe = xParent.OwnerDocument.CreateElement("reference");
                    xe.SetAttribute("path", node.Path);
                }
                else if (node.referenceId >= 0)
                {
                    xe = xParent.OwnerDocument.CreateElement("categoryreference");
                    xe.SetAttribute("referenceId", node.referenceId.ToString());
                }
                else
                    xe = xParent.OwnerDocument.CreateElement("category");
                xe.SetAttribute("name", node.Text);
                // The id is written only for referenced categories, which keeps the numbers that
                // categoryreference elements point to.
                if (node.id >= 0)
                    xe.SetAttribute("id", node.id.ToString());
                xParent.AppendChild(xe);
                SaveXmlNodes(node, xe);
            }
        }

        /// <summary>
        /// Icons and colours of the category tree by node kind
        /// </summary>
        private void ColorCategoryNodes(TreeNodeCollection nodes)
        {
            foreach (MyTreeNode node in nodes)
            {
                if (node.Path != null)
                    node.ImageKey = "reference.png";
                else if (node.referenceId >= 0)
                    node.ImageKey = "folder_reference.png";
                else
                    node.ImageKey = "folder.png";
                node.SelectedImageKey = node.ImageKey;
                // A referer takes the references colour even when it is also referenced; otherwise
                // referenced categories take the referenced colour, and plain nodes use
                // Color.Empty, which means the tree's own colour.
                node.ForeColor = node.referenceId >= 0 ? NodeColor(cReferences) : node.id >= 0 ? NodeColor(cReferenced) : Color.Empty;
                ColorCategoryNodes(node.Nodes);
            }
        }

        private Color NodeColor(Color c)
        {
            // Transparent is the choice for "no special colour": Color.Empty makes the node use
            // the tree's ForeColor.
            return c == Color.Transparent ? Color.Empty : c;
        }

        private void LoadIndex()
        {
            // The path is built by concatenation, so SettingsPath must end with a separator;
            // btnConfigPathChange_Click makes sure it does.
            if (File.Exists(Util.SettingsPath + Util.FileIndexFilename))
                FileIndex = Util.LoadFileIndex();
            else
                FileIndex = new FileIndexer(Util.CreateEmptyXml());
        }

        private void BuildSyncedLibrary()
        {
            // A child window's tvLibrary holds the node it was opened with and must not be
            // replaced.
            if (IsChildForm) return;
            // BeginUpdate and EndUpdate suppress repainting while the whole tree is rebuilt.
            tvLibrary.BeginUpdate();
            tvLibrary.Nodes.Clear();
            foreach (MyTreeNode category in tvSettings.Nodes[0].Nodes)
            {
                MyLibraryTreeNode node = BuildLibraryCategory(category, category.Text, true);
                // A category reference whose target cannot be found yields null and is left out.
                if (node != null)
                    tvLibrary.Nodes.Add(node);
            }
            // History and Queue are always appended after the categories, as the last two roots.
            AddSpecialNodes(tvLibrary);
            SetLibraryIcons(tvLibrary.Nodes);
            tvLibrary.EndUpdate();
        }

        private MyLibraryTreeNode BuildLibraryCategory(MyTreeNode category, string Text, bool Synced)
        {
            if (category.referenceId >= 0)
            {
                // A category reference is built from its target's content but keeps the referer's
                // own name. For example, a referer "Favourites" to category "Props" shows Props'
                // folders under the name "Favourites".
                MyTreeNode reference = References.GetReference(category);
                // The recursion stays finite as long as the references in place form no loop;
                // tsmiPasteCategoryReference_Click refuses a paste that would create one.
                return reference == null ? null : BuildLibraryCategory(reference, Text, Synced);
            }
            MyLibraryTreeNode node = new MyLibraryTreeNode(Text);
            foreach (MyTreeNode sub in category.Nodes)
            {
                // Folder references become paths of the library node itself, not child nodes; only
                // subcategories become children.
                if (sub.Path != null)
                    node.AddPath(sub.Path);
                else
                {
                    MyLibraryTreeNode child = BuildLibraryCategory(sub, sub.Text, Synced);
                    if (child != null)
                        node.Nodes.Add(child);
                }
            }
            // Only the synced tree adds subfolders from the index here; the disk-based tree reads
            // them through getUSLibraryNodes.
            if (Synced)
                AddIndexedFolders(node);
            return node;
        }

        /// <summary>
        /// Adds the indexed subfolders of all paths of a node, same-named folders merged into one node
        /// </summary>
        private void AddIndexedFolders(MyLibraryTreeNode node)
        {
            foreach (string path in node.Paths)
            {
                // A folder missing from the index, or no index at all, contributes no subfolders.
                FileIndexFolder fif = FileIndex == null ? null : FileIndex.GetFileIndexFolder(path);
                if (fif == null) continue;
                // Each indexed subfolder name is inserted under the node with its full path;
                // insertLibraryTreeNode merges same-named folders coming from several paths.
                foreach (string folder in fif.scFolders)
                    RuntimeInstallationHelper.insertLibraryTreeNode(node, folder, Path.Combine(path, folder));
                foreach (FileShortcut fs in fif.lShortcuts)
                {
                    // Only shortcuts that point to an existing folder count. The last 4 characters
                    // are cut from the name, for example "Hats.lnk" becomes "Hats".
                    if (fs.IsFolder && fs.DoesExist)
                        RuntimeInstallationHelper.insertLibraryTreeNode(node, fs.Name.Substring(0, fs.Name.Length - 4), fs.Path);
                }
            }
            foreach (MyLibraryTreeNode child in node.Nodes)
            {
                // SubsLoaded is set before descending, so a node reached again is not filled a
                // second time. Nodes without paths are skipped here because BuildLibraryCategory
                // has already handled them.
                if (child.Paths.Count > 0 && !child.SubsLoaded)
                {
                    child.SubsLoaded = true;
                    AddIndexedFolders(child);
                }
            }
        }

        #endregion

        #region Keyboard shortcuts

        private void SetupKeyboardShortcuts()
        {
            // The tables are read from disk only while all three are empty, so later calls reapply
            // the shortcuts already held in memory.
            if (htKeyboardShortcuts.Count == 0 && htPythonShortcuts.Count == 0 && htTagShortcuts.Count == 0)
            {
                LoadShortcuts(htKeyboardShortcuts, Util.KEYBOARD_SHORTCUTS_XML);
                LoadShortcuts(htPythonShortcuts, Util.PYTHON_SHORTCUTS_XML);
                LoadShortcuts(htTagShortcuts, Util.TAG_SHORTCUTS_XML);
            }
            foreach (DictionaryEntry de in htKeyboardShortcuts)
            {
                // A name that matches no entry in either context menu is ignored; the key stays in
                // the table.
                ToolStripMenuItem tsmi = FindMenuItem((string)de.Value);
                if (tsmi != null)
                    tsmi.ShortcutKeys = (Keys)de.Key;
            }
            // The editor tree is rebuilt from the menus so it shows the keys that were just
            // assigned.
            tvKeyboardShortcuts.Nodes.Clear();
            lblKeyboardShortcutAlreadyAssigned.Text = "";
            foreach (ContextMenuStrip cm in new ContextMenuStrip[] { cmBrowser, cmLibrary })
            {
                // Each context menu becomes one root: "Content Context Menu" for cmBrowser and
                // "Library Context Menu" for cmLibrary.
                TreeNode root = new TreeNode(cm == cmBrowser ? "Content Context Menu" : "Library Context Menu");
                AddShortcutNodes(root, cm.Items);
                tvKeyboardShortcuts.Nodes.Add(root);
            }
        }

        private void AddShortcutNodes(TreeNode parent, ToolStripItemCollection items)
        {
            // Separators get a node too; tvKeyboardShortcuts_AfterSelect keeps them from being
            // assigned.
            foreach (ToolStripItem tsi in items)
            {
                ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;
                MyShortcutTreeNode node = new MyShortcutTreeNode(tsi);
                parent.Nodes.Add(node);
                // Entries with sub-menus get their sub-entries as child nodes, at any depth.
                if (tsmi != null)
                    AddShortcutNodes(node, tsmi.DropDownItems);
            }
        }

        private void LoadShortcuts(Hashtable ht, string Filename)
        {
            foreach (string line in Util.LoadXmlSettingsFlat(Filename, "shortcut"))
            {
                // Each line is "<int Keys value>|<value>", split at the first '|', so the value
                // part may itself contain '|'. For example, "65|tsmiLoad" maps Keys.A to tsmiLoad.
                int i = line.IndexOf('|');
                // A line with no '|' or with '|' as its first character is skipped. A non-numeric
                // key makes int.Parse throw, and a repeated key keeps the last value.
                if (i > 0)
                    ht[(Keys)int.Parse(line.Substring(0, i))] = line.Substring(i + 1);
            }
        }

        private void SaveShortcuts(Hashtable ht, string Filename)
        {
            List<string> lines = new List<string>();
            // Writes the same "<int>|<value>" format that LoadShortcuts reads, in the Hashtable's
            // own enumeration order.
            foreach (DictionaryEntry de in ht)
                lines.Add((int)(Keys)de.Key + "|" + de.Value);
            Util.SaveXmlSettingsFlat(lines, Filename, "shortcut");
        }

        private void SaveKeyboardShortcuts()
        {
            SaveShortcuts(htKeyboardShortcuts, Util.KEYBOARD_SHORTCUTS_XML);
            SaveShortcuts(htPythonShortcuts, Util.PYTHON_SHORTCUTS_XML);
            SaveShortcuts(htTagShortcuts, Util.TAG_SHORTCUTS_XML);
        }

        #endregion

        private void SetStatusText(string Text)
        {
            tslStatus.Text = Text;
        }

        /// <summary>
        /// Setting that keeps the splitter position of the selected left tab
        /// </summary>
        private string SplitSettingName
        {
            get
            {
                // The Library, Explorer, Settings and Python tabs each keep their own splitter
                // position; any other tab gets null and saves nothing.
                if (tabLists.SelectedTab == tpLibrary) return "iSplitLibrary";
                if (tabLists.SelectedTab == tpExplorer) return "iSplitExplorer";
                if (tabLists.SelectedTab == tpSettings) return "iSplitSettings";
                if (tabLists.SelectedTab == tpPython) return "iSplitPython";
                return null;
            }
        }

        private void SetSplitterDistance()
        {
            // A missing or zero stored value leaves the splitter where it is.
            int distance = SplitSettingName == null ? 0 : Util.ImportInt(SplitSettingName, 0);
            if (distance > 0)
                splitContainer1.SplitterDistance = distance;
        }

        private void ShowPythonTab(bool Show)
        {
            // An added Python tab is appended at the end of the tab row.
            if (Show && !tabLists.TabPages.Contains(tpPython))
                tabLists.TabPages.Add(tpPython);
            else if (!Show && tabLists.TabPages.Contains(tpPython))
                tabLists.TabPages.Remove(tpPython);
        }

        #region Content area

        private void ShowPreviewImage(object sender, EventArgs e)
        {
            ContainerImage Item = sender as ContainerImage;
            // Only a ContainerImage sender with hover images switched on gets an image; any other
            // sender, or an image that cannot be loaded, hides the preview.
            Image image = (bShowHoverImage && Item != null) ? Util.GetImage(Item.ImageFullname, Item.PoserFileExtension, false, 0) : null;
            if (image == null)
            {
                picHoverImage.Visible = false;
                return;
            }
            // The previous image is disposed before being replaced, so each hover does not keep
            // another bitmap alive.
            if (picHoverImage.Image != null)
                picHoverImage.Image.Dispose();
            picHoverImage.Image = image;
            // A zero maximum width or height takes the size of plContainerTabs in that direction.
            // For example, (0, 300) gives a picture as wide as the panel and 300 pixels high.
            picHoverImage.Size = new Size(MaxHoverImageSize.Width > 0 ? MaxHoverImageSize.Width : plContainerTabs.Width, MaxHoverImageSize.Height > 0 ? MaxHoverImageSize.Height : plContainerTabs.Height);
            picHoverImage.Visible = true;
            // Brought in front of the trees and panels it overlaps.
            picHoverImage.BringToFront();
        }

        private void SetFileTypes(bool On, params string[] Extensions)
        {
            foreach (string ext in Extensions)
            {
                // Every extension of the type is added to or removed from milBrowser's shown
                // types.
                if (On)
                    milBrowser.AddExtension(ext, true);
                else
                    milBrowser.RemoveExtension(ext, true);
            }
        }

        private void FileTypeAllBut_Click(object sender, EventArgs e)
        {
            // The clicked sub-entry's OwnerItem is its file-type entry: that type is unchecked and
            // every other one checked. Each change of Checked runs the type's CheckedChanged
            // handler, which updates milBrowser.
            foreach (ToolStripMenuItem tsmi in lTsmiFiletypes)
                tsmi.Checked = (tsmi != ((ToolStripItem)sender).OwnerItem);
        }

        private void FileTypeOnly_Click(object sender, EventArgs e)
        {
            // The opposite of FileTypeAllBut_Click: only the owning file type stays checked.
            foreach (ToolStripMenuItem tsmi in lTsmiFiletypes)
                tsmi.Checked = (tsmi == ((ToolStripItem)sender).OwnerItem);
        }

        private void FileTypeToggle_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)((ToolStripItem)sender).OwnerItem).Checked ^= true;
        }

        private void FileType_Click(object sender, EventArgs e)
        {
            // Only a left mouse click toggles the type; activation without MouseEventArgs, such as
            // from the keyboard, changes nothing.
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null && me.Button == MouseButtons.Left)
                ((ToolStripMenuItem)sender).Checked ^= true;
        }

        private void btFilterClear_Click(object sender, EventArgs e)
        {
            tbFilter.Text = "";
            // An empty filter with no tag options restores the unfiltered view.
            milBrowser.SetFilter("", false, false, null, ref FileIndex);
        }

        private void btFilter_Click(object sender, EventArgs e)
        {
            // Tags from the tag tree are used only when "filter by tags" is checked; otherwise
            // null is passed.
            milBrowser.SetFilter(tbFilter.Text, cbFilterInTags.Checked, cbFilterOnlyTags.Checked, cbFilterByTags.Checked ? TagFunctions.TagsToListOrNull(myTagAccessTree.Tags) : null, ref FileIndex);
        }

        private void btSearchClear_Click(object sender, EventArgs e)
        {
            tbSearch.Text = "";
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // With auto-clear on, results replace the display; otherwise they are added to what is
            // shown.
            if (bAutoClear) milBrowser.ClearImages();
            // Matches are delivered one by one through the milBrowser.AddImage delegate, so they
            // appear as the search finds them.
            FileIndex.Search(tbSearch.Text, new FileIndexer.AddImage(milBrowser.AddImage), bPreload, cbSearchInTags.Checked, cbSearchOnlyTags.Checked, cbSearchByTags.Checked ? TagFunctions.TagsToListOrNull(myTagAccessTree.Tags) : null);
            this.Cursor = Cursors.Default;
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            milBrowser.ClearImages();
        }

        private void picHoverImage_MouseEnter(object sender, EventArgs e)
        {
            // The preview disappears as soon as the mouse reaches it, so it never blocks the items
            // beneath it.
            picHoverImage.Visible = false;
        }

        private void picHoverImage_MouseHover(object sender, EventArgs e)
        {
            picHoverImage.Visible = false;
        }

        private void tbFilter_Enter(object sender, EventArgs e)
        {
            tbFilter.SelectAll();
            picHoverImage.Visible = false;
        }

        private void tbFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the filter. The key press is marked handled so the text box does not
            // process the Enter character itself.
            if (e.KeyChar == '\r')
            {
                btFilter_Click(sender, e);
                e.Handled = true;
            }
        }

        private void tbSearch_Enter(object sender, EventArgs e)
        {
            tbSearch.SelectAll();
            picHoverImage.Visible = false;
        }

        private void tbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search, in the same way as the filter box.
            if (e.KeyChar == '\r')
            {
                btSearch_Click(sender, e);
                e.Handled = true;
            }
        }

        private void tsmiCamera_CheckedChanged(object sender, EventArgs e)
        {
            // The file-type CheckedChanged handlers all pass their type's extension array to
            // SetFileTypes with the new check state.
            SetFileTypes(tsmiCamera.Checked, extCamera);
        }

        private void tsmiCharacter_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiCharacter.Checked, extCharacter);
        }

        private void tsmiFace_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiFace.Checked, extFace);
        }

        private void tsmiFocusFilter_Click(object sender, EventArgs e)
        {
            // Switches to the Library tab before moving focus to the filter box.
            tabLists.SelectedTab = tpLibrary;
            tbFilter.Focus();
        }

        private void tsmiFocusSearch_Click(object sender, EventArgs e)
        {
            tabLists.SelectedTab = tpLibrary;
            tbSearch.Focus();
        }

        private void tsmiHair_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiHair.Checked, extHair);
        }

        private void tsmiHand_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiHand.Checked, extHand);
        }

        private void tsmiImage_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiImage.Checked, extImage);
        }

        private void tsmiLight_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiLight.Checked, extLight);
        }

        private void tsmiMaterial_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiMaterial.Checked, extMaterial);
        }

        private void tsmiPose_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiPose.Checked, extPose);
        }

        private void tsmiProp_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiProp.Checked, extProp);
        }

        private void tsmiScene_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiScene.Checked, extScene);
        }

        private void tsmiShowUntagged_Click(object sender, EventArgs e)
        {
            // Like a search, but returns only items without tags, with the same auto-clear
            // behaviour.
            this.Cursor = Cursors.WaitCursor;
            if (bAutoClear) milBrowser.ClearImages();
            FileIndex.SearchUntaggedItems(new FileIndexer.AddImage(milBrowser.AddImage), bPreload);
            this.Cursor = Cursors.Default;
        }

        private void tsmiStudio_CheckedChanged(object sender, EventArgs e)
        {
            SetFileTypes(tsmiStudio.Checked, extStudio);
        }

        private void tsmiUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the user-defined extensions as listed at this moment.
            SetFileTypes(tsmiUserDefined.Checked, UserDefinedExtensions());
        }

        #endregion

        #region Library and categories

        /// <summary>
        /// Category chosen with "copy category reference". tsmiPasteCategoryReference_Click also
        /// checks that it still belongs to tvSettings, since a removed node has no TreeView.
        /// </summary>
        private MyTreeNode CopiedCategory = null;
        /// <summary>
        /// Node being dragged inside tvSettings; it is set in ItemDrag and cleared after a drop.
        /// </summary>
        private MyTreeNode DragNode = null;
        /// <summary>
        /// True while SelectTreeNodeByPath selects a node, so tvLibraries_AfterSelect does not
        /// reload the content area.
        /// </summary>
        private bool bSelectingNode = false;

        private TreeView LibraryTree
        {
            // Whichever library tree bSyncedLibrary currently shows.
            get { return bSyncedLibrary ? tvLibrary : tvUSLibrary; }
        }

        /// <summary>
        /// Live library: the categories, their folders read from disk when a node expands
        /// </summary>
        private void BuildLibrary()
        {
            // Child windows keep the single node they were opened with.
            if (IsChildForm) return;
            tvUSLibrary.BeginUpdate();
            tvUSLibrary.Nodes.Clear();
            foreach (MyTreeNode category in tvSettings.Nodes[0].Nodes)
            {
                MyLibraryTreeNode node = BuildLibraryCategory(category, category.Text, false);
                if (node != null)
                {
                    tvUSLibrary.Nodes.Add(node);
                    // getUSLibraryNodes fills the category's node from disk, as
                    // tvUSLibrary_BeforeExpand does later for deeper levels.
                    RuntimeInstallationHelper.getUSLibraryNodes(node, false, shell);
                }
            }
            AddSpecialNodes(tvUSLibrary);
            SetLibraryIcons(tvUSLibrary.Nodes);
            tvUSLibrary.EndUpdate();
        }

        private void AddSpecialNodes(TreeView tv)
        {
            // History and Queue are special nodes: ShowLibraryNode routes them to
            // milBrowser.ShowHistory and ShowQueue instead of reading folders.
            tv.Nodes.Add(new MyLibraryTreeNode(MyLibraryTreeNode.MyLibraryTreeNodeType.History));
            tv.Nodes.Add(new MyLibraryTreeNode(MyLibraryTreeNode.MyLibraryTreeNodeType.Queue));
        }

        private void SetLibraryIcons(TreeNodeCollection nodes)
        {
            foreach (MyLibraryTreeNode node in nodes)
            {
                string name = null;
                // The first path that ImageMap knows decides the icon; with no mapped path, or no
                // ImageMap, the node shows "folder.png".
                foreach (string path in node.Paths)
                {
                    if (name == null && ImageMap != null)
                        name = ImageMap.GetImageName(path);
                }
                node.ImageKey = node.SelectedImageKey = (name != null ? name : "folder.png");
                SetLibraryIcons(node.Nodes);
            }
        }

        /// <summary>
        /// Folder of an explorer node: its own path (drive, shortcut target) or its parent's folder and its name
        /// </summary>
        private string ExplorerPath(MyTreeNode node)
        {
            if (node.Path != null) return node.Path;
            if (node.Parent == null) return node.Text;
            return Path.Combine(ExplorerPath((MyTreeNode)node.Parent), node.Text);
        }

        private void ShowLibraryNode(MyLibraryTreeNode node, bool Subfolders)
        {
            this.Cursor = Cursors.WaitCursor;
            // History and Queue never clear the display or read folders.
            if (node.IsHistoryNode)
                milBrowser.ShowHistory();
            else if (node.IsQueueNode)
                milBrowser.ShowQueue();
            else
            {
                if (bAutoClear) milBrowser.ClearImages();
                // For "show subfolders" in the disk-based tree, the whole subtree is read from
                // disk first, so the recursion in AddLibraryNodeItems finds every child.
                if (Subfolders && node.TreeView == tvUSLibrary)
                    RuntimeInstallationHelper.getUSLibraryNodes(node, true, shell);
                AddLibraryNodeItems(node, Subfolders);
            }
            this.Cursor = Cursors.Default;
        }

        private void AddLibraryNodeItems(MyLibraryTreeNode node, bool Subfolders)
        {
            List<FileInfo> files = new List<FileInfo>();
            foreach (string path in node.Paths)
            {
                // The synced tree lists files from the index; the disk-based tree lists them from
                // the folder itself.
                if (node.TreeView == tvLibrary)
                {
                    FileIndexFolder fif = FileIndex.GetFileIndexFolder(path);
                    // Folders missing from the index, or marked deleted in it, contribute nothing.
                    if (fif == null || fif.Deleted) continue;
                    foreach (string name in fif.dFilenamesAndTags.Keys)
                        files.Add(GetPoserFile(new FileInfo(Path.Combine(fif.Path, name))));
                    // Shortcuts to files count as items when their target exists; shortcuts to
                    // folders are already subfolders in the tree.
                    foreach (FileShortcut fs in fif.lShortcuts)
                    {
                        if (!fs.IsFolder && fs.DoesExist)
                            files.Add(GetPoserFile(new FileInfo(fs.Path)));
                    }
                }
                else
                {
                    Array found = GetPoserFiles(path);
                    // A null result from GetPoserFiles is skipped.
                    if (found != null)
                        foreach (FileInfo fi in found) files.Add(fi);
                }
            }
            foreach (FileInfo fi in files)
            {
                // GetPoserFile may return null for a name that is not shown; such entries are
                // skipped.
                if (fi != null)
                    milBrowser.AddImage(fi, node.FullPath, bPreload);
            }
            if (Subfolders)
            {
                foreach (MyLibraryTreeNode child in node.Nodes)
                    AddLibraryNodeItems(child, true);
            }
        }

        private void SelectTreeNodeByPath(string NodePath)
        {
            TreeView tv = LibraryTree;
            // A null path selects nothing.
            if (NodePath == null) return;
            TreeNodeCollection nodes = tv.Nodes;
            TreeNode found = null;
            // Descends one level at a time, choosing the first node whose FullPath equals NodePath
            // or is a prefix of it followed by the separator. For example, "Props\Hats" matches
            // root "Props" through the prefix "Props\" and then its child "Props\Hats". The added
            // separator keeps a node "Prop" from matching "Props\Hats".
            while (found == null || !found.FullPath.Equals(NodePath))
            {
                TreeNode next = null;
                foreach (TreeNode tn in nodes)
                {
                    if (next == null && (tn.FullPath.Equals(NodePath) || NodePath.StartsWith(tn.FullPath + tv.PathSeparator)))
                        next = tn;
                }
                // If a level has no matching node, the walk ends without changing the selection.
                if (next == null) return;
                found = next;
                // Nodes of the disk-based tree are filled on the way down, because deeper levels
                // may not have been read yet.
                if (tv == tvUSLibrary)
                    RuntimeInstallationHelper.getUSLibraryNodes((MyLibraryTreeNode)found, false, shell);
                nodes = found.Nodes;
            }
            // Selection made with bSelectingNode set, so AfterSelect does not show the node's
            // content a second time.
            bSelectingNode = true;
            tv.SelectedNode = found;
            bSelectingNode = false;
            found.EnsureVisible();
        }

        /// <summary>
        /// Saves the index and notes the file's time, so the settings watcher does not reload our own write
        /// </summary>
        private void SaveIndex(bool bSaveUnscannedFiles)
        {
            // bSaveUnscannedFiles is passed unchanged to Util.SaveFileIndex.
            Util.SaveFileIndex(FileIndex, bSaveUnscannedFiles);
            // fswSettings_Changed reloads the index only when FileIndex.IsIndexCurrent() is false,
            // so the write time recorded here keeps this process from reloading its own save.
            FileIndex.LastUpdated = new FileInfo(Util.SettingsPath + Util.FileIndexFilename).LastWriteTimeUtc;
        }

        private void SynchronizeFolders(TreeNode parent)
        {
            foreach (MyTreeNode node in parent.Nodes)
            {
                // Every folder reference at any depth is rechecked. Category references have no
                // path, so their targets are checked where they themselves sit in the tree.
                if (node.Path != null)
                    FileIndex.CheckIndexDirectory(new DirectoryInfo(node.Path));
                SynchronizeFolders(node);
            }
        }

        internal void SetFolderIcon(MyLibraryTreeNode node, string Filename)
        {
            // The lower-cased file name serves as the image key, the file name in the images
            // folder and the name stored in ImageMap.
            string name = Path.GetFileName(Filename).ToLower();
            string target = Path.Combine(Util.ImagesPath, name);
            // Scaled copies live in a subfolder named after the icon size, for example "32".
            string cache = Path.Combine(Util.ImagesPath, iTreeImageSize.ToString());
            // The icon is copied into the images folder unless it already is that file, since
            // File.Copy onto the same file throws.
            if (!Path.GetFullPath(Filename).Equals(Path.GetFullPath(target)))
                File.Copy(Filename, target, true);
            // The scaled copy for the current size is deleted so LoadTreeImage produces it again
            // from the new source.
            File.Delete(Path.Combine(cache, name));
            // The old image is removed by key before LoadTreeImage adds it again.
            ilTrees.Images.RemoveByKey(name);
            LoadTreeImage(name, Util.ImagesPath, cache, null);
            // Every path of the node gets the icon, so a library node merging several folders
            // shows it whichever path is checked first.
            foreach (string path in node.Paths)
                ImageMap.SetImageName(path, name);
            ImageMap.Save();
            node.ImageKey = node.SelectedImageKey = name;
        }

        /// <summary>
        /// Category references in and referenced categories below a category that is deleted
        /// </summary>
        private void DeleteCategoryReferences(MyTreeNode node, bool Referers, bool Keep)
        {
            // Children are handled before their parent, so the whole subtree is processed before
            // the node itself.
            foreach (MyTreeNode child in node.Nodes)
                DeleteCategoryReferences(child, Referers, Keep);
            // With Referers true, every category reference inside the subtree is removed from
            // References. With Referers false, every referenced category is either kept for its
            // first referer (Keep) or removed completely together with its referers, as chosen in
            // deleteCategory_Click.
            if (Referers && node.referenceId >= 0)
                References.DeleteReference(node);
            else if (!Referers && node.id >= 0 && Keep)
                References.Remove(node);
            else if (!Referers && node.id >= 0)
                References.RemoveCompletely(node);
        }

        private bool IsReferenced(MyTreeNode node)
        {
            // A node counts as referenced when it, or any node below it, carries an id.
            if (node.id >= 0) return true;
            foreach (MyTreeNode child in node.Nodes)
            {
                if (IsReferenced(child)) return true;
            }
            return false;
        }

        private bool IsInside(TreeNode node, TreeNode ancestor)
        {
            // The node itself counts as inside, so a node is always inside itself.
            for (TreeNode tn = node; tn != null; tn = tn.Parent)
            {
                if (tn == ancestor) return true;
            }
            return false;
        }

        /// <summary>
        /// A node inside the category or inside a category it refers to, at any depth
        /// </summary>
        private bool IsInsideReferenced(TreeNode node, MyTreeNode category)
        {
            // For example: A holds a reference to B, and a reference to A is to be pasted into B.
            // IsInside(B, A) is false, but A's referer leads to B, where IsInside(B, B) is true,
            // so the paste is refused and no A→B→A loop can form.
            if (IsInside(node, category)) return true;
            foreach (MyTreeNode child in category.Nodes)
            {
                // Unresolved references are skipped rather than followed.
                MyTreeNode sub = child.referenceId >= 0 ? References.GetReference(child) : child;
                if (sub != null && IsInsideReferenced(node, sub)) return true;
            }
            return false;
        }

        private void addCategory(object sender, EventArgs e)
        {
            MyTreeNode parent = (MyTreeNode)tvSettings.SelectedNode;
            // With nothing selected, the new category goes under the root.
            if (parent == null)
                parent = (MyTreeNode)tvSettings.Nodes[0];
            // When a folder reference or category reference is selected, its parent receives the
            // new category, so categories are only ever added below categories.
            if (!parent.isCategory)
                parent = (MyTreeNode)parent.Parent;

            MyTreeNode n = new MyTreeNode("New Category");
            parent.Nodes.Add(n);
            // The node is saved under its default name first; tvSettings_AfterLabelEdit saves
            // again once the user renames it.
            SaveXml();
            parent.Expand();
            tvSettings.SelectedNode = n;
            n.BeginEdit();
        }

        private void btnColorReferenced_Click(object sender, EventArgs e)
        {
            cReferenced = PickColor(cReferenced);
        }

        private void btnColorReferences_Click(object sender, EventArgs e)
        {
            cReferences = PickColor(cReferences);
        }

        private void cmLibrary_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the menu was not opened from a tree, the visible library tree is used.
            TreeView tv = cmLibrary.SourceControl as TreeView;
            if (tv == null) tv = LibraryTree;
            // The node under the mouse becomes selected, so the menu acts on the node that was
            // right-clicked rather than on the previous selection.
            TreeNode node = tv.GetNodeAt(tv.PointToClient(System.Windows.Forms.Cursor.Position));
            if (node != null)
                tv.SelectedNode = node;
            // Folder icons can only be chosen while the trees show icons.
            tsmiSetFolderIcon.Enabled = iTreeImageSize > 0;
        }

        private void deleteCategory_Click(object sender, EventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.SelectedNode;
            // The root, folder references and category references cannot be deleted through this
            // entry.
            if (node == null || node.Level == 0 || !node.isCategory)
                return;

            // With no references involved, No is the default, so referenced categories in the
            // subtree (there are none) would be removed completely.
            DialogResult dr = DialogResult.No;
            if (IsReferenced(node))
            {
                dr = MessageBox.Show(this, "This category or one below it is used by category references.\n\nYes: the first category reference takes over its content.\nNo: the category references are deleted, too.", "Delete Category", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel)
                    return;
            }
            // References that point out of the subtree are removed first; after that, the
            // referenced categories inside the subtree are either handed to their first referer
            // (Yes) or removed together with their referers (No).
            DeleteCategoryReferences(node, true, false);
            DeleteCategoryReferences(node, false, dr == DialogResult.Yes);
            node.Remove();
            SaveXml();
        }

        private void fswSettings_Changed(object sender, FileSystemEventArgs e)
        {
            // The index is reloaded only in the main window, and only when the file on disk is not
            // the one this process last wrote.
            if (e.Name.Equals(Util.FileIndexFilename) && !IsChildForm && !FileIndex.IsIndexCurrent())
            {
                LoadIndex();
                BuildSyncedLibrary();
            }
            else if (e.Name.Equals("tags.xml"))
                myTagAccessTree.ReloadXml();
        }

        private void fswSettings_Created(object sender, FileSystemEventArgs e)
        {
            // Created and deleted files get the same handling as changes.
            fswSettings_Changed(sender, e);
        }

        private void fswSettings_Deleted(object sender, FileSystemEventArgs e)
        {
            fswSettings_Changed(sender, e);
        }

        private void importPoserRuntimesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the selection is not a category, the root is selected before the dialog opens.
            if (tvSettings.SelectedNode == null || !((MyTreeNode)tvSettings.SelectedNode).isCategory)
                tvSettings.SelectedNode = tvSettings.Nodes[0];
            new RuntimeImport(this).ShowDialog(this);
            // The categories are saved after the dialog closes, however it was closed.
            SaveXml();
        }

        private void showSubdirectoriesRecursiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LibraryTree.SelectedNode != null)
                ShowLibraryNode((MyLibraryTreeNode)LibraryTree.SelectedNode, true);
        }

        private void synchronizeLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Child windows never synchronise the shared index.
            if (IsChildForm) return;
            this.Cursor = Cursors.WaitCursor;
            // A marker file named after this process's id exists in Util.IndexerPath for as long
            // as the synchronisation runs, and is deleted afterwards.
            string marker = Util.IndexerPath + "AdvancedLibrary." + System.Diagnostics.Process.GetCurrentProcess().Id;
            File.WriteAllText(marker, "");
            // Every indexed folder is first marked as not updated; SynchronizeFolders then checks
            // each folder reference again.
            foreach (FileIndexFolder fif in FileIndex.htFileIndexFolders.Values)
                fif.Updated = false;
            SynchronizeFolders(tvSettings.Nodes[0]);
            // Saved without unscanned files, then the synced library is rebuilt from the updated
            // index.
            SaveIndex(false);
            File.Delete(marker);
            BuildSyncedLibrary();
            this.Cursor = Cursors.Default;
        }

        private void tsmiCopyCategoryReference_Click(object sender, EventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.SelectedNode;
            // The root cannot be copied as a reference; the copy only remembers the node until it
            // is pasted.
            if (node != null && node.Level > 0 && node.isCategory)
                CopiedCategory = node;
        }

        private void tsmiDeleteCategoryReference_Click(object sender, EventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.SelectedNode;
            if (node == null || node.referenceId < 0)
                return;
            // The referer is removed from References before its node leaves the tree.
            References.DeleteReference(node);
            node.Remove();
            SaveXml();
        }

        private void tsmiDeleteReference_Click(object sender, EventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.SelectedNode;
            // Folder references are plain paths and are not registered in References, so removing
            // the node is enough.
            if (node == null || node.Path == null)
                return;
            node.Remove();
            SaveXml();
        }

        private void tsmiOpenInNewWindowLibrary_Click(object sender, EventArgs e)
        {
            if (LibraryTree.SelectedNode != null)
                new Form1(((MyLibraryTreeNode)LibraryTree.SelectedNode).Clone(), FileIndex).Show();
        }

        private void tsmiPasteCategoryReference_Click(object sender, EventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.SelectedNode;
            // The paste is refused unless the target is a category, something was copied, the
            // copied category is still in tvSettings, and the target does not lie within the
            // copied category or any category it refers to.
            if (node == null || !node.isCategory || CopiedCategory == null || CopiedCategory.TreeView != tvSettings || IsInsideReferenced(node, CopiedCategory))
                return;
            // References.GetNewReferer makes the node that points to the copied category.
            node.Nodes.Add(References.GetNewReferer(CopiedCategory));
            node.Expand();
            SaveXml();
        }

        private void tsmiRefreshFolder_Click(object sender, EventArgs e)
        {
            MyLibraryTreeNode node = (MyLibraryTreeNode)LibraryTree.SelectedNode;
            if (node == null)
                return;
            // The path is remembered before the rebuild, because the rebuild replaces every node.
            string nodePath = node.FullPath;
            if (node.TreeView == tvLibrary)
            {
                // In the synced tree, each of the node's folders is marked not updated, rechecked
                // on disk, and the index is saved including unscanned files.
                foreach (string path in node.Paths)
                {
                    FileIndexFolder fif = FileIndex.GetFileIndexFolder(path);
                    if (fif != null) fif.Updated = false;
                    FileIndex.CheckIndexDirectory(new DirectoryInfo(path));
                }
                SaveIndex(true);
                BuildSyncedLibrary();
            }
            else
                BuildLibrary();
            // The node is found again by its path and its content shown again with the current
            // subfolder setting.
            SelectTreeNodeByPath(nodePath);
            if (LibraryTree.SelectedNode != null)
                ShowLibraryNode((MyLibraryTreeNode)LibraryTree.SelectedNode, bAutoSubdir);
        }

        private void tsmiSetFolderIcon_Click(object sender, EventArgs e)
        {
            MyLibraryTreeNode node = (MyLibraryTreeNode)LibraryTree.SelectedNode;
            // No icon can be set without a selected node, with icons switched off, or for nodes
            // without folders such as History and Queue.
            if (node == null || iTreeImageSize == 0 || node.Paths.Count == 0)
                return;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "PNG Image (*.png)|*.png";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                SetFolderIcon(node, openFileDialog1.FileName);
        }

        private void tsmiShowCategoryReference_Click(object sender, EventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.SelectedNode;
            // Only category references resolve to a target; for any other node nothing happens.
            MyTreeNode reference = node == null ? null : References.GetReference(node);
            if (reference != null)
            {
                tvSettings.SelectedNode = reference;
                reference.EnsureVisible();
            }
        }

        private void tvLibraries_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selections made by SelectTreeNodeByPath are skipped; they have already shown their
            // content.
            if (!bSelectingNode)
                ShowLibraryNode((MyLibraryTreeNode)e.Node, bAutoSubdir);
        }

        private void tvSettings_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit was cancelled or left unchanged; the node then keeps its
            // name and nothing is saved.
            if (e.Label == null)
                return;
            // The tree applies the edited text only after this handler returns, so it is set here
            // first for SaveXml to write the new name.
            e.Node.Text = e.Label;
            SaveXml();
        }

        private void tvSettings_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only categories can be renamed in place; folder and category references cannot.
            if (!((MyTreeNode)e.Node).isCategory)
                e.CancelEdit = true;
        }

        private void tvSettings_DragDrop(object sender, DragEventArgs e)
        {
            MyTreeNode over = (MyTreeNode)tvSettings.GetNodeAt(tvSettings.PointToClient(new Point(e.X, e.Y)));
            // The effect is worked out again at the drop point, with the same rules as during the
            // drag.
            DragDropEffects effect = SettingsDropEffect(e, over);
            if (effect == DragDropEffects.Link)
            {
                // Each dropped path that is an existing directory becomes a folder reference whose
                // name and path are both that path; dropped files are ignored.
                foreach (string dir in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    if (Directory.Exists(dir))
                        over.Nodes.Add(new MyTreeNode(dir, dir));
                }
            }
            else if (effect == DragDropEffects.Move)
            {
                // The dragged node is detached and appended as the last child of the target, with
                // its whole subtree.
                DragNode.Remove();
                over.Nodes.Add(DragNode);
            }
            else
                return;
            // Cleared only after a drop that changed something; a refused drop returns before this
            // line.
            DragNode = null;
            over.Expand();
            SaveXml();
        }

        private void tvSettings_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = SettingsDropEffect(e, (MyTreeNode)tvSettings.GetNodeAt(tvSettings.PointToClient(new Point(e.X, e.Y))));
        }

        /// <summary>
        /// Folders from a file manager become references of a category, dragged nodes move into a category (folder references not onto the root)
        /// </summary>
        private DragDropEffects SettingsDropEffect(DragEventArgs e, MyTreeNode over)
        {
            // Drops land only on categories.
            if (over == null || !over.isCategory)
                return DragDropEffects.None;
            // Folders from a file manager may go into any category except the root.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                return over.Level > 0 ? DragDropEffects.Link : DragDropEffects.None;
            // A dragged node cannot go into itself or its own subtree, and folder references
            // cannot go onto the root. For example, dragging "Hats" onto its child "Wool" gives
            // None because IsInside(Wool, Hats) is true.
            if (DragNode != null && !IsInside(over, DragNode) && (over.Level > 0 || DragNode.Path == null))
                return DragDropEffects.Move;
            return DragDropEffects.None;
        }

        private void tvSettings_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DragNode = (MyTreeNode)e.Item;
            // The root cannot be dragged.
            if (DragNode.Level == 0)
                DragNode = null;
            else
                tvSettings.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void tvSettings_MouseDown(object sender, MouseEventArgs e)
        {
            MyTreeNode node = (MyTreeNode)tvSettings.GetNodeAt(e.X, e.Y);
            // Clicking empty space shows no context menu.
            if (node == null)
            {
                tvSettings.ContextMenuStrip = null;
                return;
            }
            tvSettings.ContextMenuStrip = cmSettings;
            // The node is selected on any mouse button, so the menu entries act on the clicked
            // node.
            tvSettings.SelectedNode = node;
            // Entries are enabled by node kind: adding and importing need a category; deleting,
            // renaming and copying need a category below the root; folder and category references
            // get their own entries.
            tsmiAddCategory.Enabled = importPoserRuntimesToolStripMenuItem.Enabled = node.isCategory;
            tsmiDeleteCategory.Enabled = tsmiRenameCategory.Enabled = tsmiCopyCategoryReference.Enabled = node.isCategory && node.Level > 0;
            tsmiPasteCategoryReference.Enabled = node.isCategory && CopiedCategory != null;
            tsmiDeleteReference.Enabled = node.Path != null;
            tsmiDeleteCategoryReference.Enabled = tsmiShowCategoryReference.Enabled = node.referenceId >= 0;
            // Moving up or down is disabled in sorted mode, since the sorted tree would reorder
            // the node at once.
            tsmiCategoryMoveUp.Enabled = tsmiCategoryMoveDown.Enabled = node.Level > 0 && !bCategoriesSorted;
        }

        private void tvUSLibrary_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Before a node opens, each of its children is filled from disk, so the level just
            // revealed is complete, and the children get their icons.
            foreach (MyLibraryTreeNode tn in e.Node.Nodes)
                RuntimeInstallationHelper.getUSLibraryNodes(tn, false, shell);
            SetLibraryIcons(e.Node.Nodes);
        }

        #endregion

        #region Tags, references and content collections

        /// <summary>
        /// Item whose tags the tag access tree currently shows; its changed tags are saved when
        /// another item is chosen or the form closes.
        /// </summary>
        private ContainerImage ciTags = null;
        private ReferencesForm referencesForm = null;

        private void TagsUpdate(ContainerImage Item)
        {
            // Pending edits of the previous item are saved before the tag tree switches to the new
            // one.
            SavePendingTags();
            ciTags = Item;
            myTagAccessTree.Tags = GetItemTags(Item);
            myTagAccessTree.Title = Item.PoserFileName;
        }

        private void SavePendingTags()
        {
            if (ciTags != null && myTagAccessTree.Changed)
                SaveItemTags(ciTags, myTagAccessTree.Tags);
        }

        private string GetItemTags(ContainerImage Item)
        {
            string tags;
            FileIndexFolder fif = FileIndex == null ? null : FileIndex.GetFileIndexFolder(Item.Path);
            // The index answers first; TryGetValue leaves the tags null when the file has no
            // entry.
            if (fif != null && fif.dFilenamesAndTags.TryGetValue(Item.PoserFileName, out tags))
                return tags;
            Hashtable ht = new Hashtable();
            // Otherwise the tags are read from the file in the item's folder; the result is null
            // when the item has none.
            TagFunctions.TagsLoad(Item.Path, ref ht);
            return ht[Item.PoserFileName] as string;
        }

        /// <summary>
        /// Saves the tags of an item to filetags.txt in its folder and to the index
        /// </summary>
        private void SaveItemTags(ContainerImage Item, string Tags)
        {
            Hashtable ht = new Hashtable();
            // The whole folder file is read, changed for this item, and written back, so the tags
            // of other items in the folder are kept.
            TagFunctions.TagsLoad(Item.Path, ref ht);
            ht[Item.PoserFileName] = Tags;
            TagFunctions.TagsSave(Item.Path, ref ht);
            FileIndexFolder fif = FileIndex == null ? null : FileIndex.GetFileIndexFolder(Item.Path);
            // Folders missing from the index get only the file update.
            if (fif == null) return;
            fif.SetFileTags(Item.PoserFileName, Tags);
            SaveIndex(true);
        }

        /// <summary>
        /// Sets or removes the tag of a tag shortcut key on the selected item
        /// </summary>
        private void ToggleTagShortcut(Keys Key)
        {
            // Keys without a tag, or no selected item, do nothing.
            string tag = htTagShortcuts[Key] as string;
            ContainerImage Item = milBrowser.SelectedItem;
            if (tag == null || Item == null) return;
            // Shows the item in the tag tree, saving any pending edits of the previously shown
            // item first.
            TagsUpdate(Item);
            string tags = myTagAccessTree.Tags;
            // Tags are '|'-delimited. For example, toggling "red" on "|red|blue|" gives "|blue|",
            // and toggling "green" gives "|red|blue|green|".
            tags = tags.Contains("|" + tag + "|") ? tags.Replace("|" + tag + "|", "|") : tags + tag + "|";
            SaveItemTags(Item, tags);
            // The tag tree is updated as well, so it matches what was just saved.
            myTagAccessTree.Tags = tags;
        }

        /// <summary>
        /// Copies content files with their thumbnails into a folder: the files of the selected library folder, or the selected item
        /// </summary>
        private void CopyToFolder(bool Library, string Folder)
        {
            List<string> files = new List<string>();
            MyLibraryTreeNode node = LibraryTree.SelectedNode as MyLibraryTreeNode;
            // Library mode copies the files of every folder of the selected library node; item
            // mode copies the selected content item.
            if (Library && node != null)
                files.AddRange(GetFolderFiles(node.Paths));
            else if (!Library && milBrowser.SelectedItem != null)
                files.Add(milBrowser.SelectedItem.PoserFileFullname);
            CopyFiles(files, Folder);
        }

        private List<string> GetFolderFiles(IEnumerable<string> Folders)
        {
            List<string> files = new List<string>();
            foreach (string folder in Folders)
            {
                Array poserFiles = GetPoserFiles(folder);
                // A null result from GetPoserFiles adds nothing.
                if (poserFiles != null)
                    foreach (FileInfo fi in poserFiles)
                        files.Add(fi.FullName);
            }
            return files;
        }

        private void CopyFiles(List<string> Files, string Folder)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Folder);
            foreach (string file in Files)
            {
                // Files are overwritten, and each file's thumbnails follow it when they exist:
                // "Hat.pp2" brings "Hat.png" and "Hat.rsr".
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)), true);
                foreach (string thumbnail in new string[] { ".png", ".rsr" })
                {
                    string image = Path.ChangeExtension(file, thumbnail);
                    if (File.Exists(image))
                        File.Copy(image, Path.Combine(Folder, Path.GetFileName(image)), true);
                }
            }
        }

        /// <summary>
        /// Every category becomes a subfolder holding the files of its folder references
        /// </summary>
        private void ExportCategories(TreeNodeCollection Categories, string Folder)
        {
            foreach (MyTreeNode category in Categories)
            {
                // A category reference exports its target's content under the referer's own name;
                // unresolved references are skipped.
                MyTreeNode content = category.referenceId >= 0 ? References.GetReference(category) : category;
                // Folder references are not categories and produce no subfolder of their own.
                if (category.Path != null || content == null) continue;
                string folder = Path.Combine(Folder, category.Text);
                MyLibraryTreeNode node = new MyLibraryTreeNode(category.Text);
                // Only folder references directly in the category feed its folder; subcategories
                // become subfolders through the recursion below. For example, category "Props"
                // with folder D:\x and subcategory "Hats" copies D:\x to <target>\Props, its
                // subfolders below that, and Hats' folders to <target>\Props\Hats.
                foreach (MyTreeNode reference in content.Nodes)
                    if (reference.Path != null)
                        node.AddPath(reference.Path);
                ExportFolders(node, folder);
                ExportCategories(content.Nodes, folder);
            }
        }

        /// <summary>
        /// Copies the files of the node's folders, and those of its subfolders as the library tree shows them into same-named subfolders
        /// </summary>
        private void ExportFolders(MyLibraryTreeNode Node, string Folder)
        {
            CopyFiles(GetFolderFiles(Node.Paths), Folder);
            // The node's subfolders are read from disk before the recursion descends into them.
            RuntimeInstallationHelper.getUSLibraryNodes(Node, false, shell);
            foreach (MyLibraryTreeNode child in Node.Nodes)
                ExportFolders(child, Path.Combine(Folder, child.Text));
        }

        private void exportToCollectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fbdContentCollection.ShowDialog(this) != DialogResult.OK) return;
            this.Cursor = Cursors.WaitCursor;
            // Starts from the root's children, so the root itself adds no folder level.
            ExportCategories(tvSettings.Nodes[0].Nodes, fbdContentCollection.SelectedPath);
            this.Cursor = Cursors.Default;
        }

        private void savetofolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (milBrowser.SelectedItem != null && folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                CopyToFolder(false, folderBrowserDialog1.SelectedPath);
        }

        private void tsmiCopy2ContentCollectionLibrary_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click makes this entry the default load action; a left click runs it.
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiCopy2ContentCollection_Click(object sender, EventArgs e)
        {
            if (fbdContentCollection.ShowDialog(this) == DialogResult.OK)
                CopyToFolder(sender == tsmiCopy2ContentCollectionLibrary, fbdContentCollection.SelectedPath);
        }

        private void tsmiLoadViaContentCollection_Click(object sender, EventArgs e)
        {
            // The folder dialog opens only while no folder has been chosen yet; afterwards items
            // go straight to the last chosen folder.
            if (fbdContentCollection.SelectedPath.Length > 0 || fbdContentCollection.ShowDialog(this) == DialogResult.OK)
                CopyToFolder(false, fbdContentCollection.SelectedPath);
        }

        private void tsmiShowReferences_Click(object sender, EventArgs e)
        {
            if (milBrowser.SelectedItem == null) return;
            // One ReferencesForm is created and reused for every item.
            if (referencesForm == null)
                referencesForm = new ReferencesForm();
            referencesForm.ShowReferences(new FileInfo(milBrowser.SelectedItem.PoserFileFullname));
            referencesForm.Show();
            referencesForm.BringToFront();
        }

        #endregion

        #region Hand items to Poser

        /// <summary>
        /// Set only after the start or stop script has been accepted; LoadIntoPoser8 reads it for
        /// every file it loads.
        /// </summary>
        private bool bAutoConform = false;

        private void LoadWithApp(string Filename, string NodePath)
        {
            // LoadItems must already exist, which CheckLoadApplication ensures.
            ToolStripMenuItem tsmi = LoadItems[iDefaultActionLoad];
            // A disabled default entry stops the load with an exception carrying the entry's text.
            if (!tsmi.Enabled)
                throw new Exception("\"" + tsmi.Text + "\" is not enabled.");
            if (tsmi == tsmiLoadViaPRPC)
                LoadViaPRPC(Filename, NodePath);
            else if (tsmi == tsmiLoadPoser8)
                LoadIntoPoser8(Filename, NodePath);
            else if (tsmi == tsmiLoadDAZ)
                LoadIntoDAZStudio(Filename);
            else if (tsmi == tsmiLoadCarrara6)
                LoadIntoCarrara6(Filename, Control.ModifierKeys);
            else if (tsmi == tsmiLoadCarrara)
                LoadIntoCarrara(Filename, LoadCarraraItems[iDefaultActionCarrara] == tsmiCarraraLoadCloth);
            else if (tsmi == tsmiCopyToClipboard)
                Clipboard.SetText(Filename);
            else
                tsmi.PerformClick();
        }

        /// <summary>
        /// Makes the pressed Load entry the default of "Load" (or of "Carrara").
        /// </summary>
        private void SetDefaultLoadAction(object sender)
        {
            // Carrara sub-entries are looked up first. A right click on the Carrara entry itself
            // sets the Load default to index 0.
            int i = Array.IndexOf(LoadCarraraItems, sender);
            // Setting either property calls CheckLoadApplication, which shows the new default in
            // bold.
            if (i >= 0)
                iDefaultActionCarrara = i;
            else if ((i = Array.IndexOf(LoadItems, sender)) >= 0)
                iDefaultActionLoad = i;
        }

        /// <summary>
        /// Loads the selected item with the given load entry, through the queue and into the history
        /// </summary>
        private void LoadSelectedItem(MyImageList.LoadWithApp Loader)
        {
            if (milBrowser.SelectedItem != null)
                milBrowser.LoadItem(milBrowser.SelectedItem.PoserFileFullname, milBrowser.SelectedItem.NodePath, Loader);
        }

        private void LoadViaPRPC(string Filename, string NodePath)
        {
            // NodePath is only there so the method fits MyImageList.LoadWithApp.
            SendToPRPC(Filename);
        }

        private void LoadIntoPoser8(string Filename, string NodePath)
        {
            // The file is always sent first. With auto-conform on and a geometry file, the
            // optional prepare script, the conform script and the optional magnetize script follow
            // in that order, each as a separate request.
            SendToPRPC(Filename);
            if (bAutoConform && Util.IsPoserGeometryFile(Filename))
            {
                if (bMorphScale)
                    SendToPRPC(Path.Combine(Util.ResourcePath, "al_prepare_conformer.cm2"));
                SendToPRPC(Path.Combine(Util.ResourcePath, "al_conform.cm2"));
                if (bAutoMagnetize)
                    SendToPRPC(Path.Combine(Util.ResourcePath, "al_magnetize.cm2"));
            }
        }

        /// <summary>
        /// Hands a file (content file or script) to PRPC; when it cannot be reached, PRPCd is
        /// started in Poser (bPRPCdAutorun) and the request sent once more.
        /// </summary>
        private void SendToPRPC(string Request)
        {
            // The first failure, with autorun on, starts the listener script, waits one second and
            // tries once more. A second failure, or autorun off, becomes an Exception with a fixed
            // message. Errors other than SocketException pass through unchanged.
            for (int i = 0; ; i++)
            {
                try
                {
                    SendRpcRequest(iPrpcPort, Request);
                    return;
                }
                catch (SocketException)
                {
                    if (i > 0 || !bPRPCdAutorun)
                        throw new Exception("PRPC cannot be contacted (either because it is busy or not running).");
                }
                RunPRPCdScript();
                System.Threading.Thread.Sleep(1000);
            }
        }

        private bool SendToPRPCShowError(string Request)
        {
            // Any error is shown in the status bar and reported as false instead of being thrown.
            try
            {
                SendToPRPC(Request);
                return true;
            }
            catch (Exception ex)
            {
                SetStatusText(ex.Message);
                return false;
            }
        }

        private void RunPRPCdScript()
        {
            // By default the listener script is run through the application's menu.
            if (!bPRPCdScriptByShortcut)
            {
                RunScriptInPoser(sPRPCdScriptPath);
                return;
            }
            // Otherwise the key combination assigned to tsmiPRPCdScriptExecution is typed into the
            // application's window. Without that window nothing happens.
            IntPtr hWnd = Util.GetPoserWindowHandle(this);
            if (hWnd == IntPtr.Zero)
                return;
            SetForegroundWindow(hWnd);
            SendKeys.SendWait(SendKeysShortcut(tsmiPRPCdScriptExecution.ShortcutKeys));
        }

        /// <summary>
        /// Runs the script through Poser's window: File > Run Python Script, then the path.
        /// </summary>
        private void RunScriptInPoser(string Filename)
        {
            // If the window cannot be found, nothing is typed.
            IntPtr hWnd = Util.GetPoserWindowHandle(this);
            if (hWnd == IntPtr.Zero)
                return;
            SetForegroundWindow(hWnd);
            SendKeys.SendWait("%fr");
            // The path is escaped, so characters SendKeys treats as commands are typed literally.
            SendKeys.SendWait(SendKeysText(Filename) + "{ENTER}");
        }

        private void RunPythonScript(string Filename)
        {
            // With bRunPythonViaPRPC the script path goes as a PRPC request and errors appear in
            // the status bar; otherwise it is typed into the application's run-script dialog.
            if (bRunPythonViaPRPC)
                SendToPRPCShowError(Filename);
            else
                RunScriptInPoser(Filename);
        }

        private void SaveToLibrary(string Item, string Call, string Extension)
        {
            TreeView tv = LibraryTree;
            MyLibraryTreeNode node = tv.SelectedNode as MyLibraryTreeNode;
            // Only a library node with at least one folder can receive a save; the first folder is
            // used.
            if (node == null || node.Paths.Count == 0)
                return;
            // The same helper script file in the resource folder is overwritten on every save.
            string script = Path.Combine(Util.ResourcePath, "al_save.py");
            // Backslashes are doubled for the Python string literal. For example, with a save-prop
            // click and folder D:\Props the script calls
            // scene.SaveLibraryProp(os.path.join("D:\\Props", scene.CurrentActor().Name() +
            // ".pp2")).
            File.WriteAllText(script, "import poser, os\nscene = poser.Scene()\n" + Call + "(os.path.join(\"" + node.Paths[0].Replace("\\", "\\\\") + "\", " + Item + ".Name() + \"" + Extension + "\"))\n");
            if (SendToPRPCShowError(script))
            {
                milBrowser.ClearImages();
                // On success the display is cleared and the node shown again directly through the
                // AfterSelect handler, so the new file appears.
                tvLibraries_AfterSelect(tv, new TreeViewEventArgs(node));
            }
        }

        private void btnPRPCdScriptPath_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current value; cancelling keeps it.
            openFileDialog1.FileName = sPRPCdScriptPath;
            openFileDialog1.Filter = "Python Script (*.py)|*.py";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                sPRPCdScriptPath = openFileDialog1.FileName;
        }

        private void btnPoserLocation_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = sPoserPath;
            openFileDialog1.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                sPoserPath = openFileDialog1.FileName;
        }

        private void loadAllDisplayedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every displayed item is loaded with LoadIntoPoser8, whatever the default load action
            // is.
            foreach (MyImagesContainer.FilenameNodepath fn in milBrowser.GetAllDisplayed())
                milBrowser.LoadItem(fn.Filename, fn.Nodepath, LoadIntoPoser8);
        }

        private void tsbSaveCamera_Click(object sender, EventArgs e)
        {
            // Each save button passes the object expression, the save call and the file extension
            // of its kind to SaveToLibrary.
            SaveToLibrary("scene.CurrentCamera()", "scene.SaveLibraryCamera", ".cm2");
        }

        private void tsbSaveFace_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentFigure()", "scene.SaveLibraryFace", ".fc2");
        }

        private void tsbSaveFigure_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentFigure()", "scene.SaveLibraryFigure", ".cr2");
        }

        private void tsbSaveHair_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentActor()", "scene.SaveLibraryHair", ".hr2");
        }

        private void tsbSaveHand_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentFigure()", "scene.SaveLibraryHand", ".hd2");
        }

        private void tsbSaveLight_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentLight()", "scene.SaveLibraryLight", ".lt2");
        }

        private void tsbSaveMaterial_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentMaterial()", "scene.CurrentMaterial().SaveMaterialSet", ".mt5");
        }

        private void tsbSavePose_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentFigure()", "scene.SaveLibraryPose", ".pz2");
        }

        private void tsbSaveProp_Click(object sender, EventArgs e)
        {
            SaveToLibrary("scene.CurrentActor()", "scene.SaveLibraryProp", ".pp2");
        }

        private void tsmiAutoMagnetize_Click(object sender, EventArgs e)
        {
            // The auto-magnetize and morph-scale setters also check the matching tool strip
            // buttons.
            bAutoMagnetize = !bAutoMagnetize;
        }

        private void tsmiLoadPoser8_Click(object sender, EventArgs e)
        {
            LoadSelectedItem(LoadIntoPoser8);
        }

        private void tsmiLoadPoser8_MouseUp(object sender, MouseEventArgs e)
        {
            // Right click sets the default load action, left click runs the entry; the other load
            // entries follow the same pattern.
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiLoadViaPRPC_Click(object sender, EventArgs e)
        {
            LoadSelectedItem(LoadViaPRPC);
        }

        private void tsmiLoadViaPRPC_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiLoad_Click(object sender, EventArgs e)
        {
            milBrowser.LoadSelected();
        }

        private void tsmiMorphScale_Click(object sender, EventArgs e)
        {
            bMorphScale = !bMorphScale;
        }

        private void tsmiPRPCdScriptExecution_Click(object sender, EventArgs e)
        {
            RunPRPCdScript();
        }

        private void tsmiPythonScriptExecution_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Python Script (*.py)|*.py";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                RunPythonScript(openFileDialog1.FileName);
        }

        private void tsmiStartAutoConform_Click(object sender, EventArgs e)
        {
            // Auto-conform counts as on only after the listener accepted the start script; the
            // stop entry below works the same way.
            if (SendToPRPCShowError(Path.Combine(Util.ResourcePath, "al_set_conform.cm2")))
                bAutoConform = true;
        }

        private void tsmiStopAutoConform_Click(object sender, EventArgs e)
        {
            if (SendToPRPCShowError(Path.Combine(Util.ResourcePath, "al_reset_conform.cm2")))
                bAutoConform = false;
        }

        #endregion

        #region Hand items to DAZ Studio, Carrara, clipboard and folders

        /// <summary>
        /// Turns the mouse position into client coordinates of the target window, the form ClickAt
        /// needs.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool ScreenToClient(IntPtr hWnd, ref Point lpPoint);

        /// <summary>
        /// Program entries added to a file-type menu on opening; they are removed again at the next
        /// opening.
        /// </summary>
        private List<ToolStripItem> lTsmiPrograms = new List<ToolStripItem>();

        private string[] RuntimeFolders
        {
            // A new array on each read; index 0 to 3 stands for folders 1 to 4.
            get { return new string[] { sRuntimeFolder1, sRuntimeFolder2, sRuntimeFolder3, sRuntimeFolder4 }; }
        }

        private bool[] RuntimeFolderShortCuts
        {
            get { return new bool[] { bRuntimeFolder1ShortCut, bRuntimeFolder2ShortCut, bRuntimeFolder3ShortCut, bRuntimeFolder4ShortCut }; }
        }

        /// <summary>
        /// Sends one line to the DRPC/PRPC daemon on the local port and returns its answer line
        /// </summary>
        private string SendRpcRequest(ushort Port, string Request)
        {
            // Connects to the loopback address on the given port. A refused connection throws
            // SocketException, which SendToPRPC catches; the using block closes the connection
            // after the reply.
            using (TcpClient client = new TcpClient("127.0.0.1", Port))
            {
                NetworkStream ns = client.GetStream();
                // The request is one UTF-8 line ending in "\n".
                byte[] line = Encoding.UTF8.GetBytes(Request + "\n");
                ns.Write(line, 0, line.Length);
                // Reads one reply line; ReadLine returns null when the other side closes without
                // sending a line.
                return new StreamReader(ns, Encoding.UTF8).ReadLine();
            }
        }

        private IntPtr GetApplicationWindowHandle(string Application, string ProcessName)
        {
            IntPtr hWnd = IntPtr.Zero;
            // The process name is given without ".exe", and only the first process found is used.
            Process[] p = Process.GetProcessesByName(ProcessName);
            if (p.Length > 0)
                hWnd = p[0].MainWindowHandle;
            // MainWindowHandle is zero when the process has no main window; the user is told the
            // application is not running, and zero is returned.
            if (hWnd == IntPtr.Zero)
                MessageBox.Show(this, Application + " is not running.", Application + " not running", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return hWnd;
        }

        private IntPtr ActivateApplication(string Application, string ProcessName)
        {
            IntPtr hWnd = GetApplicationWindowHandle(Application, ProcessName);
            // Turns the missing window into an exception, after the message box has already been
            // shown.
            if (hWnd == IntPtr.Zero)
                throw new InvalidOperationException(Application + " is not running.");
            SetForegroundWindow(hWnd);
            return hWnd;
        }

        private static string SendKeysShortcut(Keys Key, bool Alt, bool Ctrl, bool Shift)
        {
            // Modifier bits are removed, leaving only the key itself.
            Keys code = Key & Keys.KeyCode;
            // Letters are lower-cased so only the explicit "+" adds Shift, digits D0..D9 become
            // "0".."9", and other keys become "{NAME}", for example Keys.F5 becomes "{F5}".
            string key = (code >= Keys.A && code <= Keys.Z) ? code.ToString().ToLower() : (code >= Keys.D0 && code <= Keys.D9) ? ((int)(code - Keys.D0)).ToString() : "{" + code.ToString().ToUpper() + "}";
            return (Ctrl ? "^" : "") + (Alt ? "%" : "") + (Shift ? "+" : "") + key;
        }

        private static string SendKeysShortcut(Keys Key)
        {
            // Reads the modifiers from the Keys value itself. For example, Keys.Control | Keys.R
            // gives "^r".
            return SendKeysShortcut(Key, (Key & Keys.Alt) != 0, (Key & Keys.Control) != 0, (Key & Keys.Shift) != 0);
        }

        private static string SendKeysText(string Text)
        {
            // Each SendKeys command character is wrapped in braces so it is typed literally. For
            // example, "a+b (1).pz2" becomes "a{+}b {(}1{)}.pz2".
            return Regex.Replace(Text, @"[+^%~(){}\[\]]", "{$0}");
        }

        private static void ClickAt(IntPtr hWnd, Point p)
        {
            // The y coordinate goes into the high word and x into the low word. For example, (100,
            // 20) gives 20 << 16 | 100 = 1310820.
            int lParam = (p.Y << 16) | (p.X & 0xFFFF);
            // SendMessage waits until the window has processed each message, so button down and up
            // arrive in order.
            SendMessage(hWnd, 0x0201, 1, lParam);   // WM_LBUTTONDOWN, MK_LBUTTON
            SendMessage(hWnd, 0x0202, 0, lParam);   // WM_LBUTTONUP
        }

        private static bool IsPoseFile(string Filename)
        {
            // The comparison ignores case, so ".PZ2" counts as well.
            string ext = Path.GetExtension(Filename).ToLower();
            return ext == ".pz2" || ext == ".p2z";
        }

        /// <summary>
        /// Carrara's window is brought to front, the user points at the button and presses Enter;
        /// the point is kept in the window's client coordinates
        /// </summary>
        private bool GetCarraraButtonLocation(string Button, ref Point Location)
        {
            IntPtr hWnd = GetApplicationWindowHandle("Carrara", "Carrara");
            // If the process is not running, false is returned and the location is left unchanged.
            if (hWnd == IntPtr.Zero)
                return false;
            SetForegroundWindow(hWnd);
            // The modal message box waits until Enter is pressed; the pointer position is read
            // only after that.
            MessageBox.Show("Place the mouse pointer over the \"" + Button + "\" button in Carrara and press Enter.", "Set button location", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Point p = Cursor.Position;
            // Saved in client coordinates, so the point stays right when the window moves.
            ScreenToClient(hWnd, ref p);
            Location = p;
            return true;
        }

        private void LoadIntoDAZStudio(string Filename)
        {
            // DRPC, when enabled, takes precedence over keystrokes; its reply line is ignored.
            if (bEnableDRPC)
            {
                SendRpcRequest(iDrpcPort, Filename);
                return;
            }
            ActivateApplication("DAZ Studio", "DAZStudio");
            // Types the import shortcut, then the path and Enter into the file dialog it opens.
            SendKeys.SendWait(SendKeysShortcut(kDAZSCImportChar, bDAZSCImportAlt, bDAZSCImportCtrl, bDAZSCImportShift));
            SendKeys.SendWait(SendKeysText(Filename) + "{ENTER}");
        }

        private void LoadIntoCarrara(string Filename, bool Cloth)
        {
            IntPtr hWnd = ActivateApplication("Carrara", "Carrara");
            // Cloth loads, and pose files while pose import is on, use the saved button; all other
            // files use the import shortcut.
            if (Cloth || (bCarraraImportPose && IsPoseFile(Filename)))
                ClickAt(hWnd, pCarraraPoseButton);
            else
                SendKeys.SendWait(SendKeysShortcut(kCarraraSCImportChar, bCarraraSCImportAlt, bCarraraSCImportCtrl, bCarraraSCImportShift));
            // In both cases the path followed by Enter is typed into the dialog that opens.
            SendKeys.SendWait(SendKeysText(Filename) + "{ENTER}");
        }

        /// <summary>
        /// Index of the enabled Carrara 6 import type whose modifier keys are held: 0-2 "File->Import"
        /// (auto confirmed, with runtime select, with import dialog), 3 button import, 4 button import
        /// using "Clip" for poses; -1 when none fits
        /// </summary>
        private int Carrara6ImportType(Keys Modifiers)
        {
            bool[] enabled = { bCarrara6ImportFileType1, bCarrara6ImportFileType2, bCarrara6ImportFileType3, bCarrara6ImportButtonRegular, bCarrara6ImportButtonClip };
            Keys[] keys = { kCarrara6ImportFileType1, kCarrara6ImportFileType2, kCarrara6ImportFileType3, kCarrara6ImportButtonRegular, kCarrara6ImportButtonClip };
            // The first enabled type whose keys equal the held modifiers exactly wins. For
            // example, with type 1 set to None and type 2 set to Shift, nothing held gives 0,
            // Shift gives 1, and Ctrl+Shift gives -1.
            for (int i = 0; i < enabled.Length; i++)
                if (enabled[i] && keys[i] == Modifiers)
                    return i;
            return -1;
        }

        private void LoadIntoCarrara6(string Filename, Keys Modifiers)
        {
            int type = Carrara6ImportType(Modifiers);
            if (type < 0)
                throw new InvalidOperationException("No Carrara 6 import type is set for these modifier keys.");
            IntPtr hWnd = ActivateApplication("Carrara", "Carrara");
            // Types 0 to 2 use the import shortcut; types 3 and 4 click the saved button.
            if (type < 3)
                SendKeys.SendWait(SendKeysShortcut(kCarrara6ImportShortcut));
            else
                ClickAt(hWnd, pCarrara6ButtonLocation);
            SendKeys.SendWait(SendKeysText(Filename) + "{ENTER}");
            // Type 0 confirms the following dialog with an extra Enter; type 4 presses Alt+C for
            // pose files.
            if (type == 0)
                SendKeys.SendWait("{ENTER}");
            else if (type == 4 && IsPoseFile(Filename))
                SendKeys.SendWait("%c");
        }

        private void CopyToRuntimeFolder(int Folder, string Filename)
        {
            string dir = RuntimeFolders[Folder];
            // The folder index is zero-based, but the message counts from 1.
            if (string.IsNullOrEmpty(dir))
                throw new InvalidOperationException("Folder " + (Folder + 1) + " is not set.");
            // With the shortcut option, a link to the file is created in the folder instead of a
            // copy.
            if (RuntimeFolderShortCuts[Folder])
            {
                Util.CreateShortcut(shell, dir, Path.GetFileName(Filename), Path.GetDirectoryName(Filename), Path.GetFileName(Filename));
                return;
            }
            // A copy brings along the file's thumbnails as well.
            CopyFiles(new List<string> { Filename }, dir);
        }

        /// <summary>
        /// Deletes the files in the runtime folder; its subfolders stay
        /// </summary>
        private void ClearRuntimeFolder(int Folder)
        {
            string dir = RuntimeFolders[Folder];
            // A folder that is unset or missing is skipped without a message.
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                return;
            foreach (string f in Directory.GetFiles(dir))
                File.Delete(f);
        }

        private void AskClearRuntimeFolders(params int[] Folders)
        {
            List<string> dirs = new List<string>();
            // Unset folders are left out of the question; if none remain, no dialog appears.
            foreach (int i in Folders)
                if (!string.IsNullOrEmpty(RuntimeFolders[i]))
                    dirs.Add(RuntimeFolders[i]);
            if (dirs.Count == 0)
                return;
            if (MessageBox.Show(this, "Delete all files in\n" + string.Join("\n", dirs.ToArray()) + " ?", "Clear Folders", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // After Yes every requested folder is cleared; unset ones do nothing.
            foreach (int i in Folders)
                ClearRuntimeFolder(i);
        }

        private string SelectRuntimeFolder(string Folder)
        {
            folderBrowserDialog1.SelectedPath = Folder;
            // Cancelling returns the folder that was passed in, so the text box keeps its value.
            return folderBrowserDialog1.ShowDialog(this) == DialogResult.OK ? folderBrowserDialog1.SelectedPath : Folder;
        }

        /// <summary>
        /// Load entries and the entries for one item are enabled only with a selected item
        /// </summary>
        private void EnableItemEntries(bool Enable)
        {
            // CheckLoadApplication restores the settings-based states first; only then are the
            // item entries narrowed to Enable.
            CheckLoadApplication();
            tsmiLoad.Enabled &= Enable;
            tsmiShowReferences.Enabled = tsmiExploreFolder.Enabled = Enable;
        }

        private void OpenWithProgram_Click(object sender, EventArgs e)
        {
            if (milBrowser.SelectedItem != null)
                Process.Start((string)((ToolStripItem)sender).Tag, "\"" + milBrowser.SelectedItem.PoserFileFullname + "\"");
        }

        private void ProgramsForFileType_OnOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            // Only menus that contain tssMore get program entries.
            int pos = menu.DropDownItems.IndexOf(tssMore);
            if (pos < 0)
                return;
            // Entries from the previous opening are removed first, so they never pile up.
            foreach (ToolStripItem tsi in lTsmiPrograms)
                menu.DropDownItems.Remove(tsi);
            lTsmiPrograms.Clear();
            ContainerImage Item = milBrowser.SelectedItem;
            // The current user's "open with" list for the selected item's extension; with no item
            // or no list, no entries are added.
            RegistryKey list = Item == null ? null : Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + Item.PoserFileExtension + @"\OpenWithList");
            if (list != null)
            {
                foreach (string value in list.GetValueNames())
                {
                    // MRUList holds the order, not a program, and is skipped; each remaining
                    // string value names a program.
                    string exe = value == "MRUList" ? null : list.GetValue(value) as string;
                    if (exe == null)
                        continue;
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(exe), null, OpenWithProgram_Click);
                    tsmi.Tag = exe;
                    // ++pos inserts each entry just below the previous one, keeping the registry's
                    // order under the separator.
                    menu.DropDownItems.Insert(++pos, tsmi);
                    lTsmiPrograms.Add(tsmi);
                }
                list.Close();
            }
            // The separator shows only when at least one program was found.
            tssMore.Visible = lTsmiPrograms.Count > 0;
        }

        private void btCarrara6ImportButton_Click(object sender, EventArgs e)
        {
            Point p = pCarrara6ButtonLocation;
            // The location is kept unless Carrara is running and a new point was taken.
            if (GetCarraraButtonLocation("Preset (Pose, Material)", ref p))
                pCarrara6ButtonLocation = p;
        }

        private void btCarraraImportButton_Click(object sender, EventArgs e)
        {
            Point p = pCarraraPoseButton;
            if (GetCarraraButtonLocation("Import Pose", ref p))
                pCarraraPoseButton = p;
        }

        private void btnRuntimeFolder1_Click(object sender, EventArgs e)
        {
            tbRuntimeFolder1.Text = SelectRuntimeFolder(tbRuntimeFolder1.Text);
        }

        private void btnRuntimeFolder2_Click(object sender, EventArgs e)
        {
            tbRuntimeFolder2.Text = SelectRuntimeFolder(tbRuntimeFolder2.Text);
        }

        private void btnRuntimeFolder3_Click(object sender, EventArgs e)
        {
            tbRuntimeFolder3.Text = SelectRuntimeFolder(tbRuntimeFolder3.Text);
        }

        private void btnRuntimeFolder4_Click(object sender, EventArgs e)
        {
            tbRuntimeFolder4.Text = SelectRuntimeFolder(tbRuntimeFolder4.Text);
        }

        private void cmBrowserLibrary_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // keyboard shortcuts reach enabled entries only
            EnableItemEntries(true);
        }

        private void cmBrowser_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Item entries are enabled only while an item is selected.
            EnableItemEntries(milBrowser.SelectedItem != null);
            ToolStripMenuItem[] ClearItems = { tsmiClearFolder1, tsmiClearFolder2, tsmiClearFolder3, tsmiClearFolder4 };
            // The copy-to-folder sub-entries are rebuilt on every opening from the folders set at
            // that moment.
            tsmiCopyToRuntimeFolder.DropDownItems.Clear();
            for (int i = 0; i < ClearItems.Length; i++)
            {
                string dir = RuntimeFolders[i];
                ClearItems[i].Enabled = !string.IsNullOrEmpty(dir);
                // An unset folder's clear entry shows the text kept in its Tag instead of a path.
                ClearItems[i].Text = ClearItems[i].Enabled ? "Clear " + dir : (string)ClearItems[i].Tag;
                if (ClearItems[i].Enabled)
                    tsmiCopyToRuntimeFolder.DropDownItems.Add(dir, null, tsmiCopyToRuntimeFolder_Click).Tag = i;
            }
        }

        private void setPresetPoseMaterialButtonLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btCarrara6ImportButton_Click(sender, e);
        }

        private void tsmiCararaSetPoseButton_Click(object sender, EventArgs e)
        {
            btCarraraImportButton_Click(sender, e);
        }

        private void tsmiCarraraLoadCloth_Click(object sender, EventArgs e)
        {
            // Cloth import always clicks the saved button, whatever the file type.
            LoadSelectedItem(delegate(string Filename, string NodePath) { LoadIntoCarrara(Filename, true); });
        }

        private void tsmiCarraraLoadCloth_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiCarraraLoadImport_Click(object sender, EventArgs e)
        {
            LoadSelectedItem(delegate(string Filename, string NodePath) { LoadIntoCarrara(Filename, false); });
        }

        private void tsmiCarraraLoadImport_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiClearFolder1_Click(object sender, EventArgs e)
        {
            AskClearRuntimeFolders(0);
        }

        private void tsmiClearFolder2_Click(object sender, EventArgs e)
        {
            AskClearRuntimeFolders(1);
        }

        private void tsmiClearFolder3_Click(object sender, EventArgs e)
        {
            AskClearRuntimeFolders(2);
        }

        private void tsmiClearFolder4_Click(object sender, EventArgs e)
        {
            AskClearRuntimeFolders(3);
        }

        private void tsmiClearFolders_Click(object sender, EventArgs e)
        {
            AskClearRuntimeFolders(0, 1, 2, 3);
        }

        private void tsmiCopyToClipboard_Click(object sender, EventArgs e)
        {
            if (milBrowser.SelectedItem != null)
                Clipboard.SetText(milBrowser.SelectedItem.PoserFileFullname);
        }

        private void tsmiCopyToClipboard_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiCopyToRuntimeFolder_Click(object sender, EventArgs e)
        {
            if (milBrowser.SelectedItem == null)
                return;
            // the entry itself copies to the first folder that is set
            object folder = ((ToolStripItem)sender).Tag;
            // If no folder is set, FindIndex gives -1, Math.Max turns it into 0, and
            // CopyToRuntimeFolder throws "Folder 1 is not set.", which ends up in the status bar.
            int i = folder is int ? (int)folder : Array.FindIndex(RuntimeFolders, delegate(string dir) { return !string.IsNullOrEmpty(dir); });
            try
            {
                CopyToRuntimeFolder(Math.Max(i, 0), milBrowser.SelectedItem.PoserFileFullname);
            }
            catch (Exception ex)
            {
                SetStatusText(ex.Message);
            }
        }

        private void tsmiCopyToRuntimeFolder_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiExploreFolder_Click(object sender, EventArgs e)
        {
            if (milBrowser.SelectedItem != null)
                Util.OpenWindowsExplorer(milBrowser.SelectedItem.Path);
        }

        private void tsmiLoadCarrara6_Click(object sender, EventArgs e)
        {
            LoadSelectedItem(delegate(string Filename, string NodePath) { LoadIntoCarrara6(Filename, Control.ModifierKeys); });
        }

        private void tsmiLoadCarrara6_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiLoadCarrara_Click(object sender, EventArgs e)
        {
            // the entry itself runs the default Carrara action
            if (LoadCarraraItems[iDefaultActionCarrara].Enabled)
                LoadCarraraItems[iDefaultActionCarrara].PerformClick();
        }

        private void tsmiLoadCarrara_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        private void tsmiLoadDAZ_Click(object sender, EventArgs e)
        {
            LoadSelectedItem(delegate(string Filename, string NodePath) { LoadIntoDAZStudio(Filename); });
        }

        private void tsmiLoadDAZ_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                SetDefaultLoadAction(sender);
        }

        #endregion

        #region Settings that pass a value to their property

        private void autoclearToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The handlers below pass a control's new value to its property; the setter writes the
            // same value back, which raises no further event.
            bAutoClear = ((ToolStripMenuItem)sender).Checked;
        }

        private void cbCarrara6ImportButtonClip_CheckedChanged(object sender, EventArgs e)
        {
            bCarrara6ImportButtonClip = cbCarrara6ImportButtonClip.Checked;
        }

        private void cbCarrara6ImportButtonRegular_CheckedChanged(object sender, EventArgs e)
        {
            bCarrara6ImportButtonRegular = cbCarrara6ImportButtonRegular.Checked;
        }

        private void cbCarrara6ImportFileType1_CheckedChanged(object sender, EventArgs e)
        {
            bCarrara6ImportFileType1 = cbCarrara6ImportFileType1.Checked;
        }

        private void cbCarrara6ImportFileType2_CheckedChanged(object sender, EventArgs e)
        {
            bCarrara6ImportFileType2 = cbCarrara6ImportFileType2.Checked;
        }

        private void cbCarrara6ImportFileType3_CheckedChanged(object sender, EventArgs e)
        {
            bCarrara6ImportFileType3 = cbCarrara6ImportFileType3.Checked;
        }

        private void cbCarraraFileImport_CheckedChanged(object sender, EventArgs e)
        {
            bCarraraFileImport = cbCarraraFileImport.Checked;
        }

        private void cbCarraraImportCloth_CheckedChanged(object sender, EventArgs e)
        {
            bCarraraImportCloth = cbCarraraImportCloth.Checked;
        }

        private void cbCarraraImportPose_CheckedChanged(object sender, EventArgs e)
        {
            bCarraraImportPose = cbCarraraImportPose.Checked;
        }

        private void cbCategoriesSorted_CheckedChanged(object sender, EventArgs e)
        {
            bCategoriesSorted = cbCategoriesSorted.Checked;
        }

        private void cbClipboard_CheckedChanged(object sender, EventArgs e)
        {
            bEnableClipboard = cbEnableClipboard.Checked;
        }

        private void cbCollapseWhenNotFocused_CheckedChanged(object sender, EventArgs e)
        {
            bCollapseOnLostFocus = cbCollapseWhenNotFocused.Checked;
        }

        private void cbEnableDAZStudio_CheckedChanged(object sender, EventArgs e)
        {
            bEnableDAZStudio = cbEnableDAZStudio.Checked;
        }

        private void cbEnableDRPC_CheckedChanged(object sender, EventArgs e)
        {
            bEnableDRPC = cbEnableDRPC.Checked;
        }

        private void cbEnablePRPC_CheckedChanged(object sender, EventArgs e)
        {
            bEnablePRPC = cbEnablePRPC.Checked;
        }

        private void cbEnablePoser8_CheckedChanged(object sender, EventArgs e)
        {
            bEnablePoser8 = cbEnablePoser8.Checked;
        }

        private void cbHoverImageEnabled_CheckedChanged(object sender, EventArgs e)
        {
            bShowHoverImage = cbHoverImageEnabled.Checked;
        }

        private void cbIgnoreHiddenFolders_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox means "ignore hidden folders", so the value is inverted.
            bShowHiddenFolders = !cbIgnoreHiddenFolders.Checked;
        }

        private void cbLoadViaContentCollection_CheckedChanged(object sender, EventArgs e)
        {
            bLoadViaContentCollection = cbLoadViaContentCollection.Checked;
        }

        private void cbPRPCdAutorun_CheckedChanged(object sender, EventArgs e)
        {
            bPRPCdAutorun = cbPRPCdAutorun.Checked;
        }

        private void cbPRPCdScriptByShortcut_CheckedChanged(object sender, EventArgs e)
        {
            bPRPCdScriptByShortcut = cbPRPCdScriptByShortcut.Checked;
        }

        private void cbPRPCdScriptExecution_CheckedChanged(object sender, EventArgs e)
        {
            bPRPCdScriptExecution = cbPRPCdScriptExecution.Checked;
        }

        private void cbRunPythonViaPRPC_CheckedChanged(object sender, EventArgs e)
        {
            bRunPythonViaPRPC = cbRunPythonViaPRPC.Checked;
        }

        private void cbRuntimeFolderShortcut1_CheckedChanged(object sender, EventArgs e)
        {
            bRuntimeFolder1ShortCut = cbRuntimeFolderShortcut1.Checked;
        }

        private void cbRuntimeFolderShortcut2_CheckedChanged(object sender, EventArgs e)
        {
            bRuntimeFolder2ShortCut = cbRuntimeFolderShortcut2.Checked;
        }

        private void cbRuntimeFolderShortcut3_CheckedChanged(object sender, EventArgs e)
        {
            bRuntimeFolder3ShortCut = cbRuntimeFolderShortcut3.Checked;
        }

        private void cbRuntimeFolderShortcut4_CheckedChanged(object sender, EventArgs e)
        {
            bRuntimeFolder4ShortCut = cbRuntimeFolderShortcut4.Checked;
        }

        private void cbShowStatusBar_CheckedChanged(object sender, EventArgs e)
        {
            bShowStatusBar = cbShowStatusBar.Checked;
        }

        private void cbShowToolStripAutoConform_CheckedChanged(object sender, EventArgs e)
        {
            bShowToolStripAutoConform = cbShowToolStripAutoConform.Checked;
        }

        private void cbShowToolStripItemInfo_CheckedChanged(object sender, EventArgs e)
        {
            bShowToolStripItemInfo = cbShowToolStripItemInfo.Checked;
        }

        private void cbShowToolStripSave_CheckedChanged(object sender, EventArgs e)
        {
            bShowToolStripSave = cbShowToolStripSave.Checked;
        }

        private void cbUseFolderTo_CheckedChanged(object sender, EventArgs e)
        {
            bEnableFolder = cbEnableFolders.Checked;
        }

        private void cbUseP7ContentCollectionTools_CheckedChanged(object sender, EventArgs e)
        {
            bUseP7ContentCollectionTools = cbUseP7ContentCollectionTools.Checked;
        }

        private void cbUsePythonTab_CheckedChanged(object sender, EventArgs e)
        {
            bUsePythonTab = cbUsePythonTab.Checked;
        }

        private void cbUseTrayIcon_CheckedChanged(object sender, EventArgs e)
        {
            bShowInTrayOnly = cbUseTrayIcon.Checked;
        }

        private void nudDimension_ValueChanged(object sender, EventArgs e)
        {
            iImageDimension = (int)nudDimension.Value;
        }

        private void nudDisplayLines_ValueChanged(object sender, EventArgs e)
        {
            iDisplayLines = (int)nudDisplayLines.Value;
        }

        private void nudDrpcPort_ValueChanged(object sender, EventArgs e)
        {
            iDrpcPort = (ushort)nudDrpcPort.Value;
        }

        private void nudHistoryEntries_ValueChanged(object sender, EventArgs e)
        {
            iHistoryEntries = (int)nudHistoryEntries.Value;
        }

        private void nudHoverImageHeight_ValueChanged(object sender, EventArgs e)
        {
            // Each hover-size box changes its own dimension and keeps the other.
            MaxHoverImageSize = new Size(MaxHoverImageSize.Width, (int)nudHoverImageHeight.Value);
        }

        private void nudHoverImageWidth_ValueChanged(object sender, EventArgs e)
        {
            MaxHoverImageSize = new Size((int)nudHoverImageWidth.Value, MaxHoverImageSize.Height);
        }

        private void nudPrpcPort_ValueChanged(object sender, EventArgs e)
        {
            // The explicit decimal-to-ushort conversion throws OverflowException outside 0..65535,
            // so the port boxes must keep to that range; the DRPC port box works the same way.
            iPrpcPort = (ushort)nudPrpcPort.Value;
        }

        private void nudSpacing_ValueChanged(object sender, EventArgs e)
        {
            iItemSpacing = (int)nudSpacing.Value;
        }

        private void nudTreeIndent_ValueChanged(object sender, EventArgs e)
        {
            iTreeIndent = (int)nudTreeIndent.Value;
        }

        private void nudTreeItemHeight_ValueChanged(object sender, EventArgs e)
        {
            iTreeItemHeight = (int)nudTreeItemHeight.Value;
        }

        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            iItemBorderWidth = (int)nudWidth.Value;
        }

        private void rbTreeIcons16_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged when unchecked too; only the button that became
            // checked sets the size.
            if (rbTreeIcons16.Checked) iTreeImageSize = 16;
        }

        private void rbTreeIcons32_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTreeIcons32.Checked) iTreeImageSize = 32;
        }

        private void rbTreeIcons48_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTreeIcons48.Checked) iTreeImageSize = 48;
        }

        private void rbTreeIcons64_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTreeIcons64.Checked) iTreeImageSize = 64;
        }

        private void rbTreeIconsNone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTreeIconsNone.Checked) iTreeImageSize = 0;
        }

        private void sctbCarrara6ImportButtonClip_Leave(object sender, EventArgs e)
        {
            // Shortcut boxes are read when focus leaves them, not on every key typed.
            kCarrara6ImportButtonClip = sctbCarrara6ImportButtonClip.Keys;
        }

        private void sctbCarrara6ImportButtonRegular_Leave(object sender, EventArgs e)
        {
            kCarrara6ImportButtonRegular = sctbCarrara6ImportButtonRegular.Keys;
        }

        private void sctbCarrara6ImportFileType1_Leave(object sender, EventArgs e)
        {
            kCarrara6ImportFileType1 = sctbCarrara6ImportFileType1.Keys;
        }

        private void sctbCarrara6ImportFileType2_Leave(object sender, EventArgs e)
        {
            kCarrara6ImportFileType2 = sctbCarrara6ImportFileType2.Keys;
        }

        private void sctbCarrara6ImportFileType3_Leave(object sender, EventArgs e)
        {
            kCarrara6ImportFileType3 = sctbCarrara6ImportFileType3.Keys;
        }

        private void sctbCarrara6ImportShortcut_Leave(object sender, EventArgs e)
        {
            kCarrara6ImportShortcut = sctbCarrara6ImportShortcut.Keys;
        }

        private void sctbCarraraSCImportChar_Leave(object sender, EventArgs e)
        {
            // Key and modifier flags are stored separately; SendKeysShortcut joins them again when
            // typing.
            kCarraraSCImportChar = sctbCarraraSCImportChar.Keys;
            bCarraraSCImportAlt = sctbCarraraSCImportChar.Alt;
            bCarraraSCImportCtrl = sctbCarraraSCImportChar.Ctrl;
            bCarraraSCImportShift = sctbCarraraSCImportChar.Shift;
        }

        private void sctbDAZSCImportChar_Leave(object sender, EventArgs e)
        {
            kDAZSCImportChar = sctbDAZSCImportChar.Keys;
            bDAZSCImportAlt = sctbDAZSCImportChar.Alt;
            bDAZSCImportCtrl = sctbDAZSCImportChar.Ctrl;
            bDAZSCImportShift = sctbDAZSCImportChar.Shift;
        }

        private void tbPoserContentCollectionVersion_TextChanged(object sender, EventArgs e)
        {
            sPoserContentCollectionVersion = tbPoserContentCollectionVersion.Text;
        }

        private void tbRuntimeFolder1_TextChanged(object sender, EventArgs e)
        {
            sRuntimeFolder1 = tbRuntimeFolder1.Text;
        }

        private void tbRuntimeFolder2_TextChanged(object sender, EventArgs e)
        {
            sRuntimeFolder2 = tbRuntimeFolder2.Text;
        }

        private void tbRuntimeFolder3_TextChanged(object sender, EventArgs e)
        {
            sRuntimeFolder3 = tbRuntimeFolder3.Text;
        }

        private void tbRuntimeFolder4_TextChanged(object sender, EventArgs e)
        {
            sRuntimeFolder4 = tbRuntimeFolder4.Text;
        }

        private void tbarOpacity_ValueChanged(object sender, EventArgs e)
        {
            // A trackbar value of 37 gives an opacity of 0.37.
            dOpacity = tbarOpacity.Value / 100.0;
        }

        private void tsmiAlwaysontop_CheckedChanged(object sender, EventArgs e)
        {
            bAlwaysontop = ((ToolStripMenuItem)sender).Checked;
        }

        private void tsmiAutosubdirBrowser_CheckedChanged(object sender, EventArgs e)
        {
            bAutoSubdir = ((ToolStripMenuItem)sender).Checked;
        }

        private void tsmiShowFilenames_CheckedChanged(object sender, EventArgs e)
        {
            bShowFilenames = ((ToolStripMenuItem)sender).Checked;
        }

        private void tsmiShowHoverImage_CheckStateChanged(object sender, EventArgs e)
        {
            bShowHoverImage = tsmiShowHoverImage.Checked;
        }

        private void tsmiSort_Click(object sender, EventArgs e)
        {
            // The sort, queue, auto-magnetize and morph-scale entries toggle their setting on each
            // click.
            bSort = !bSort;
        }

        private void tsmiSyncedLibrary_Click(object sender, EventArgs e)
        {
            bSyncedLibrary = ((ToolStripMenuItem)sender).Checked;
        }

        private void tsmiUseQueue_Click(object sender, EventArgs e)
        {
            bUseQueue = !bUseQueue;
        }

        #endregion

        #region Settings pages, shortcuts and window

        /// <summary>
        /// True while the window is shrunk to its title bar by Form1_Deactivate.
        /// </summary>
        private bool bCollapsed = false;

        private void ArrangeLayout()
        {
            // The panels' original controls are captured once and then moved as a group.
            if (LeftControls.Count == 0)
            {
                foreach (Control c in splitContainer1.Panel1.Controls)
                    LeftControls.Add(c);
                foreach (Control c in splitContainer1.Panel2.Controls)
                    RightControls.Add(c);
            }
            // The share is measured before the orientation changes and applied again afterwards.
            // For example, side by side at width 1000 with the library panel at 300 gives 0.3;
            // switching to layout 2 at height 600 puts the splitter at 180.
            bool bLibraryFirst = iLibraryDisplayLayout == 0 || iLibraryDisplayLayout == 2;
            double share = LibraryShare(splitContainer1, plContainerTabs);
            splitContainer1.Orientation = iLibraryDisplayLayout < 2 ? Orientation.Vertical : Orientation.Horizontal;
            // The library's panel is fixed, so resizing the window changes only the content area.
            splitContainer1.FixedPanel = bLibraryFirst ? FixedPanel.Panel1 : FixedPanel.Panel2;
            // Adding a control to a new parent removes it from the old one, so this moves the
            // controls.
            MoveControls(LeftControls, bLibraryFirst ? splitContainer1.Panel1 : splitContainer1.Panel2);
            MoveControls(RightControls, bLibraryFirst ? splitContainer1.Panel2 : splitContainer1.Panel1);
            SetLibraryShare(splitContainer1, plContainerTabs, share);
            // Before the tag-list buttons exist, only the outer split is arranged.
            if (arbLibraryTaglistLayout == null)
                return;
            bLibraryFirst = iLibraryTaglistLayout != 2 && iLibraryTaglistLayout != 4;
            share = LibraryShare(splitContainer2, plContainerLibraries);
            // Layout 0 hides the tag list: the libraries stay first and Panel2, which holds the
            // tags, is collapsed.
            splitContainer2.Panel2Collapsed = iLibraryTaglistLayout == 0;
            splitContainer2.Orientation = iLibraryTaglistLayout < 3 ? Orientation.Vertical : Orientation.Horizontal;
            MoveControls(new List<Control> { plContainerLibraries }, bLibraryFirst ? splitContainer2.Panel1 : splitContainer2.Panel2);
            MoveControls(new List<Control> { plContainerTags }, bLibraryFirst ? splitContainer2.Panel2 : splitContainer2.Panel1);
            SetLibraryShare(splitContainer2, plContainerLibraries, share);
        }

        private static int SplitLength(SplitContainer sc)
        {
            // Vertical orientation places the panels side by side, so the width is what gets
            // split.
            return sc.Orientation == Orientation.Vertical ? sc.Width : sc.Height;
        }

        /// <summary>
        /// The part of the split container that the panel holding Library takes
        /// </summary>
        private static double LibraryShare(SplitContainer sc, Control Library)
        {
            // Library in Panel1 takes SplitterDistance; in Panel2 it takes the rest minus the
            // splitter. For example, width 1000, distance 300 and splitter 4 give 696 in Panel2, a
            // share of 0.696.
            int size = Library.Parent == sc.Panel1 ? sc.SplitterDistance : SplitLength(sc) - sc.SplitterDistance - sc.SplitterWidth;
            // A container of zero length gives a share of 0 instead of dividing by zero.
            return SplitLength(sc) > 0 ? (double)size / SplitLength(sc) : 0;
        }

        /// <summary>
        /// Gives Library the same part of the split container; one not laid out yet keeps its splitter
        /// </summary>
        private static void SetLibraryShare(SplitContainer sc, Control Library, double Share)
        {
            // For example, share 0.3 of length 600 gives 180, which becomes the distance in
            // Panel1, or 600 - 180 - 4 = 416 when the library sits in Panel2.
            int size = (int)(Share * SplitLength(sc));
            // A zero size, which happens before layout or with a zero share, leaves the splitter
            // as it is.
            if (size > 0)
                sc.SplitterDistance = Library.Parent == sc.Panel1 ? size : SplitLength(sc) - size - sc.SplitterWidth;
        }

        private void MoveControls(List<Control> Moved, Control Target)
        {
            foreach (Control c in Moved)
                Target.Controls.Add(c);
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            if (!bCollapsed)
                return;
            // Restores the full size that Form1_SizeChanged kept while the window was collapsed.
            Size = sizeWindowsize;
            bCollapsed = false;
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {
            // Collapses only when the option is on, the window is not already collapsed, and it is
            // in Normal state.
            if (!bCollapseOnLostFocus || bCollapsed || WindowState != FormWindowState.Normal)
                return;
            // Set before Size changes, so Form1_SizeChanged does not record the shrunken size.
            bCollapsed = true;
            // Height minus the client height leaves only the title bar and border. For example,
            // 700 - 661 gives 39.
            Size = new Size(Width, Height - ClientSize.Height);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hidden first, so no icon is left in the notification area.
            notifyIcon1.Visible = false;
            // Pending tags are saved in child windows too; only the main window exports its
            // geometry and settings.
            SavePendingTags();
            if (IsChildForm) return;
            Util.Export("sizeAppFormSize", sizeWindowsize);
            Util.Export("pointAppFormLocation", pointWindowlocation);
            SaveAllSettings();
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // shortcut keys must not reach the trees' incremental search; Form1_KeyUp and milBrowser_KeyUp run them
            Keys key = (Keys)char.ToUpper(e.KeyChar);
            e.Handled = htKeyboardShortcuts.ContainsKey(key) || htPythonShortcuts.ContainsKey(key) || htTagShortcuts.ContainsKey(key);
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData carries the modifiers, so it matches the table keys exactly.
            e.Handled = RunShortcut((Control)sender, e.KeyData);
        }

        private void milBrowser_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = RunShortcut((Control)sender, e.KeyData);
        }

        private bool RunShortcut(Control Source, Keys Key)
        {
            // Menu shortcuts take precedence, then Python scripts, then tags.
            string name = (string)htKeyboardShortcuts[Key];
            if (name != null)
            {
                // entries of the focused control's own context menu, and keys that ran an entry at key-down, already ran (ProcessCmdKey)
                if (Key == KeyPassed && (Source.ContextMenuStrip == null || FindMenuItem(Source.ContextMenuStrip.Items, delegate(ToolStripMenuItem tsmi) { return tsmi.Name == name; }) == null))
                {
                    ToolStripMenuItem tsmi = FindMenuItem(name);
                    if (tsmi != null)
                        tsmi.PerformClick();
                }
                // Cleared after every menu-shortcut key, so the next key starts fresh; the key
                // counts as handled whether or not an entry ran.
                KeyPassed = Keys.None;
                return true;
            }
            // A script shortcut passes its path to RunPythonScript.
            string script = (string)htPythonShortcuts[Key];
            if (script != null)
            {
                RunPythonScript(script);
                return true;
            }
            if (!htTagShortcuts.ContainsKey(Key))
                return false;
            ToggleTagShortcut(Key);
            return true;
        }

        private ToolStripMenuItem FindMenuItem(string Name)
        {
            // A key missing from a table gives null, and that yields no entry.
            if (Name == null)
                return null;
            // cmBrowser is searched before cmLibrary, so a name found in both resolves to the
            // content menu's entry.
            foreach (ContextMenuStrip cm in new ContextMenuStrip[] { cmBrowser, cmLibrary })
            {
                ToolStripMenuItem found = FindMenuItem(cm.Items, delegate(ToolStripMenuItem tsmi) { return tsmi.Name == Name; });
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The first menu entry, sub-menus included, that matches
        /// </summary>
        private static ToolStripMenuItem FindMenuItem(ToolStripItemCollection Items, Predicate<ToolStripMenuItem> Match)
        {
            // Depth-first and in menu order, each entry checked before its sub-menu; separators
            // and other non-menu items are skipped.
            foreach (ToolStripItem tsi in Items)
            {
                ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;
                if (tsmi == null)
                    continue;
                if (Match(tsmi))
                    return tsmi;
                tsmi = tsmi.HasDropDownItems ? FindMenuItem(tsmi.DropDownItems, Match) : null;
                if (tsmi != null)
                    return tsmi;
            }
            return null;
        }

        /// <summary>
        /// The last key that reached the form without running a menu entry
        /// </summary>
        private Keys KeyPassed = Keys.None;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shortcuts the toolkit handles itself end here.
            if (base.ProcessCmdKey(ref msg, keyData))
                return true;
            // the toolkit runs no ShortcutKeys of the focused control's own context menu
            Control focused = Control.FromHandle(msg.HWnd);
            ToolStripMenuItem item = (focused == null || focused.ContextMenuStrip == null) ? null
                : FindMenuItem(focused.ContextMenuStrip.Items, delegate(ToolStripMenuItem tsmi) { return tsmi.Enabled && tsmi.ShortcutKeys == keyData; });
            // When nothing ran, the key is remembered for RunShortcut at key-up; when an entry
            // ran, the key-up must not run it again.
            KeyPassed = item == null ? keyData : Keys.None;
            if (item == null)
                return false;
            item.PerformClick();
            return true;
        }

        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            // Only Normal-state positions are recorded.
            if (WindowState == FormWindowState.Normal)
                pointWindowlocation = Location;
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            Form1_LocationChanged(sender, e);
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // The size is recorded only in Normal state while not collapsed, so sizeWindowsize
            // always holds the full window.
            if (WindowState == FormWindowState.Normal && !bCollapsed)
                sizeWindowsize = Size;
            // Remembers Normal or Maximized for restoring from the tray; in tray-only mode
            // minimizing hides the window.
            if (WindowState != FormWindowState.Minimized)
                wsLast = WindowState;
            else if (bShowInTrayOnly)
                Hide();
        }

        private void LibraryDisplayLayoutChanged(object sender, EventArgs e)
        {
            // Both the old and the new radio button raise the event; only the checked one sets the
            // layout, by its position in the array.
            if (arbLibraryDisplayLayout != null && ((RadioButton)sender).Checked)
                iLibraryDisplayLayout = Array.IndexOf(arbLibraryDisplayLayout, sender);
        }

        private void LibraryTaglistLayoutChanged(object sender, EventArgs e)
        {
            if (arbLibraryTaglistLayout != null && ((RadioButton)sender).Checked)
                iLibraryTaglistLayout = Array.IndexOf(arbLibraryTaglistLayout, sender);
        }

        private Color PickColor(Color c)
        {
            colorDialog1.Color = c;
            // Cancelling returns the old colour, so the property setter just applies the same
            // value again.
            return colorDialog1.ShowDialog(this) == DialogResult.OK ? colorDialog1.Color : c;
        }

        private Font PickFont(Font f)
        {
            // With no font set yet, the dialog opens on its own default font.
            if (f != null)
                fontDialog1.Font = f;
            return fontDialog1.ShowDialog(this) == DialogResult.OK ? fontDialog1.Font : f;
        }

        private void btColorCamera_Click(object sender, EventArgs e)
        {
            cCamera = PickColor(cCamera);
        }

        private void btColorCharacter_Click(object sender, EventArgs e)
        {
            cCharacter = PickColor(cCharacter);
        }

        private void btColorContentAreaBackground_Click(object sender, EventArgs e)
        {
            cContentAreaBackground = PickColor(cContentAreaBackground);
        }

        private void btColorFace_Click(object sender, EventArgs e)
        {
            cFace = PickColor(cFace);
        }

        private void btColorHair_Click(object sender, EventArgs e)
        {
            cHair = PickColor(cHair);
        }

        private void btColorHand_Click(object sender, EventArgs e)
        {
            cHand = PickColor(cHand);
        }

        private void btColorImage_Click(object sender, EventArgs e)
        {
            cImage = PickColor(cImage);
        }

        private void btColorLights_Click(object sender, EventArgs e)
        {
            cLight = PickColor(cLight);
        }

        private void btColorMaterials_Click(object sender, EventArgs e)
        {
            cMaterial = PickColor(cMaterial);
        }

        private void btColorPose_Click(object sender, EventArgs e)
        {
            cPose = PickColor(cPose);
        }

        private void btColorProps_Click(object sender, EventArgs e)
        {
            cProp = PickColor(cProp);
        }

        private void btColorScene_Click(object sender, EventArgs e)
        {
            cScene = PickColor(cScene);
        }

        private void btColorSelection_Click(object sender, EventArgs e)
        {
            cSelectedImage = PickColor(cSelectedImage);
        }

        private void btColorStudio_Click(object sender, EventArgs e)
        {
            cStudio = PickColor(cStudio);
        }

        private void btColorUserDefined_Click(object sender, EventArgs e)
        {
            cUserDefined = PickColor(cUserDefined);
        }

        private void btFileExtensionAdd_Click(object sender, EventArgs e)
        {
            // Input is trimmed, a leading dot removed and lower-cased. For example, " .OBJ "
            // becomes "obj"; empty and duplicate entries are ignored.
            string ext = tbUserDefinedExtensions.Text.Trim().TrimStart('.').ToLower();
            if (ext.Length == 0 || lbUserDefinedExtensions.Items.Contains(ext))
                return;
            lbUserDefinedExtensions.Items.Add(ext);
            // The extension and its colour are added at the same position in both lists, keeping
            // them aligned for SetBorderColor.
            alPoserFiles.Add("." + ext);
            alBorderColor.Add(cUserDefined);
            milBrowser.AddExtension("." + ext, true);
            tbUserDefinedExtensions.Text = "";
            SaveUserDefinedExtensions();
        }

        private void btFileExtensionRemove_Click(object sender, EventArgs e)
        {
            string ext = (string)lbUserDefinedExtensions.SelectedItem;
            if (ext == null)
                return;
            lbUserDefinedExtensions.Items.Remove(ext);
            // Removed from both lists at the same index so the remaining pairs stay matched.
            int i = alPoserFiles.IndexOf("." + ext);
            if (i >= 0)
            {
                alPoserFiles.RemoveAt(i);
                alBorderColor.RemoveAt(i);
            }
            milBrowser.RemoveExtension("." + ext, true);
            SaveUserDefinedExtensions();
        }

        private void SaveUserDefinedExtensions()
        {
            List<string> l = new List<string>();
            foreach (string ext in lbUserDefinedExtensions.Items)
                l.Add(ext);
            // Joined with Path.PathSeparator, which is ';' on Windows. For example, "obj;fbx".
            Util.Export("sUserDefinedExtensions", string.Join(Path.PathSeparator.ToString(), l.ToArray()));
        }

        private void btnColorDisplayBackground_Click(object sender, EventArgs e)
        {
            cDisplayBackground = PickColor(cDisplayBackground);
        }

        private void btnColorDisplayFont_Click(object sender, EventArgs e)
        {
            cDisplayFont = PickColor(cDisplayFont);
        }

        private void btnColorTreesBackground_Click(object sender, EventArgs e)
        {
            cTreesBackground = PickColor(cTreesBackground);
        }

        private void btnColorTrees_Click(object sender, EventArgs e)
        {
            cTrees = PickColor(cTrees);
        }

        private void btnConfigPathChangeToDefault_Click(object sender, EventArgs e)
        {
            Util.SettingsPath = "";
            // The change takes effect only after a restart, as ConfigPathChanged tells the user.
            ConfigPathChanged();
        }

        private void btnConfigPathChange_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Util.SettingsPath;
            // Cancelling, or choosing an empty path, changes nothing.
            if (folderBrowserDialog1.ShowDialog(this) != DialogResult.OK || folderBrowserDialog1.SelectedPath.Length == 0)
                return;
            string path = folderBrowserDialog1.SelectedPath;
            // A trailing separator is added, so concatenations such as SettingsPath +
            // FileIndexFilename form valid paths. For example, "D:\AL" becomes "D:\AL\".
            Util.SettingsPath = path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            ConfigPathChanged();
        }

        private void ConfigPathChanged()
        {
            // The running program keeps using the files it has already opened until the restart.
            tbConfigurationFiles.Text = Util.SettingsPath;
            MessageBox.Show("Please restart Advanced Library to use the configuration folder " + Util.SettingsPath + ".", "Restart needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnConfigPathExplore_Click(object sender, EventArgs e)
        {
            Util.OpenWindowsExplorer(Util.SettingsPath);
        }

        private void btnFontDisplay_Click(object sender, EventArgs e)
        {
            fntDisplay = PickFont(fntDisplay);
        }

        private void btnFontTrees_Click(object sender, EventArgs e)
        {
            fntTrees = PickFont(fntTrees);
        }

        private void btnKeyboardShortcutApply_Click(object sender, EventArgs e)
        {
            MyShortcutTreeNode node = tvKeyboardShortcuts.SelectedNode as MyShortcutTreeNode;
            Keys key = sctbKeyboardShortcutNew.Keys;
            // Nothing happens without an assignable menu node and a new key.
            if (node == null || node.tsmi == null || key == Keys.None)
                return;
            // An entry that already owns the key loses it. Its node in the editor is found by the
            // name "msct" + entry name and cleared as well.
            ToolStripMenuItem owner = FindMenuItem((string)htKeyboardShortcuts[key]);
            if (owner != null)
            {
                owner.ShortcutKeys = Keys.None;
                foreach (TreeNode tn in tvKeyboardShortcuts.Nodes.Find("msct" + owner.Name, true))
                    ((MyShortcutTreeNode)tn).Keys = Keys.None;
            }
            // The node's old key is freed, and the new key is mapped to this entry's name.
            htKeyboardShortcuts.Remove(node.Keys);
            // Python and tag shortcuts on the same key are not removed; the "already assigned"
            // label has warned about them.
            htKeyboardShortcuts[key] = node.tsmi.Name;
            node.tsmi.ShortcutKeys = node.Keys = key;
            sctbKeyboardShortcutCurrent.Keys = key;
            sctbKeyboardShortcutNew.Keys = Keys.None;
            btnKeyboardShortcutApply.Enabled = false;
            lblKeyboardShortcutAlreadyAssigned.Text = "";
            // All three tables are written, so the change survives a restart.
            SaveKeyboardShortcuts();
        }

        private void sctbKeyboardShortcutNew_OnTextChanged()
        {
            Keys key = sctbKeyboardShortcutNew.Keys;
            ToolStripMenuItem owner = FindMenuItem((string)htKeyboardShortcuts[key]);
            // Names the current owner of the key: a menu entry's text, else a script path, else a
            // tag. ?? binds tighter than ?:, so the script and tag lookups apply only when no menu
            // entry owns the key.
            object other = owner != null ? owner.Text : htPythonShortcuts[key] ?? htTagShortcuts[key];
            lblKeyboardShortcutAlreadyAssigned.Text = other == null ? "" : "Already assigned to: " + other;
            btnKeyboardShortcutApply.Enabled = key != Keys.None;
        }

        private void tvKeyboardShortcuts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            MyShortcutTreeNode node = e.Node as MyShortcutTreeNode;
            // Only menu entries without sub-menus can get a shortcut; separators and parent
            // entries cannot.
            bool bAssignable = node != null && node.tsmi != null && !node.IsSeparator && !node.HasSubitems;
            sctbKeyboardShortcutCurrent.Keys = bAssignable ? node.Keys : Keys.None;
            sctbKeyboardShortcutNew.Keys = Keys.None;
            sctbKeyboardShortcutNew.Enabled = bAssignable;
            btnKeyboardShortcutApply.Enabled = false;
            lblKeyboardShortcutAlreadyAssigned.Text = "";
        }

        private void btnStartBackgroundIndexer_Click(object sender, EventArgs e)
        {
            // Starts a second instance of this program with "-fileindexer".
            System.Diagnostics.Process.Start(Application.ExecutablePath, "-fileindexer");
        }

        private void btnStartInstallationHelper_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.ExecutablePath, "-installhelper");
        }

        private void cbAutostartBackgroundIndexer_CheckedChanged(object sender, EventArgs e)
        {
            bAutostartBackgroundIndexer = cbAutostartBackgroundIndexer.Checked;
            // The shortcut goes into the user's Startup folder, which makes the indexer start at
            // logon.
            SetIndexerShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Startup), bAutostartBackgroundIndexer);
        }

        private void cbFolderEntryForBackgroundIndexer_CheckedChanged(object sender, EventArgs e)
        {
            bFolderEntryForBackgroundIndexer = cbFolderEntryForBackgroundIndexer.Checked;
            string programs = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            // The program menu folder gets an "Advanced Library" subfolder holding the shortcut.
            SetIndexerShortcut(programs.Length == 0 ? "" : Path.Combine(programs, "Advanced Library"), bFolderEntryForBackgroundIndexer);
        }

        /// <summary>
        /// Creates or deletes the Background Indexer shortcut in a folder; "" is a folder the system does not have
        /// </summary>
        private void SetIndexerShortcut(string Folder, bool Create)
        {
            const string name = "Advanced Library Background Indexer";
            // During initialisation the checkboxes are only being restored, so nothing on disk is
            // changed.
            if (bIsInitializing || Folder.Length == 0)
                return;
            if (Create)
            {
                // The folder is created first, since the program menu subfolder may not exist yet.
                Directory.CreateDirectory(Folder);
                Util.CreateShortcut(shell, Folder, name, Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(Application.ExecutablePath), "-fileindexer");
            }
            else if (File.Exists(Path.Combine(Folder, name + ".lnk")))
                File.Delete(Path.Combine(Folder, name + ".lnk"));
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            // shown while still minimized, the window would hide itself again (Form1_SizeChanged)
            SizeChanged -= Form1_SizeChanged;
            Show();
            // The window returns to the last state it had before it was minimized.
            WindowState = wsLast;
            SizeChanged += Form1_SizeChanged;
            Activate();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            notifyIcon1_Click(sender, e);
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Each tab stores its own splitter position; positions produced while initialising are
            // not stored.
            if (!bIsInitializing && SplitSettingName != null)
                Util.Export(SplitSettingName, splitContainer1.SplitterDistance);
        }

        private void tabLists_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Leaving the settings tab saves all settings right away.
            if (e.TabPage == tpSettings && !IsChildForm)
                SaveAllSettings();
        }

        private void tabLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The settings pages take the content area's place while the settings tab is open.
            tcSettings.Visible = tabLists.SelectedTab == tpSettings;
            milBrowser.Visible = !tcSettings.Visible;
            // The new tab's stored splitter position is applied.
            SetSplitterDistance();
        }

        private void tsmiCategoryMoveDown_Click(object sender, EventArgs e)
        {
            MoveCategory(1);
        }

        private void tsmiCategoryMoveUp_Click(object sender, EventArgs e)
        {
            MoveCategory(-1);
        }

        private void MoveCategory(int Offset)
        {
            TreeNode n = tvSettings.SelectedNode;
            // The root cannot be moved.
            if (n == null || n.Parent == null)
                return;
            TreeNode parent = n.Parent;
            // Moves one place up (-1) or down (+1); moving past either end is ignored.
            int i = n.Index + Offset;
            if (i < 0 || i >= parent.Nodes.Count)
                return;
            // The node is selected again after being reinserted, because removing it took away the
            // selection.
            n.Remove();
            parent.Nodes.Insert(i, n);
            tvSettings.SelectedNode = n;
            SaveXml();
        }

        private void tsmiRenameCategory_Click(object sender, EventArgs e)
        {
            MyTreeNode n = tvSettings.SelectedNode as MyTreeNode;
            // Only categories below the root can be renamed; tvSettings_AfterLabelEdit saves the
            // new name.
            if (n != null && n.Level > 0 && n.isCategory)
                n.BeginEdit();
        }

        #endregion
    }
}
