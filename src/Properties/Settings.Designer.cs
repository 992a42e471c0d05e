namespace Advanced_Library.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Mono's Save writes a setting never assigned in this process as empty, and throws on a
            // Keys one, so each is assigned its own value first, as the main window's Init does.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                if (property.PropertyType != typeof(global::System.Collections.Hashtable)) {
                    this[property.Name] = this[property.Name];
                }
            }
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// auto include subdirectories
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("auto include subdirectories")]
        public bool bAutoSubdir {
            get {
                return ((bool)(this["bAutoSubdir"]));
            }
            set {
                this["bAutoSubdir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bAutoClear {
            get {
                return ((bool)(this["bAutoClear"]));
            }
            set {
                this["bAutoClear"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bShowFilenames {
            get {
                return ((bool)(this["bShowFilenames"]));
            }
            set {
                this["bShowFilenames"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bAlwaysontop {
            get {
                return ((bool)(this["bAlwaysontop"]));
            }
            set {
                this["bAlwaysontop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightGray")]
        public global::System.Drawing.Color cCamera {
            get {
                return ((global::System.Drawing.Color)(this["cCamera"]));
            }
            set {
                this["cCamera"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color cCharacter {
            get {
                return ((global::System.Drawing.Color)(this["cCharacter"]));
            }
            set {
                this["cCharacter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chocolate")]
        public global::System.Drawing.Color cHair {
            get {
                return ((global::System.Drawing.Color)(this["cHair"]));
            }
            set {
                this["cHair"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color cHand {
            get {
                return ((global::System.Drawing.Color)(this["cHand"]));
            }
            set {
                this["cHand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color cLight {
            get {
                return ((global::System.Drawing.Color)(this["cLight"]));
            }
            set {
                this["cLight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pink")]
        public global::System.Drawing.Color cMaterial {
            get {
                return ((global::System.Drawing.Color)(this["cMaterial"]));
            }
            set {
                this["cMaterial"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color cPose {
            get {
                return ((global::System.Drawing.Color)(this["cPose"]));
            }
            set {
                this["cPose"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color cFace {
            get {
                return ((global::System.Drawing.Color)(this["cFace"]));
            }
            set {
                this["cFace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double dOpacity {
            get {
                return ((double)(this["dOpacity"]));
            }
            set {
                this["dOpacity"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int intDisplayLines {
            get {
                return ((int)(this["intDisplayLines"]));
            }
            set {
                this["intDisplayLines"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int intItemBorderWidth {
            get {
                return ((int)(this["intItemBorderWidth"]));
            }
            set {
                this["intItemBorderWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int intItemSpacing {
            get {
                return ((int)(this["intItemSpacing"]));
            }
            set {
                this["intItemSpacing"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightBlue")]
        public global::System.Drawing.Color cSelectedImage {
            get {
                return ((global::System.Drawing.Color)(this["cSelectedImage"]));
            }
            set {
                this["cSelectedImage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font fontDisplay {
            get {
                return ((global::System.Drawing.Font)(this["fontDisplay"]));
            }
            set {
                this["fontDisplay"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600, 400")]
        public global::System.Drawing.Size sizeAppFormSize {
            get {
                return ((global::System.Drawing.Size)(this["sizeAppFormSize"]));
            }
            set {
                this["sizeAppFormSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point pointAppFormLocation {
            get {
                return ((global::System.Drawing.Point)(this["pointAppFormLocation"]));
            }
            set {
                this["pointAppFormLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bSortCategories {
            get {
                return ((bool)(this["bSortCategories"]));
            }
            set {
                this["bSortCategories"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color cProp {
            get {
                return ((global::System.Drawing.Color)(this["cProp"]));
            }
            set {
                this["cProp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Olive")]
        public global::System.Drawing.Color cScene {
            get {
                return ((global::System.Drawing.Color)(this["cScene"]));
            }
            set {
                this["cScene"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int iSplitLibrary {
            get {
                return ((int)(this["iSplitLibrary"]));
            }
            set {
                this["iSplitLibrary"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int iSplitExplorer {
            get {
                return ((int)(this["iSplitExplorer"]));
            }
            set {
                this["iSplitExplorer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int iSplitSettings {
            get {
                return ((int)(this["iSplitSettings"]));
            }
            set {
                this["iSplitSettings"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font fontTrees {
            get {
                return ((global::System.Drawing.Font)(this["fontTrees"]));
            }
            set {
                this["fontTrees"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sPoserPath {
            get {
                return ((string)(this["sPoserPath"]));
            }
            set {
                this["sPoserPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FloralWhite")]
        public global::System.Drawing.Color cImage {
            get {
                return ((global::System.Drawing.Color)(this["cImage"]));
            }
            set {
                this["cImage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sRuntimeFolder1 {
            get {
                return ((string)(this["sRuntimeFolder1"]));
            }
            set {
                this["sRuntimeFolder1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sRuntimeFolder2 {
            get {
                return ((string)(this["sRuntimeFolder2"]));
            }
            set {
                this["sRuntimeFolder2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bEnableFolder {
            get {
                return ((bool)(this["bEnableFolder"]));
            }
            set {
                this["bEnableFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bUseFolderToDefaultClickAction {
            get {
                return ((bool)(this["bUseFolderToDefaultClickAction"]));
            }
            set {
                this["bUseFolderToDefaultClickAction"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sRuntimeFolder3 {
            get {
                return ((string)(this["sRuntimeFolder3"]));
            }
            set {
                this["sRuntimeFolder3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sRuntimeFolder4 {
            get {
                return ((string)(this["sRuntimeFolder4"]));
            }
            set {
                this["sRuntimeFolder4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bShowStatusBar {
            get {
                return ((bool)(this["bShowStatusBar"]));
            }
            set {
                this["bShowStatusBar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("91")]
        public int iImageDimension {
            get {
                return ((int)(this["iImageDimension"]));
            }
            set {
                this["iImageDimension"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bRuntimeFolder1ShortCut {
            get {
                return ((bool)(this["bRuntimeFolder1ShortCut"]));
            }
            set {
                this["bRuntimeFolder1ShortCut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bRuntimeFolder2ShortCut {
            get {
                return ((bool)(this["bRuntimeFolder2ShortCut"]));
            }
            set {
                this["bRuntimeFolder2ShortCut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bRuntimeFolder3ShortCut {
            get {
                return ((bool)(this["bRuntimeFolder3ShortCut"]));
            }
            set {
                this["bRuntimeFolder3ShortCut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bRuntimeFolder4ShortCut {
            get {
                return ((bool)(this["bRuntimeFolder4ShortCut"]));
            }
            set {
                this["bRuntimeFolder4ShortCut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bIndexerEnabled {
            get {
                return ((bool)(this["bIndexerEnabled"]));
            }
            set {
                this["bIndexerEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bEnableClipboard {
            get {
                return ((bool)(this["bEnableClipboard"]));
            }
            set {
                this["bEnableClipboard"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarraraFileImport {
            get {
                return ((bool)(this["bCarraraFileImport"]));
            }
            set {
                this["bCarraraFileImport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarraraImportPose {
            get {
                return ((bool)(this["bCarraraImportPose"]));
            }
            set {
                this["bCarraraImportPose"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarraraImportCloth {
            get {
                return ((bool)(this["bCarraraImportCloth"]));
            }
            set {
                this["bCarraraImportCloth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarraraSCImportAlt {
            get {
                return ((bool)(this["bCarraraSCImportAlt"]));
            }
            set {
                this["bCarraraSCImportAlt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarraraSCImportCtrl {
            get {
                return ((bool)(this["bCarraraSCImportCtrl"]));
            }
            set {
                this["bCarraraSCImportCtrl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarraraSCImportShift {
            get {
                return ((bool)(this["bCarraraSCImportShift"]));
            }
            set {
                this["bCarraraSCImportShift"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int iDefaultActionLoad {
            get {
                return ((int)(this["iDefaultActionLoad"]));
            }
            set {
                this["iDefaultActionLoad"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int iDefaultActionCarrara {
            get {
                return ((int)(this["iDefaultActionCarrara"]));
            }
            set {
                this["iDefaultActionCarrara"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bDAZSCImportAlt {
            get {
                return ((bool)(this["bDAZSCImportAlt"]));
            }
            set {
                this["bDAZSCImportAlt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bDAZSCImportCtrl {
            get {
                return ((bool)(this["bDAZSCImportCtrl"]));
            }
            set {
                this["bDAZSCImportCtrl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bDAZSCImportShift {
            get {
                return ((bool)(this["bDAZSCImportShift"]));
            }
            set {
                this["bDAZSCImportShift"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bEnableDAZStudio {
            get {
                return ((bool)(this["bEnableDAZStudio"]));
            }
            set {
                this["bEnableDAZStudio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bEnablePRPC {
            get {
                return ((bool)(this["bEnablePRPC"]));
            }
            set {
                this["bEnablePRPC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point pCarraraPoseButton {
            get {
                return ((global::System.Drawing.Point)(this["pCarraraPoseButton"]));
            }
            set {
                this["pCarraraPoseButton"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color cDisplayBackground {
            get {
                return ((global::System.Drawing.Color)(this["cDisplayBackground"]));
            }
            set {
                this["cDisplayBackground"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color cDisplayFont {
            get {
                return ((global::System.Drawing.Color)(this["cDisplayFont"]));
            }
            set {
                this["cDisplayFont"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color cTrees {
            get {
                return ((global::System.Drawing.Color)(this["cTrees"]));
            }
            set {
                this["cTrees"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color cTreesBackground {
            get {
                return ((global::System.Drawing.Color)(this["cTreesBackground"]));
            }
            set {
                this["cTreesBackground"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("73")]
        public int iDAZSCImportChar {
            get {
                return ((int)(this["iDAZSCImportChar"]));
            }
            set {
                this["iDAZSCImportChar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("76")]
        public int iCarraraSCImportChar {
            get {
                return ((int)(this["iCarraraSCImportChar"]));
            }
            set {
                this["iCarraraSCImportChar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sPRPCdScriptPath {
            get {
                return ((string)(this["sPRPCdScriptPath"]));
            }
            set {
                this["sPRPCdScriptPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bPRPCdScriptExecution {
            get {
                return ((bool)(this["bPRPCdScriptExecution"]));
            }
            set {
                this["bPRPCdScriptExecution"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bSyncedLibrary {
            get {
                return ((bool)(this["bSyncedLibrary"]));
            }
            set {
                this["bSyncedLibrary"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0.0.0")]
        public string _SettingsVersion {
            get {
                return ((string)(this["_SettingsVersion"]));
            }
            set {
                this["_SettingsVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int iHistoryEntries {
            get {
                return ((int)(this["iHistoryEntries"]));
            }
            set {
                this["iHistoryEntries"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int iSplitPython {
            get {
                return ((int)(this["iSplitPython"]));
            }
            set {
                this["iSplitPython"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bShowInTrayOnly {
            get {
                return ((bool)(this["bShowInTrayOnly"]));
            }
            set {
                this["bShowInTrayOnly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCollapseOnLostFocus {
            get {
                return ((bool)(this["bCollapseOnLostFocus"]));
            }
            set {
                this["bCollapseOnLostFocus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iLibraryDisplayLayout {
            get {
                return ((int)(this["iLibraryDisplayLayout"]));
            }
            set {
                this["iLibraryDisplayLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iLibraryTaglistLayout {
            get {
                return ((int)(this["iLibraryTaglistLayout"]));
            }
            set {
                this["iLibraryTaglistLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bUseP7ContentCollectionTools {
            get {
                return ((bool)(this["bUseP7ContentCollectionTools"]));
            }
            set {
                this["bUseP7ContentCollectionTools"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bUsePythonTab {
            get {
                return ((bool)(this["bUsePythonTab"]));
            }
            set {
                this["bUsePythonTab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bRunPythonViaPRPC {
            get {
                return ((bool)(this["bRunPythonViaPRPC"]));
            }
            set {
                this["bRunPythonViaPRPC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bPRPCdAutorun {
            get {
                return ((bool)(this["bPRPCdAutorun"]));
            }
            set {
                this["bPRPCdAutorun"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("49160")]
        public ushort iPrpcPort {
            get {
                return ((ushort)(this["iPrpcPort"]));
            }
            set {
                this["iPrpcPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bUpdateFileindexOnChange {
            get {
                return ((bool)(this["bUpdateFileindexOnChange"]));
            }
            set {
                this["bUpdateFileindexOnChange"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("49160")]
        public ushort iDrpcPort {
            get {
                return ((ushort)(this["iDrpcPort"]));
            }
            set {
                this["iDrpcPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bEnableDRPC {
            get {
                return ((bool)(this["bEnableDRPC"]));
            }
            set {
                this["bEnableDRPC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Indigo")]
        public global::System.Drawing.Color cStudio {
            get {
                return ((global::System.Drawing.Color)(this["cStudio"]));
            }
            set {
                this["cStudio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.Keys kCarrara6ImportFileType1 {
            get {
                return ((global::System.Windows.Forms.Keys)(this["kCarrara6ImportFileType1"]));
            }
            set {
                this["kCarrara6ImportFileType1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.Keys kCarrara6ImportFileType2 {
            get {
                return ((global::System.Windows.Forms.Keys)(this["kCarrara6ImportFileType2"]));
            }
            set {
                this["kCarrara6ImportFileType2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.Keys kCarrara6ImportButtonRegular {
            get {
                return ((global::System.Windows.Forms.Keys)(this["kCarrara6ImportButtonRegular"]));
            }
            set {
                this["kCarrara6ImportButtonRegular"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.Keys kCarrara6ImportFileType3 {
            get {
                return ((global::System.Windows.Forms.Keys)(this["kCarrara6ImportFileType3"]));
            }
            set {
                this["kCarrara6ImportFileType3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.Keys kCarrara6ImportButtonClip {
            get {
                return ((global::System.Windows.Forms.Keys)(this["kCarrara6ImportButtonClip"]));
            }
            set {
                this["kCarrara6ImportButtonClip"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarrara6ImportFileType1 {
            get {
                return ((bool)(this["bCarrara6ImportFileType1"]));
            }
            set {
                this["bCarrara6ImportFileType1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarrara6ImportFileType2 {
            get {
                return ((bool)(this["bCarrara6ImportFileType2"]));
            }
            set {
                this["bCarrara6ImportFileType2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarrara6ImportButtonRegular {
            get {
                return ((bool)(this["bCarrara6ImportButtonRegular"]));
            }
            set {
                this["bCarrara6ImportButtonRegular"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarrara6ImportFileType3 {
            get {
                return ((bool)(this["bCarrara6ImportFileType3"]));
            }
            set {
                this["bCarrara6ImportFileType3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool bCarrara6ImportButtonClip {
            get {
                return ((bool)(this["bCarrara6ImportButtonClip"]));
            }
            set {
                this["bCarrara6ImportButtonClip"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.Forms.Keys kCarrara6ImportShortcut {
            get {
                return ((global::System.Windows.Forms.Keys)(this["kCarrara6ImportShortcut"]));
            }
            set {
                this["kCarrara6ImportShortcut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Point pCarrara6ButtonLocation {
            get {
                return ((global::System.Drawing.Point)(this["pCarrara6ButtonLocation"]));
            }
            set {
                this["pCarrara6ButtonLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bAutostartBackgroundIndexer {
            get {
                return ((bool)(this["bAutostartBackgroundIndexer"]));
            }
            set {
                this["bAutostartBackgroundIndexer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bFolderEntryForBackgroundIndexer {
            get {
                return ((bool)(this["bFolderEntryForBackgroundIndexer"]));
            }
            set {
                this["bFolderEntryForBackgroundIndexer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CornflowerBlue")]
        public global::System.Drawing.Color cUserDefined {
            get {
                return ((global::System.Drawing.Color)(this["cUserDefined"]));
            }
            set {
                this["cUserDefined"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sUserDefinedExtensions {
            get {
                return ((string)(this["sUserDefinedExtensions"]));
            }
            set {
                this["sUserDefinedExtensions"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color cContentAreaBackground {
            get {
                return ((global::System.Drawing.Color)(this["cContentAreaBackground"]));
            }
            set {
                this["cContentAreaBackground"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iTreeImageSize {
            get {
                return ((int)(this["iTreeImageSize"]));
            }
            set {
                this["iTreeImageSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bPRPCdScriptByShortcut {
            get {
                return ((bool)(this["bPRPCdScriptByShortcut"]));
            }
            set {
                this["bPRPCdScriptByShortcut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color cReferenced {
            get {
                return ((global::System.Drawing.Color)(this["cReferenced"]));
            }
            set {
                this["cReferenced"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color cReferences {
            get {
                return ((global::System.Drawing.Color)(this["cReferences"]));
            }
            set {
                this["cReferences"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public string sPoserContentCollectionVersion {
            get {
                return ((string)(this["sPoserContentCollectionVersion"]));
            }
            set {
                this["sPoserContentCollectionVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sInstallPath {
            get {
                return ((string)(this["sInstallPath"]));
            }
            set {
                this["sInstallPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int iReferenceScanType {
            get {
                return ((int)(this["iReferenceScanType"]));
            }
            set {
                this["iReferenceScanType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bReferenceTreeShowCorrectReferences {
            get {
                return ((bool)(this["bReferenceTreeShowCorrectReferences"]));
            }
            set {
                this["bReferenceTreeShowCorrectReferences"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bReferenceTreeShowFileWithoutReferences {
            get {
                return ((bool)(this["bReferenceTreeShowFileWithoutReferences"]));
            }
            set {
                this["bReferenceTreeShowFileWithoutReferences"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bLoadViaContentCollection {
            get {
                return ((bool)(this["bLoadViaContentCollection"]));
            }
            set {
                this["bLoadViaContentCollection"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bTreatRuntimeAsRuntime {
            get {
                return ((bool)(this["bTreatRuntimeAsRuntime"]));
            }
            set {
                this["bTreatRuntimeAsRuntime"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bScannedFoldersAreRuntimes {
            get {
                return ((bool)(this["bScannedFoldersAreRuntimes"]));
            }
            set {
                this["bScannedFoldersAreRuntimes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bCorrectAllReferences {
            get {
                return ((bool)(this["bCorrectAllReferences"]));
            }
            set {
                this["bCorrectAllReferences"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bCorrectPartialReferences {
            get {
                return ((bool)(this["bCorrectPartialReferences"]));
            }
            set {
                this["bCorrectPartialReferences"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bCorrectDoublePoints {
            get {
                return ((bool)(this["bCorrectDoublePoints"]));
            }
            set {
                this["bCorrectDoublePoints"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bEnablePoser8 {
            get {
                return ((bool)(this["bEnablePoser8"]));
            }
            set {
                this["bEnablePoser8"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int iTreeItemHeight {
            get {
                return ((int)(this["iTreeItemHeight"]));
            }
            set {
                this["iTreeItemHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int iTreeIndent {
            get {
                return ((int)(this["iTreeIndent"]));
            }
            set {
                this["iTreeIndent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bShowHoverImage {
            get {
                return ((bool)(this["bShowHoverImage"]));
            }
            set {
                this["bShowHoverImage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bUseQueue {
            get {
                return ((bool)(this["bUseQueue"]));
            }
            set {
                this["bUseQueue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bAutoMagnetize {
            get {
                return ((bool)(this["bAutoMagnetize"]));
            }
            set {
                this["bAutoMagnetize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Hashtable htToolStripParents {
            get {
                return ((global::System.Collections.Hashtable)(this["htToolStripParents"]));
            }
            set {
                this["htToolStripParents"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Hashtable htToolStripBounds {
            get {
                return ((global::System.Collections.Hashtable)(this["htToolStripBounds"]));
            }
            set {
                this["htToolStripBounds"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bShowToolStripAutoConform {
            get {
                return ((bool)(this["bShowToolStripAutoConform"]));
            }
            set {
                this["bShowToolStripAutoConform"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bShowToolStripSave {
            get {
                return ((bool)(this["bShowToolStripSave"]));
            }
            set {
                this["bShowToolStripSave"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bShowToolStripItemInfo {
            get {
                return ((bool)(this["bShowToolStripItemInfo"]));
            }
            set {
                this["bShowToolStripItemInfo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bAutoCorrectObjObz {
            get {
                return ((bool)(this["bAutoCorrectObjObz"]));
            }
            set {
                this["bAutoCorrectObjObz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bSort {
            get {
                return ((bool)(this["bSort"]));
            }
            set {
                this["bSort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bReferenceTreeShowAmbiguousReferences {
            get {
                return ((bool)(this["bReferenceTreeShowAmbiguousReferences"]));
            }
            set {
                this["bReferenceTreeShowAmbiguousReferences"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bMorphScale {
            get {
                return ((bool)(this["bMorphScale"]));
            }
            set {
                this["bMorphScale"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size sizeMaxHoverImageSize {
            get {
                return ((global::System.Drawing.Size)(this["sizeMaxHoverImageSize"]));
            }
            set {
                this["sizeMaxHoverImageSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bShowHiddenFolders {
            get {
                return ((bool)(this["bShowHiddenFolders"]));
            }
            set {
                this["bShowHiddenFolders"] = value;
            }
        }
    }
}
