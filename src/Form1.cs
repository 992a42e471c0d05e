using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Shell32;

using System.DirectoryServices;

namespace Advanced_Library
{
    public partial class Form1 : Form
    {
        #region Preliminary definitions

        /// <summary>
        /// Win32 import; the return value is true only when the system actually moved the window to
        /// the foreground, which it can refuse.
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Win32 import with wParam and lParam declared as int, so only messages whose arguments
        /// fit in 32 bits can be sent through this signature. The result is whatever the receiving
        /// window procedure returns.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Untyped list, so every read needs a cast; keep what is stored here consistent across all
        /// writers.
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
        /// Stored separately from the live form bounds, so it can hold a size that differs from the
        /// current one.
        /// </summary>
        private Size sizeWindowsize;
        /// <summary>
        /// Paired with sizeWindowsize; read and write the two together so size and position stay
        /// consistent.
        /// </summary>
        private Point pointWindowlocation;

        /// <summary>
        /// Typed list of menu items, so entries of other kinds cannot be added.
        /// </summary>
        private List<ToolStripMenuItem> lTsmiFiletypes = new List<ToolStripMenuItem>();
        /// <summary>
        /// Hashtable keys and values are untyped; lookups return null for a missing key, so callers
        /// must handle null.
        /// </summary>
        private Hashtable htKeyboardShortcuts = new Hashtable();
        /// <summary>
        /// Separate table from htKeyboardShortcuts, so the same key can map to different things in
        /// each without clashing.
        /// </summary>
        private Hashtable htPythonShortcuts = new Hashtable();
        /// <summary>
        /// Third independent shortcut table; a key present here is not checked against the other
        /// two by this declaration.
        /// </summary>
        private Hashtable htTagShortcuts = new Hashtable();
        /// <summary>
        /// Holds controls only by reference, so a control disposed elsewhere stays in this list
        /// until it is removed.
        /// </summary>
        private List<Control> LeftControls = new List<Control>();
        /// <summary>
        /// Counterpart of LeftControls; a control belonging to one side should not also be listed
        /// in the other.
        /// </summary>
        private List<Control> RightControls = new List<Control>();
        /// <summary>
        /// Plain list, so the same strip can be added twice unless callers check first.
        /// </summary>
        private List<ToolStrip> ToolStrips = new List<ToolStrip>();
        /// <summary>
        /// Kept apart from ToolStrips, so panel and strip membership are tracked independently.
        /// </summary>
        private List<ToolStripPanel> ToolStripPanels = new List<ToolStripPanel>();

        /// <summary>
        /// Array is null until assigned, so any use before assignment throws; its length is fixed
        /// once created.
        /// </summary>
        private RadioButton[] arbLibraryDisplayLayout;
        /// <summary>
        /// Same rules as arbLibraryDisplayLayout; the two groups are independent arrays.
        /// </summary>
        private RadioButton[] arbLibraryTaglistLayout;

        /// <summary>
        /// Color is a struct, so until a value is assigned this holds the default empty color, not
        /// a usable one.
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
        /// <summary>
        /// Unassigned Color fields hold the default empty color, so drawing code must not rely on a
        /// value before one is set.
        /// </summary>
        private Color colSelectedImage;
        private Color colDisplayBackground;
        private Color colDisplayFont;
        /// <summary>
        /// Font is disposable; replacing it without disposing the old instance leaves that instance
        /// alive until finalization.
        /// </summary>
        private Font fontDisplay;
        private Color colContentAreaBackground;
        private Color colTrees;
        private Color colTreesBackground;
        /// <summary>
        /// Unassigned, this is the default empty color like the other Color fields.
        /// </summary>
        private Color colReferenced;
        private Color colReferences;
        /// <summary>
        /// Same disposal rule as fontDisplay applies when this font is replaced.
        /// </summary>
        private Font fontTrees;

        /// <summary>
        /// Null until assigned, so test it before indexing into it.
        /// </summary>
        private ToolStripMenuItem[] LoadCarraraItems;
        /// <summary>
        /// Separate array from LoadCarraraItems; keep the two in step wherever both are built.
        /// </summary>
        private ToolStripMenuItem[] LoadItems;
        /// <summary>
        /// Nullable only through its default; an unassigned enum field holds Normal, its zero
        /// value.
        /// </summary>
        private FormWindowState wsLast;
        #endregion Preliminary Definitions

        #region Controls
        private SplitContainer splitContainer1;
        private TabControl tabLists;
        private TabPage tpLibrary;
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
        /// Custom type; its behaviour is defined outside these fields.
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
        /// <summary>
        /// Dialogs hold native resources and should be disposed along with the form.
        /// </summary>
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
        private Button btnKeyboadShortcutApply;
        private Label label15;
        private Label label14;
        private Label lblKeyboadShortcutAlreadyAssigned;
        private Button btnPRPCdScriptPath;
        private TextBox tbPRPCdScriptPath;
        private CheckBox cbPRPCdScriptExecution;
        private ToolStripMenuItem tsmiPythonScriptExecution;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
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
        /// <summary>
        /// Custom tree type; nothing here fixes what it holds.
        /// </summary>
        private MyPythonTree myPythonTree;
        private TabPage tpPython;
        /// <summary>
        /// Tray icons stay visible after exit unless hidden or disposed, which leaves a stale icon
        /// in the notification area.
        /// </summary>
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
        /// <summary>
        /// Custom tree type, distinct from myTagAccessTree.
        /// </summary>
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
        private TabPage tbGeneral;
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
        /// <summary>
        /// NumericUpDown yields a decimal, so converting it to a port number needs a cast.
        /// </summary>
        private NumericUpDown nudPrpcPort;
        /// <summary>
        /// Watcher events arrive on a thread-pool thread unless SynchronizingObject is set, so
        /// handlers touching controls must marshal to the UI thread.
        /// </summary>
        private FileSystemWatcher fswSettings;
        private CheckBox cbRuntimeFolderShortcut1;
        private CheckBox cbRuntimeFolderShortcut4;
        private CheckBox cbRuntimeFolderShortcut3;
        private CheckBox cbRuntimeFolderShortcut2;
        /// <summary>
        /// Same decimal conversion rule as nudPrpcPort; the two ports are independent controls.
        /// </summary>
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
        /// <summary>
        /// A PictureBox does not dispose the image it shows when that image is replaced; the old
        /// image must be disposed separately.
        /// </summary>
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
    }
}
