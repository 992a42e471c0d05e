#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using System.Resources;
using Microsoft.Win32;
#endregion

namespace Advanced_Library
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Configures menus, dialogs and settings controls; every field used here must already be
        /// constructed.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            #region Menu Initialization

            // 
            // tsmiHand
            // 
            this.tsmiHand.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiHandAllBut,
                this.tsmiHandOnly,
                this.tsmiHandToggle});
            this.tsmiHand.Name = "tsmiHand";
            this.tsmiHand.Size = new System.Drawing.Size(239, 22);
            this.tsmiHand.Text = "Hands";
            this.tsmiHand.CheckedChanged += new System.EventHandler(this.tsmiHand_CheckedChanged);
            this.tsmiHand.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiHandAllBut
            // 
            this.tsmiHandAllBut.Name = "tsmiHandAllBut";
            this.tsmiHandAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiHandAllBut.Text = "All but Hands";
            this.tsmiHandAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiHandOnly
            // 
            this.tsmiHandOnly.Name = "tsmiHandOnly";
            this.tsmiHandOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiHandOnly.Text = "Only Hand";
            this.tsmiHandOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiHandToggle
            // 
            this.tsmiHandToggle.Name = "tsmiHandToggle";
            this.tsmiHandToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5)));
            this.tsmiHandToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiHandToggle.Text = "Toggle on/off";
            this.tsmiHandToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiLight
            // 
            this.tsmiLight.Checked = true;
            this.tsmiLight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiLight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiLightAllBut,
                this.tsmiLightOnly,
                this.tsmiLightToggle});
            this.tsmiLight.Name = "tsmiLight";
            this.tsmiLight.Size = new System.Drawing.Size(239, 22);
            this.tsmiLight.Text = "Lights";
            this.tsmiLight.CheckedChanged += new System.EventHandler(this.tsmiLight_CheckedChanged);
            this.tsmiLight.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiLightAllBut
            // 
            this.tsmiLightAllBut.Name = "tsmiLightAllBut";
            this.tsmiLightAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiLightAllBut.Text = "All but Lights";
            this.tsmiLightAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiLightOnly
            // 
            this.tsmiLightOnly.Name = "tsmiLightOnly";
            this.tsmiLightOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiLightOnly.Text = "Only Lights";
            this.tsmiLightOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiLightToggle
            // 
            this.tsmiLightToggle.Name = "tsmiLightToggle";
            this.tsmiLightToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6)));
            this.tsmiLightToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiLightToggle.Text = "Toggle on/off";
            this.tsmiLightToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiMaterial
            // 
            this.tsmiMaterial.Checked = true;
            this.tsmiMaterial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiMaterial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiMaterialAllBut,
                this.tsmiMaterialOnly,
                this.tsmiMaterialToggle});
            this.tsmiMaterial.Name = "tsmiMaterial";
            this.tsmiMaterial.Size = new System.Drawing.Size(239, 22);
            this.tsmiMaterial.Text = "Materials";
            this.tsmiMaterial.CheckedChanged += new System.EventHandler(this.tsmiMaterial_CheckedChanged);
            this.tsmiMaterial.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiMaterialAllBut
            // 
            this.tsmiMaterialAllBut.Name = "tsmiMaterialAllBut";
            this.tsmiMaterialAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiMaterialAllBut.Text = "All but Materials";
            this.tsmiMaterialAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiMaterialOnly
            // 
            this.tsmiMaterialOnly.Name = "tsmiMaterialOnly";
            this.tsmiMaterialOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiMaterialOnly.Text = "Only Materials";
            this.tsmiMaterialOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiMaterialToggle
            // 
            this.tsmiMaterialToggle.Name = "tsmiMaterialToggle";
            this.tsmiMaterialToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7)));
            this.tsmiMaterialToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiMaterialToggle.Text = "Toggle on/off";
            this.tsmiMaterialToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiPose
            // 
            this.tsmiPose.Checked = true;
            this.tsmiPose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiPose.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiPoseAllBut,
                this.tsmiPoseOnly,
                this.tsmiPoseToggle});
            this.tsmiPose.Name = "tsmiPose";
            this.tsmiPose.Size = new System.Drawing.Size(239, 22);
            this.tsmiPose.Text = "Poses";
            this.tsmiPose.CheckedChanged += new System.EventHandler(this.tsmiPose_CheckedChanged);
            this.tsmiPose.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiPoseAllBut
            // 
            this.tsmiPoseAllBut.Name = "tsmiPoseAllBut";
            this.tsmiPoseAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiPoseAllBut.Text = "All but Poses";
            this.tsmiPoseAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiPoseOnly
            // 
            this.tsmiPoseOnly.Name = "tsmiPoseOnly";
            this.tsmiPoseOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiPoseOnly.Text = "Only Poses";
            this.tsmiPoseOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiPoseToggle
            // 
            this.tsmiPoseToggle.Name = "tsmiPoseToggle";
            this.tsmiPoseToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8)));
            this.tsmiPoseToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiPoseToggle.Text = "Toggle on/off";
            this.tsmiPoseToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiProp
            // 
            this.tsmiProp.Checked = true;
            this.tsmiProp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiProp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiPropsAllBut,
                this.tsmiPropsOnly,
                this.tsmiPropsToggle});
            this.tsmiProp.Name = "tsmiProp";
            this.tsmiProp.Size = new System.Drawing.Size(239, 22);
            this.tsmiProp.Text = "Props";
            this.tsmiProp.CheckedChanged += new System.EventHandler(this.tsmiProp_CheckedChanged);
            this.tsmiProp.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiPropsAllBut
            // 
            this.tsmiPropsAllBut.Name = "tsmiPropsAllBut";
            this.tsmiPropsAllBut.Size = new System.Drawing.Size(167, 22);
            this.tsmiPropsAllBut.Text = "All but Props";
            this.tsmiPropsAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiPropsOnly
            // 
            this.tsmiPropsOnly.Name = "tsmiPropsOnly";
            this.tsmiPropsOnly.Size = new System.Drawing.Size(167, 22);
            this.tsmiPropsOnly.Text = "Only Props";
            this.tsmiPropsOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiPropsToggle
            // 
            this.tsmiPropsToggle.Name = "tsmiPropsToggle";
            this.tsmiPropsToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9)));
            this.tsmiPropsToggle.Size = new System.Drawing.Size(167, 22);
            this.tsmiPropsToggle.Text = "Toggle on/off";
            this.tsmiPropsToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiImage
            // 
            this.tsmiImage.Checked = true;
            this.tsmiImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiImagesAllBut,
                this.tsmiImagesOnly,
                this.tsmiImagesToggle});
            this.tsmiImage.Name = "tsmiImage";
            this.tsmiImage.Size = new System.Drawing.Size(239, 22);
            this.tsmiImage.Text = "JPGs / AVIs";
            this.tsmiImage.CheckedChanged += new System.EventHandler(this.tsmiImage_CheckedChanged);
            this.tsmiImage.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiImagesAllBut
            // 
            this.tsmiImagesAllBut.Name = "tsmiImagesAllBut";
            this.tsmiImagesAllBut.Size = new System.Drawing.Size(173, 22);
            this.tsmiImagesAllBut.Text = "All but JPGs/AVIs";
            this.tsmiImagesAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiImagesOnly
            // 
            this.tsmiImagesOnly.Name = "tsmiImagesOnly";
            this.tsmiImagesOnly.Size = new System.Drawing.Size(173, 22);
            this.tsmiImagesOnly.Text = "Only JPGs/AVIs";
            this.tsmiImagesOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiImagesToggle
            // 
            this.tsmiImagesToggle.Name = "tsmiImagesToggle";
            this.tsmiImagesToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10)));
            this.tsmiImagesToggle.Size = new System.Drawing.Size(173, 22);
            this.tsmiImagesToggle.Text = "Toggle on/off";
            this.tsmiImagesToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiScene
            // 
            this.tsmiScene.Checked = true;
            this.tsmiScene.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiScene.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiSceneAllBut,
                this.tsmiSceneOnly,
                this.tsmiSceneToggle});
            this.tsmiScene.Name = "tsmiScene";
            this.tsmiScene.Size = new System.Drawing.Size(239, 22);
            this.tsmiScene.Text = "Scenes";
            this.tsmiScene.CheckedChanged += new System.EventHandler(this.tsmiScene_CheckedChanged);
            this.tsmiScene.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiSceneAllBut
            // 
            this.tsmiSceneAllBut.Name = "tsmiSceneAllBut";
            this.tsmiSceneAllBut.Size = new System.Drawing.Size(173, 22);
            this.tsmiSceneAllBut.Text = "All but Scenes";
            this.tsmiSceneAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiSceneOnly
            // 
            this.tsmiSceneOnly.Name = "tsmiSceneOnly";
            this.tsmiSceneOnly.Size = new System.Drawing.Size(173, 22);
            this.tsmiSceneOnly.Text = "Only Scenes";
            this.tsmiSceneOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiSceneToggle
            // 
            this.tsmiSceneToggle.Name = "tsmiSceneToggle";
            this.tsmiSceneToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11)));
            this.tsmiSceneToggle.Size = new System.Drawing.Size(173, 22);
            this.tsmiSceneToggle.Text = "Toggle on/off";
            this.tsmiSceneToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiStudio
            // 
            this.tsmiStudio.Checked = true;
            this.tsmiStudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiStudio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiStudioAllBut,
                this.tsmiStudioOnly,
                this.tsmiStudioToggle});
            this.tsmiStudio.Name = "tsmiStudio";
            this.tsmiStudio.Size = new System.Drawing.Size(239, 22);
            this.tsmiStudio.Text = "DAZ Studio Files";
            this.tsmiStudio.CheckedChanged += new System.EventHandler(this.tsmiStudio_CheckedChanged);
            this.tsmiStudio.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiStudioAllBut
            // 
            this.tsmiStudioAllBut.Name = "tsmiStudioAllBut";
            this.tsmiStudioAllBut.Size = new System.Drawing.Size(173, 22);
            this.tsmiStudioAllBut.Text = "All but Studio Files";
            this.tsmiStudioAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiStudioOnly
            // 
            this.tsmiStudioOnly.Name = "tsmiStudioOnly";
            this.tsmiStudioOnly.Size = new System.Drawing.Size(173, 22);
            this.tsmiStudioOnly.Text = "Only Studio Files";
            this.tsmiStudioOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiStudioToggle
            // 
            this.tsmiStudioToggle.Name = "tsmiStudioToggle";
            this.tsmiStudioToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12)));
            this.tsmiStudioToggle.Size = new System.Drawing.Size(173, 22);
            this.tsmiStudioToggle.Text = "Toggle on/off";
            this.tsmiStudioToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // tsmiUserDefined
            // 
            this.tsmiUserDefined.Checked = true;
            this.tsmiUserDefined.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiUserDefined.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiUserDefinedAllBut,
                this.tsmiUserDefinedOnly,
                this.tsmiUserDefinedToggle});
            this.tsmiUserDefined.Name = "tsmiUserDefined";
            this.tsmiUserDefined.Size = new System.Drawing.Size(239, 22);
            this.tsmiUserDefined.Text = "User defined files";
            this.tsmiUserDefined.CheckedChanged += new System.EventHandler(this.tsmiUserDefined_CheckedChanged);
            this.tsmiUserDefined.Click += new System.EventHandler(this.FileType_Click);
            // 
            // tsmiUserDefinedAllBut
            // 
            this.tsmiUserDefinedAllBut.Name = "tsmiUserDefinedAllBut";
            this.tsmiUserDefinedAllBut.Size = new System.Drawing.Size(202, 22);
            this.tsmiUserDefinedAllBut.Text = "All but User defined files";
            this.tsmiUserDefinedAllBut.Click += new System.EventHandler(this.FileTypeAllBut_Click);
            // 
            // tsmiUserDefinedOnly
            // 
            this.tsmiUserDefinedOnly.Name = "tsmiUserDefinedOnly";
            this.tsmiUserDefinedOnly.Size = new System.Drawing.Size(202, 22);
            this.tsmiUserDefinedOnly.Text = "Only User defined files";
            this.tsmiUserDefinedOnly.Click += new System.EventHandler(this.FileTypeOnly_Click);
            // 
            // tsmiUserDefinedToggle
            // 
            this.tsmiUserDefinedToggle.Name = "tsmiUserDefinedToggle";
            this.tsmiUserDefinedToggle.Size = new System.Drawing.Size(202, 22);
            this.tsmiUserDefinedToggle.Text = "Toggle on/off";
            this.tsmiUserDefinedToggle.Click += new System.EventHandler(this.FileTypeToggle_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmiAutoSubfolder
            // 
            this.tsmiAutoSubfolder.CheckOnClick = true;
            this.tsmiAutoSubfolder.Name = "tsmiAutoSubfolder";
            this.tsmiAutoSubfolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.tsmiAutoSubfolder.Size = new System.Drawing.Size(239, 22);
            this.tsmiAutoSubfolder.Text = "Auto Subfolder";
            this.tsmiAutoSubfolder.CheckedChanged += new System.EventHandler(this.tsmiAutosubdirBrowser_CheckedChanged);
            // 
            // tsmiAutoClearDisplay
            // 
            this.tsmiAutoClearDisplay.CheckOnClick = true;
            this.tsmiAutoClearDisplay.Name = "tsmiAutoClearDisplay";
            this.tsmiAutoClearDisplay.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.tsmiAutoClearDisplay.Size = new System.Drawing.Size(239, 22);
            this.tsmiAutoClearDisplay.Text = "Auto clear Content Area";
            this.tsmiAutoClearDisplay.CheckedChanged += new System.EventHandler(this.autoclearToolStripMenuItem_CheckedChanged);
            // 
            // tsmiShowFilenames
            // 
            this.tsmiShowFilenames.CheckOnClick = true;
            this.tsmiShowFilenames.Name = "tsmiShowFilenames";
            this.tsmiShowFilenames.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.tsmiShowFilenames.Size = new System.Drawing.Size(239, 22);
            this.tsmiShowFilenames.Text = "Show Filenames";
            this.tsmiShowFilenames.CheckedChanged += new System.EventHandler(this.tsmiShowFilenames_CheckedChanged);
            // 
            // tsmiSort
            // 
            this.tsmiSort.Name = "tsmiSort";
            this.tsmiSort.Size = new System.Drawing.Size(239, 22);
            this.tsmiSort.Text = "Sort Images";
            this.tsmiSort.Click += new System.EventHandler(this.tsmiSort_Click);
            // 
            // tsmiAlwaysOnTop
            // 
            this.tsmiAlwaysOnTop.CheckOnClick = true;
            this.tsmiAlwaysOnTop.Name = "tsmiAlwaysOnTop";
            this.tsmiAlwaysOnTop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.tsmiAlwaysOnTop.Size = new System.Drawing.Size(239, 22);
            this.tsmiAlwaysOnTop.Text = "Always on Top";
            this.tsmiAlwaysOnTop.CheckedChanged += new System.EventHandler(this.tsmiAlwaysontop_CheckedChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // tsmiMore
            // 
            this.tsmiMore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiShowUntagged,
                this.tsmiPythonScriptExecution,
                this.tsmiPRPCdScriptExecution,
                this.tsmiUseSyncedLibrary,
                this.tsmiFocusSearch,
                this.tsmiFocusFilter,
                this.tsmiExploreFolder,
                this.tsmiSavetofolder,
                this.tsmiShowHoverImage,
                this.tssMore});
            this.tsmiMore.Name = "tsmiMore";
            this.tsmiMore.Size = new System.Drawing.Size(239, 22);
            this.tsmiMore.Tag = "";
            this.tsmiMore.Text = "More...";
            this.tsmiMore.DropDownOpening += new System.EventHandler(this.ProgramsForFileType_OnOpening);
            // 
            // tsmiShowUntagged
            // 
            this.tsmiShowUntagged.Name = "tsmiShowUntagged";
            this.tsmiShowUntagged.Size = new System.Drawing.Size(206, 22);
            this.tsmiShowUntagged.Text = "Show all untagged Items";
            this.tsmiShowUntagged.Click += new System.EventHandler(this.tsmiShowUntagged_Click);
            // 
            // tsmiPythonScriptExecution
            // 
            this.tsmiPythonScriptExecution.Name = "tsmiPythonScriptExecution";
            this.tsmiPythonScriptExecution.Size = new System.Drawing.Size(206, 22);
            this.tsmiPythonScriptExecution.Text = "Execute Python Script";
            this.tsmiPythonScriptExecution.Click += new System.EventHandler(this.tsmiPythonScriptExecution_Click);
            // 
            // tsmiPRPCdScriptExecution
            // 
            this.tsmiPRPCdScriptExecution.Name = "tsmiPRPCdScriptExecution";
            this.tsmiPRPCdScriptExecution.Size = new System.Drawing.Size(206, 22);
            this.tsmiPRPCdScriptExecution.Text = "Execute PRPC Script";
            this.tsmiPRPCdScriptExecution.Click += new System.EventHandler(this.tsmiPRPCdScriptExecution_Click);
            // 
            // tsmiUseSyncedLibrary
            // 
            this.tsmiUseSyncedLibrary.CheckOnClick = true;
            this.tsmiUseSyncedLibrary.Name = "tsmiUseSyncedLibrary";
            this.tsmiUseSyncedLibrary.Size = new System.Drawing.Size(206, 22);
            this.tsmiUseSyncedLibrary.Text = "Use Synchronized Library";
            this.tsmiUseSyncedLibrary.Click += new System.EventHandler(this.tsmiSyncedLibrary_Click);
            // 
            // tsmiFocusSearch
            // 
            this.tsmiFocusSearch.Name = "tsmiFocusSearch";
            this.tsmiFocusSearch.Size = new System.Drawing.Size(206, 22);
            this.tsmiFocusSearch.Tag = "";
            this.tsmiFocusSearch.Text = "Focus Search";
            this.tsmiFocusSearch.Visible = false;
            this.tsmiFocusSearch.Click += new System.EventHandler(this.tsmiFocusSearch_Click);
            // 
            // tsmiFocusFilter
            // 
            this.tsmiFocusFilter.Name = "tsmiFocusFilter";
            this.tsmiFocusFilter.Size = new System.Drawing.Size(206, 22);
            this.tsmiFocusFilter.Tag = "";
            this.tsmiFocusFilter.Text = "Focus Filter";
            this.tsmiFocusFilter.Visible = false;
            this.tsmiFocusFilter.Click += new System.EventHandler(this.tsmiFocusFilter_Click);
            // 
            // tsmiExploreFolder
            // 
            this.tsmiExploreFolder.Name = "tsmiExploreFolder";
            this.tsmiExploreFolder.Size = new System.Drawing.Size(206, 22);
            this.tsmiExploreFolder.Tag = "";
            this.tsmiExploreFolder.Text = "Explore Folder";
            this.tsmiExploreFolder.Click += new System.EventHandler(this.tsmiExploreFolder_Click);
            // 
            // tsmiSavetofolder
            // 
            this.tsmiSavetofolder.Name = "tsmiSavetofolder";
            this.tsmiSavetofolder.Size = new System.Drawing.Size(206, 22);
            this.tsmiSavetofolder.Text = "Save to folder";
            this.tsmiSavetofolder.Click += new System.EventHandler(this.savetofolderToolStripMenuItem_Click);
            // 
            // tsmiShowHoverImage
            // 
            this.tsmiShowHoverImage.CheckOnClick = true;
            this.tsmiShowHoverImage.Name = "tsmiShowHoverImage";
            this.tsmiShowHoverImage.Size = new System.Drawing.Size(206, 22);
            this.tsmiShowHoverImage.Text = "Show Hover Image";
            this.tsmiShowHoverImage.CheckStateChanged += new System.EventHandler(this.tsmiShowHoverImage_CheckStateChanged);
            // 
            // tssMore
            // 
            this.tssMore.Name = "tssMore";
            this.tssMore.Size = new System.Drawing.Size(203, 6);
            this.tssMore.Tag = "Open with Applications";
            // 
            // tsmiSettings
            // 
            this.tsmiSettings.Enabled = false;
            this.tsmiSettings.Name = "tsmiSettings";
            this.tsmiSettings.Size = new System.Drawing.Size(239, 22);
            this.tsmiSettings.Tag = "";
            this.tsmiSettings.Text = "Settings";
            this.tsmiSettings.Visible = false;
            // 
            // tsmiInvisible
            // 
            this.tsmiInvisible.Enabled = false;
            this.tsmiInvisible.Name = "tsmiInvisible";
            this.tsmiInvisible.Size = new System.Drawing.Size(239, 22);
            this.tsmiInvisible.Tag = "invisible";
            this.tsmiInvisible.Text = "Invisible";

            // 
            // ilTrees
            // 
            this.ilTrees.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilTrees.ImageSize = new System.Drawing.Size(16, 16);
            this.ilTrees.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cmExplorer
            // 
            this.cmExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiAddToLibrary});
            this.cmExplorer.Name = "cmExplorer";
            this.cmExplorer.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmExplorer.Size = new System.Drawing.Size(150, 26);

            // 
            // tsmiAddToLibrary
            // 
            this.tsmiAddToLibrary.Name = "tsmiAddToLibrary";
            this.tsmiAddToLibrary.Size = new System.Drawing.Size(149, 22);
            this.tsmiAddToLibrary.Text = "Add to Library";
            this.tsmiAddToLibrary.Click += new System.EventHandler(this.tsmiAddToLibrary_Click);

            // 
            // cmSettings
            // 
            this.cmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmiAddCategory,
                this.tsmiDeleteCategory,
                this.tsmiRenameCategory,
                this.tsmiDeleteReference,
                this.tssSettings1,
                this.tsmiCopyCategoryReference,
                this.tsmiPasteCategoryReference,
                this.tsmiDeleteCategoryReference,
                this.tsmiShowCategoryReference,
                this.tssSettings2,
                this.tsmiCategoryMoveUp,
                this.tsmiCategoryMoveDown,
                this.toolStripSeparator6,
                this.importPoserRuntimesToolStripMenuItem});
            this.cmSettings.Name = "cmSettings";
            this.cmSettings.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmSettings.Size = new System.Drawing.Size(287, 264);
            // 
            // tsmiAddCategory
            // 
            this.tsmiAddCategory.Name = "tsmiAddCategory";
            this.tsmiAddCategory.Size = new System.Drawing.Size(286, 22);
            this.tsmiAddCategory.Text = "Add Category";
            this.tsmiAddCategory.Click += new System.EventHandler(this.addCategory);
            // 
            // tsmiDeleteCategory
            // 
            this.tsmiDeleteCategory.Name = "tsmiDeleteCategory";
            this.tsmiDeleteCategory.Size = new System.Drawing.Size(286, 22);
            this.tsmiDeleteCategory.Text = "Delete Category";
            this.tsmiDeleteCategory.Click += new System.EventHandler(this.deleteCategory_Click);
            // 
            // tsmiRenameCategory
            // 
            this.tsmiRenameCategory.Name = "tsmiRenameCategory";
            this.tsmiRenameCategory.Size = new System.Drawing.Size(286, 22);
            this.tsmiRenameCategory.Text = "Rename Category";
            this.tsmiRenameCategory.Click += new System.EventHandler(this.tsmiRenameCategory_Click);
            // 
            // tsmiDeleteReference
            // 
            this.tsmiDeleteReference.Name = "tsmiDeleteReference";
            this.tsmiDeleteReference.Size = new System.Drawing.Size(286, 22);
            this.tsmiDeleteReference.Text = "Delete Reference";
            this.tsmiDeleteReference.Click += new System.EventHandler(this.tsmiDeleteReference_Click);
            // 
            // tssSettings1
            // 
            this.tssSettings1.Name = "tssSettings1";
            this.tssSettings1.Size = new System.Drawing.Size(283, 6);
            // 
            // tsmiCopyCategoryReference
            // 
            this.tsmiCopyCategoryReference.Name = "tsmiCopyCategoryReference";
            this.tsmiCopyCategoryReference.Size = new System.Drawing.Size(286, 22);
            this.tsmiCopyCategoryReference.Text = "Copy Category Reference";
            this.tsmiCopyCategoryReference.Click += new System.EventHandler(this.tsmiCopyCategoryReference_Click);
            // 
            // tsmiPasteCategoryReference
            // 
            this.tsmiPasteCategoryReference.Name = "tsmiPasteCategoryReference";
            this.tsmiPasteCategoryReference.Size = new System.Drawing.Size(286, 22);
            this.tsmiPasteCategoryReference.Text = "Paste Category Reference";
            this.tsmiPasteCategoryReference.Click += new System.EventHandler(this.tsmiPasteCategoryReference_Click);
            // 
            // tsmiDeleteCategoryReference
            // 
            this.tsmiDeleteCategoryReference.Name = "tsmiDeleteCategoryReference";
            this.tsmiDeleteCategoryReference.Size = new System.Drawing.Size(286, 22);
            this.tsmiDeleteCategoryReference.Text = "Delete Category Reference";
            this.tsmiDeleteCategoryReference.Click += new System.EventHandler(this.tsmiDeleteCategoryReference_Click);
            // 
            // tsmiShowCategoryReference
            // 
            this.tsmiShowCategoryReference.Name = "tsmiShowCategoryReference";
            this.tsmiShowCategoryReference.Size = new System.Drawing.Size(286, 22);
            this.tsmiShowCategoryReference.Text = "Show referenced Category";
            this.tsmiShowCategoryReference.Click += new System.EventHandler(this.tsmiShowCategoryReference_Click);
            // 
            // tssSettings2
            // 
            this.tssSettings2.Name = "tssSettings2";
            this.tssSettings2.Size = new System.Drawing.Size(283, 6);
            // 
            // tsmiCategoryMoveUp
            // 
            this.tsmiCategoryMoveUp.Name = "tsmiCategoryMoveUp";
            this.tsmiCategoryMoveUp.Size = new System.Drawing.Size(286, 22);
            this.tsmiCategoryMoveUp.Text = "Move up";
            this.tsmiCategoryMoveUp.Click += new System.EventHandler(this.tsmiCategoryMoveUp_Click);
            // 
            // tsmiCategoryMoveDown
            // 
            this.tsmiCategoryMoveDown.Name = "tsmiCategoryMoveDown";
            this.tsmiCategoryMoveDown.Size = new System.Drawing.Size(286, 22);
            this.tsmiCategoryMoveDown.Text = "Move down";
            this.tsmiCategoryMoveDown.Click += new System.EventHandler(this.tsmiCategoryMoveDown_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(283, 6);
            // 
            // importPoserRuntimesToolStripMenuItem
            // 
            this.importPoserRuntimesToolStripMenuItem.Name = "importPoserRuntimesToolStripMenuItem";
            this.importPoserRuntimesToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.importPoserRuntimesToolStripMenuItem.Text = "Import Poser Runtimes / Studio Content";
            this.importPoserRuntimesToolStripMenuItem.Click += new System.EventHandler(this.importPoserRuntimesToolStripMenuItem_Click);

            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;

            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Advanced Library";
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);

            //
            // tbSearch
            //
            this.tbSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.tbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSearch.Location = new System.Drawing.Point(0, 0);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(125, 20);
            this.tbSearch.TabIndex = 5;
            this.toolTip1.SetToolTip(this.tbSearch, "Enter the text to search for\r\nReturn or clicking the search button starts the se" +
                    "arch");
            this.tbSearch.Enter += new System.EventHandler(this.tbSearch_Enter);
            this.tbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            //
            // btSearch
            //
            this.btSearch.AutoSize = true;
            this.btSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btSearch.Location = new System.Drawing.Point(125, 0);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(49, 22);
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "search";
            this.toolTip1.SetToolTip(this.btSearch, "start a search over all indexed files for the text in the textbox to the left");
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbSearchOnlyTags
            // 
            this.cbSearchOnlyTags.AutoSize = true;
            this.cbSearchOnlyTags.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbSearchOnlyTags.Location = new System.Drawing.Point(113, 0);
            this.cbSearchOnlyTags.Name = "cbSearchOnlyTags";
            this.cbSearchOnlyTags.Size = new System.Drawing.Size(72, 20);
            this.cbSearchOnlyTags.TabIndex = 3;
            this.cbSearchOnlyTags.Text = "only Tags";
            this.toolTip1.SetToolTip(this.cbSearchOnlyTags, "Check, if you want to search only by the selected Tags from the Taglist and not b" +
                    "y the entered search text");
            this.cbSearchOnlyTags.UseVisualStyleBackColor = true;
            // 
            // cbSearchByTags
            // 
            this.cbSearchByTags.AutoSize = true;
            this.cbSearchByTags.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbSearchByTags.Location = new System.Drawing.Point(76, 0);
            this.cbSearchByTags.Name = "cbSearchByTags";
            this.cbSearchByTags.Size = new System.Drawing.Size(37, 20);
            this.cbSearchByTags.TabIndex = 1;
            this.cbSearchByTags.Text = "by";
            this.toolTip1.SetToolTip(this.cbSearchByTags, "Check, if you want to search by the selected Tags from the Taglist");
            this.cbSearchByTags.UseVisualStyleBackColor = true;
            // 
            // cbSearchInTags
            // 
            this.cbSearchInTags.AutoSize = true;
            this.cbSearchInTags.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbSearchInTags.Location = new System.Drawing.Point(42, 0);
            this.cbSearchInTags.Name = "cbSearchInTags";
            this.cbSearchInTags.Size = new System.Drawing.Size(34, 20);
            this.cbSearchInTags.TabIndex = 0;
            this.cbSearchInTags.Text = "in";
            this.toolTip1.SetToolTip(this.cbSearchInTags, "Check if you want to search the Tags of all files for the text you entered into t" +
                    "he search field");
            this.cbSearchInTags.UseVisualStyleBackColor = true;

            //
            // tbFilter
            //
            this.tbFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.tbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFilter.Location = new System.Drawing.Point(0, 0);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(138, 20);
            this.tbFilter.TabIndex = 8;
            this.toolTip1.SetToolTip(this.tbFilter, "Enter the text to fliter the displayed items by\r\nReturn or clicking the filter bu" +
                    "tton sets the filter");
            this.tbFilter.Enter += new System.EventHandler(this.tbFilter_Enter);
            this.tbFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFilter_KeyPress);
            //
            // btFilter
            //
            this.btFilter.AutoSize = true;
            this.btFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btFilter.Location = new System.Drawing.Point(138, 0);
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(36, 22);
            this.btFilter.TabIndex = 9;
            this.btFilter.Text = "filter";
            this.toolTip1.SetToolTip(this.btFilter, "filter the displayed items by the text in the textbox to the left ");
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            //
            // btFilterClear
            //
            this.btFilterClear.AutoSize = true;
            this.btFilterClear.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btFilterClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.btFilterClear.Location = new System.Drawing.Point(174, 0);
            this.btFilterClear.Name = "btFilterClear";
            this.btFilterClear.Size = new System.Drawing.Size(40, 22);
            this.btFilterClear.TabIndex = 10;
            this.btFilterClear.Text = "clear";
            this.toolTip1.SetToolTip(this.btFilterClear, "use this button to remove a filter");
            this.btFilterClear.Click += new System.EventHandler(this.btFilterClear_Click);
            // 
            // cbFilterOnlyTags
            // 
            this.cbFilterOnlyTags.AutoSize = true;
            this.cbFilterOnlyTags.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbFilterOnlyTags.Location = new System.Drawing.Point(100, 0);
            this.cbFilterOnlyTags.Name = "cbFilterOnlyTags";
            this.cbFilterOnlyTags.Size = new System.Drawing.Size(72, 20);
            this.cbFilterOnlyTags.TabIndex = 3;
            this.cbFilterOnlyTags.Text = "only Tags";
            this.toolTip1.SetToolTip(this.cbFilterOnlyTags, "Check, if you want to filter only by the selected Tags from the Taglist and not b" +
                    "y the entered filter text");
            this.cbFilterOnlyTags.UseVisualStyleBackColor = true;
            // 
            // cbFilterByTags
            // 
            this.cbFilterByTags.AutoSize = true;
            this.cbFilterByTags.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbFilterByTags.Location = new System.Drawing.Point(63, 0);
            this.cbFilterByTags.Name = "cbFilterByTags";
            this.cbFilterByTags.Size = new System.Drawing.Size(37, 20);
            this.cbFilterByTags.TabIndex = 1;
            this.cbFilterByTags.Text = "by";
            this.toolTip1.SetToolTip(this.cbFilterByTags, "Check, if you want to filter by the selected Tags from the Taglist");
            this.cbFilterByTags.UseVisualStyleBackColor = true;
            // 
            // cbFilterInTags
            // 
            this.cbFilterInTags.AutoSize = true;
            this.cbFilterInTags.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbFilterInTags.Location = new System.Drawing.Point(29, 0);
            this.cbFilterInTags.Name = "cbFilterInTags";
            this.cbFilterInTags.Size = new System.Drawing.Size(34, 20);
            this.cbFilterInTags.TabIndex = 0;
            this.cbFilterInTags.Text = "in";
            this.toolTip1.SetToolTip(this.cbFilterInTags, "Check if you want to filter the Tags of all files for the text you entered into t" +
                    "he find field");
            this.cbFilterInTags.UseVisualStyleBackColor = true;

            //
            // tsSave
            //
            this.tsSave.AllowMerge = false;
            this.tsSave.Dock = System.Windows.Forms.DockStyle.None;
            this.tsSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsbSave,
                this.tsbSaveFigure,
                this.tsbSavePose,
                this.tsbSaveFace,
                this.tsbSaveHair,
                this.tsbSaveHand,
                this.tsbSaveProp,
                this.tsbSaveLight,
                this.tsbSaveCamera,
                this.tsbSaveMaterial});
            this.tsSave.Location = new System.Drawing.Point(3, 0);
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(414, 25);
            this.tsSave.TabIndex = 12;
            this.toolTip1.SetToolTip(this.tsSave, "Save to Poser 8");
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(34, 22);
            this.tsbSave.Text = "Save:";
            // 
            // tsbSaveFigure
            // 
            this.tsbSaveFigure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveFigure.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveFigure.Image")));
            this.tsbSaveFigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFigure.Name = "tsbSaveFigure";
            this.tsbSaveFigure.Size = new System.Drawing.Size(44, 22);
            this.tsbSaveFigure.Text = "Figure";
            this.tsbSaveFigure.Click += new System.EventHandler(this.tsbSaveFigure_Click);
            // 
            // tsbSavePose
            // 
            this.tsbSavePose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSavePose.Image = ((System.Drawing.Image)(resources.GetObject("tsbSavePose.Image")));
            this.tsbSavePose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSavePose.Name = "tsbSavePose";
            this.tsbSavePose.Size = new System.Drawing.Size(36, 22);
            this.tsbSavePose.Text = "Pose";
            this.tsbSavePose.Click += new System.EventHandler(this.tsbSavePose_Click);
            // 
            // tsbSaveFace
            // 
            this.tsbSaveFace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveFace.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveFace.Image")));
            this.tsbSaveFace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveFace.Name = "tsbSaveFace";
            this.tsbSaveFace.Size = new System.Drawing.Size(35, 22);
            this.tsbSaveFace.Text = "Face";
            this.tsbSaveFace.Click += new System.EventHandler(this.tsbSaveFace_Click);
            // 
            // tsbSaveHair
            // 
            this.tsbSaveHair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveHair.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveHair.Image")));
            this.tsbSaveHair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveHair.Name = "tsbSaveHair";
            this.tsbSaveHair.Size = new System.Drawing.Size(33, 22);
            this.tsbSaveHair.Text = "Hair";
            this.tsbSaveHair.Click += new System.EventHandler(this.tsbSaveHair_Click);
            // 
            // tsbSaveHand
            // 
            this.tsbSaveHand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveHand.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveHand.Image")));
            this.tsbSaveHand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveHand.Name = "tsbSaveHand";
            this.tsbSaveHand.Size = new System.Drawing.Size(40, 22);
            this.tsbSaveHand.Text = "Hand";
            this.tsbSaveHand.Click += new System.EventHandler(this.tsbSaveHand_Click);
            // 
            // tsbSaveProp
            // 
            this.tsbSaveProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveProp.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveProp.Image")));
            this.tsbSaveProp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveProp.Name = "tsbSaveProp";
            this.tsbSaveProp.Size = new System.Drawing.Size(36, 22);
            this.tsbSaveProp.Text = "Prop";
            this.tsbSaveProp.Click += new System.EventHandler(this.tsbSaveProp_Click);
            // 
            // tsbSaveLight
            // 
            this.tsbSaveLight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveLight.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveLight.Image")));
            this.tsbSaveLight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveLight.Name = "tsbSaveLight";
            this.tsbSaveLight.Size = new System.Drawing.Size(38, 22);
            this.tsbSaveLight.Text = "Light";
            this.tsbSaveLight.Click += new System.EventHandler(this.tsbSaveLight_Click);
            // 
            // tsbSaveCamera
            // 
            this.tsbSaveCamera.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveCamera.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveCamera.Image")));
            this.tsbSaveCamera.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveCamera.Name = "tsbSaveCamera";
            this.tsbSaveCamera.Size = new System.Drawing.Size(52, 22);
            this.tsbSaveCamera.Text = "Camera";
            this.tsbSaveCamera.Click += new System.EventHandler(this.tsbSaveCamera_Click);
            // 
            // tsbSaveMaterial
            // 
            this.tsbSaveMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveMaterial.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveMaterial.Image")));
            this.tsbSaveMaterial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveMaterial.Name = "tsbSaveMaterial";
            this.tsbSaveMaterial.Size = new System.Drawing.Size(54, 22);
            this.tsbSaveMaterial.Text = "Material";
            this.tsbSaveMaterial.Click += new System.EventHandler(this.tsbSaveMaterial_Click);

            // 
            // btnConfigPathChangeToDefault
            // 
            this.btnConfigPathChangeToDefault.Location = new System.Drawing.Point(67, 66);
            this.btnConfigPathChangeToDefault.Name = "btnConfigPathChangeToDefault";
            this.btnConfigPathChangeToDefault.Size = new System.Drawing.Size(113, 23);
            this.btnConfigPathChangeToDefault.TabIndex = 17;
            this.btnConfigPathChangeToDefault.Text = "Change to Default";
            this.toolTip1.SetToolTip(this.btnConfigPathChangeToDefault, "Change the location of AL\'s Configuration back to the default location");
            this.btnConfigPathChangeToDefault.UseVisualStyleBackColor = true;
            this.btnConfigPathChangeToDefault.Click += new System.EventHandler(this.btnConfigPathChangeToDefault_Click);
            // 
            // btnConfigPathChange
            // 
            this.btnConfigPathChange.Location = new System.Drawing.Point(6, 66);
            this.btnConfigPathChange.Name = "btnConfigPathChange";
            this.btnConfigPathChange.Size = new System.Drawing.Size(55, 23);
            this.btnConfigPathChange.TabIndex = 16;
            this.btnConfigPathChange.Text = "Change";
            this.toolTip1.SetToolTip(this.btnConfigPathChange, "Change the location of AL\'s Configuration");
            this.btnConfigPathChange.UseVisualStyleBackColor = true;
            this.btnConfigPathChange.Click += new System.EventHandler(this.btnConfigPathChange_Click);
            // 
            // btnConfigPathExplore
            // 
            this.btnConfigPathExplore.Location = new System.Drawing.Point(215, 66);
            this.btnConfigPathExplore.Name = "btnConfigPathExplore";
            this.btnConfigPathExplore.Size = new System.Drawing.Size(55, 23);
            this.btnConfigPathExplore.TabIndex = 18;
            this.btnConfigPathExplore.Text = "Explore";
            this.toolTip1.SetToolTip(this.btnConfigPathExplore, "Open the folder containing AL\'s configuration");
            this.btnConfigPathExplore.UseVisualStyleBackColor = true;
            this.btnConfigPathExplore.Click += new System.EventHandler(this.btnConfigPathExplore_Click);
            // 
            // cbEnableDRPC
            // 
            this.cbEnableDRPC.AutoSize = true;
            this.cbEnableDRPC.Location = new System.Drawing.Point(3, 130);
            this.cbEnableDRPC.Name = "cbEnableDRPC";
            this.cbEnableDRPC.Size = new System.Drawing.Size(198, 17);
            this.cbEnableDRPC.TabIndex = 1;
            this.cbEnableDRPC.Text = "Enable loading into Studio via PRPC";
            this.toolTip1.SetToolTip(this.cbEnableDRPC, "Enable this option if you intend to use PRPC to load content into DAZ Studio");
            this.cbEnableDRPC.UseVisualStyleBackColor = true;
            this.cbEnableDRPC.CheckedChanged += new System.EventHandler(this.cbEnableDRPC_CheckedChanged);
            // 
            // cbRuntimeFolderShortcut4
            // 
            this.cbRuntimeFolderShortcut4.AutoSize = true;
            this.cbRuntimeFolderShortcut4.Location = new System.Drawing.Point(335, 282);
            this.cbRuntimeFolderShortcut4.Name = "cbRuntimeFolderShortcut4";
            this.cbRuntimeFolderShortcut4.Size = new System.Drawing.Size(15, 14);
            this.cbRuntimeFolderShortcut4.TabIndex = 9;
            this.toolTip1.SetToolTip(this.cbRuntimeFolderShortcut4, "Don\'t copy, just create a Shortcut");
            this.cbRuntimeFolderShortcut4.UseVisualStyleBackColor = true;
            this.cbRuntimeFolderShortcut4.CheckedChanged += new System.EventHandler(this.cbRuntimeFolderShortcut4_CheckedChanged);
            // 
            // cbRuntimeFolderShortcut3
            // 
            this.cbRuntimeFolderShortcut3.AutoSize = true;
            this.cbRuntimeFolderShortcut3.Location = new System.Drawing.Point(335, 259);
            this.cbRuntimeFolderShortcut3.Name = "cbRuntimeFolderShortcut3";
            this.cbRuntimeFolderShortcut3.Size = new System.Drawing.Size(15, 14);
            this.cbRuntimeFolderShortcut3.TabIndex = 7;
            this.toolTip1.SetToolTip(this.cbRuntimeFolderShortcut3, "Don\'t copy, just create a Shortcut");
            this.cbRuntimeFolderShortcut3.UseVisualStyleBackColor = true;
            this.cbRuntimeFolderShortcut3.CheckedChanged += new System.EventHandler(this.cbRuntimeFolderShortcut3_CheckedChanged);
            // 
            // cbRuntimeFolderShortcut2
            // 
            this.cbRuntimeFolderShortcut2.AutoSize = true;
            this.cbRuntimeFolderShortcut2.Location = new System.Drawing.Point(335, 234);
            this.cbRuntimeFolderShortcut2.Name = "cbRuntimeFolderShortcut2";
            this.cbRuntimeFolderShortcut2.Size = new System.Drawing.Size(15, 14);
            this.cbRuntimeFolderShortcut2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cbRuntimeFolderShortcut2, "Don\'t copy, just create a Shortcut");
            this.cbRuntimeFolderShortcut2.UseVisualStyleBackColor = true;
            this.cbRuntimeFolderShortcut2.CheckedChanged += new System.EventHandler(this.cbRuntimeFolderShortcut2_CheckedChanged);
            // 
            // cbRuntimeFolderShortcut1
            // 
            this.cbRuntimeFolderShortcut1.AutoSize = true;
            this.cbRuntimeFolderShortcut1.Location = new System.Drawing.Point(335, 211);
            this.cbRuntimeFolderShortcut1.Name = "cbRuntimeFolderShortcut1";
            this.cbRuntimeFolderShortcut1.Size = new System.Drawing.Size(15, 14);
            this.cbRuntimeFolderShortcut1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cbRuntimeFolderShortcut1, "Don\'t copy, just create a Shortcut");
            this.cbRuntimeFolderShortcut1.UseVisualStyleBackColor = true;
            this.cbRuntimeFolderShortcut1.CheckedChanged += new System.EventHandler(this.cbRuntimeFolderShortcut1_CheckedChanged);
            // 
            // cbEnablePoser8
            // 
            this.cbEnablePoser8.AutoSize = true;
            this.cbEnablePoser8.Location = new System.Drawing.Point(9, 7);
            this.cbEnablePoser8.Name = "cbEnablePoser8";
            this.cbEnablePoser8.Size = new System.Drawing.Size(161, 17);
            this.cbEnablePoser8.TabIndex = 43;
            this.cbEnablePoser8.Text = "Enable loading into Poser 8+";
            this.toolTip1.SetToolTip(this.cbEnablePoser8, "Enable this option if you intend to use PRPC to load content into Poser");
            this.cbEnablePoser8.UseVisualStyleBackColor = true;
            this.cbEnablePoser8.CheckedChanged += new System.EventHandler(this.cbEnablePoser8_CheckedChanged);
            // 
            // cbLoadViaContentCollection
            // 
            this.cbLoadViaContentCollection.AutoSize = true;
            this.cbLoadViaContentCollection.Location = new System.Drawing.Point(9, 405);
            this.cbLoadViaContentCollection.Name = "cbLoadViaContentCollection";
            this.cbLoadViaContentCollection.Size = new System.Drawing.Size(156, 17);
            this.cbLoadViaContentCollection.TabIndex = 42;
            this.cbLoadViaContentCollection.Text = "Load via Content Collection";
            this.toolTip1.SetToolTip(this.cbLoadViaContentCollection, "This will enable the tools regarding Poser 7\'s content Collections. (Export the l" +
                    "ibrary / tree / files as collection)");
            this.cbLoadViaContentCollection.UseVisualStyleBackColor = true;
            this.cbLoadViaContentCollection.CheckedChanged += new System.EventHandler(this.cbLoadViaContentCollection_CheckedChanged);
            // 
            // tbPoserContentCollectionVersion
            // 
            this.tbPoserContentCollectionVersion.Location = new System.Drawing.Point(280, 379);
            this.tbPoserContentCollectionVersion.MaxLength = 20;
            this.tbPoserContentCollectionVersion.Name = "tbPoserContentCollectionVersion";
            this.tbPoserContentCollectionVersion.Size = new System.Drawing.Size(70, 20);
            this.tbPoserContentCollectionVersion.TabIndex = 5;
            this.toolTip1.SetToolTip(this.tbPoserContentCollectionVersion, "Enter the Poser Version you want to use the Content Collection Tools with (e.g. \"" +
                    "7\" or \"Pro\")");
            this.tbPoserContentCollectionVersion.TextChanged += new System.EventHandler(this.tbPoserContentCollectionVersion_TextChanged);
            // 
            // cbPRPCdScriptByShortcut
            // 
            this.cbPRPCdScriptByShortcut.AutoSize = true;
            this.cbPRPCdScriptByShortcut.Location = new System.Drawing.Point(9, 818);
            this.cbPRPCdScriptByShortcut.Name = "cbPRPCdScriptByShortcut";
            this.cbPRPCdScriptByShortcut.Size = new System.Drawing.Size(293, 17);
            this.cbPRPCdScriptByShortcut.TabIndex = 8;
            this.cbPRPCdScriptByShortcut.Text = "Run PRPC Script using same keyboard shortcut as in AL";
            this.toolTip1.SetToolTip(this.cbPRPCdScriptByShortcut, "Enable this option to get the \"Execute PRPC Script\" entry in the context menu");
            this.cbPRPCdScriptByShortcut.UseVisualStyleBackColor = true;
            this.cbPRPCdScriptByShortcut.CheckedChanged += new System.EventHandler(this.cbPRPCdScriptByShortcut_CheckedChanged);
            // 
            // cbPRPCdAutorun
            // 
            this.cbPRPCdAutorun.AutoSize = true;
            this.cbPRPCdAutorun.Location = new System.Drawing.Point(9, 890);
            this.cbPRPCdAutorun.Name = "cbPRPCdAutorun";
            this.cbPRPCdAutorun.Size = new System.Drawing.Size(288, 17);
            this.cbPRPCdAutorun.TabIndex = 11;
            this.cbPRPCdAutorun.Text = "Always try to run PRPC when it seems to not be running";
            this.toolTip1.SetToolTip(this.cbPRPCdAutorun, "If the PRPC cannot be contacted (either because it is busy or not running) AL wil" +
                    "l try to run it automatically. See below how this is done...");
            this.cbPRPCdAutorun.UseVisualStyleBackColor = true;
            this.cbPRPCdAutorun.CheckedChanged += new System.EventHandler(this.cbPRPCdAutorun_CheckedChanged);
            // 
            // cbRunPythonViaPRPC
            // 
            this.cbRunPythonViaPRPC.AutoSize = true;
            this.cbRunPythonViaPRPC.Location = new System.Drawing.Point(184, 441);
            this.cbRunPythonViaPRPC.Name = "cbRunPythonViaPRPC";
            this.cbRunPythonViaPRPC.Size = new System.Drawing.Size(166, 17);
            this.cbRunPythonViaPRPC.TabIndex = 7;
            this.cbRunPythonViaPRPC.Text = "Run Python Scripts via PRPC";
            this.toolTip1.SetToolTip(this.cbRunPythonViaPRPC, "When checked Python Scripts are ran via a call to PRPC rather than executing them" +
                    " directly in Poser (as that\'s not working with Poser 7 when PRPC is running)");
            this.cbRunPythonViaPRPC.UseVisualStyleBackColor = true;
            this.cbRunPythonViaPRPC.CheckedChanged += new System.EventHandler(this.cbRunPythonViaPRPC_CheckedChanged);
            // 
            // cbUsePythonTab
            // 
            this.cbUsePythonTab.AutoSize = true;
            this.cbUsePythonTab.Location = new System.Drawing.Point(9, 441);
            this.cbUsePythonTab.Name = "cbUsePythonTab";
            this.cbUsePythonTab.Size = new System.Drawing.Size(133, 17);
            this.cbUsePythonTab.TabIndex = 6;
            this.cbUsePythonTab.Text = "Use Python Script Tab";
            this.toolTip1.SetToolTip(this.cbUsePythonTab, "Shows the Python Script Tab and lets you assign shortcuts to those Python scripts");
            this.cbUsePythonTab.UseVisualStyleBackColor = true;
            this.cbUsePythonTab.CheckedChanged += new System.EventHandler(this.cbUsePythonTab_CheckedChanged);
            // 
            // cbUseP7ContentCollectionTools
            // 
            this.cbUseP7ContentCollectionTools.AutoSize = true;
            this.cbUseP7ContentCollectionTools.Location = new System.Drawing.Point(9, 382);
            this.cbUseP7ContentCollectionTools.Name = "cbUseP7ContentCollectionTools";
            this.cbUseP7ContentCollectionTools.Size = new System.Drawing.Size(263, 17);
            this.cbUseP7ContentCollectionTools.TabIndex = 4;
            this.cbUseP7ContentCollectionTools.Text = "Enable Content Collection Tools for Poser Version:";
            this.toolTip1.SetToolTip(this.cbUseP7ContentCollectionTools, "This will enable the tools regarding Poser 7\'s content Collections. (Export the l" +
                    "ibrary / tree / files as collection)");
            this.cbUseP7ContentCollectionTools.UseVisualStyleBackColor = true;
            this.cbUseP7ContentCollectionTools.CheckedChanged += new System.EventHandler(this.cbUseP7ContentCollectionTools_CheckedChanged);
            // 
            // cbPRPCdScriptExecution
            // 
            this.cbPRPCdScriptExecution.AutoSize = true;
            this.cbPRPCdScriptExecution.Location = new System.Drawing.Point(9, 841);
            this.cbPRPCdScriptExecution.Name = "cbPRPCdScriptExecution";
            this.cbPRPCdScriptExecution.Size = new System.Drawing.Size(242, 17);
            this.cbPRPCdScriptExecution.TabIndex = 9;
            this.cbPRPCdScriptExecution.Text = "Enable running PRPC script from this location:";
            this.toolTip1.SetToolTip(this.cbPRPCdScriptExecution, "Enable this option to get the \"Execute PRPC Script\" entry in the context menu");
            this.cbPRPCdScriptExecution.UseVisualStyleBackColor = true;
            this.cbPRPCdScriptExecution.CheckedChanged += new System.EventHandler(this.cbPRPCdScriptExecution_CheckedChanged);
            // 
            // cbEnablePRPC
            // 
            this.cbEnablePRPC.AutoSize = true;
            this.cbEnablePRPC.Location = new System.Drawing.Point(9, 359);
            this.cbEnablePRPC.Name = "cbEnablePRPC";
            this.cbEnablePRPC.Size = new System.Drawing.Size(195, 17);
            this.cbEnablePRPC.TabIndex = 2;
            this.cbEnablePRPC.Text = "Enable loading into Poser via PRPC";
            this.toolTip1.SetToolTip(this.cbEnablePRPC, "Enable this option if you intend to use PRPC to load content into Poser");
            this.cbEnablePRPC.UseVisualStyleBackColor = true;
            this.cbEnablePRPC.CheckedChanged += new System.EventHandler(this.cbEnablePRPC_CheckedChanged);

            // 
            // plContainerDisplay
            // 
            this.plContainerDisplay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.plContainerDisplay.Controls.Add(this.tcSettings);
            this.plContainerDisplay.Controls.Add(this.milBrowser);
            this.plContainerDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContainerDisplay.Location = new System.Drawing.Point(0, 50);
            this.plContainerDisplay.Name = "plContainerDisplay";
            this.plContainerDisplay.Size = new System.Drawing.Size(534, 476);
            this.plContainerDisplay.TabIndex = 5;
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tpGeneral);
            this.tcSettings.Controls.Add(this.tpApplications);
            this.tcSettings.Controls.Add(this.tpLayout);
            this.tcSettings.Controls.Add(this.tpKeyboardShortcuts);
            this.tcSettings.Controls.Add(this.tpMisc);
            this.tcSettings.Controls.Add(this.tpTags);
            this.tcSettings.Controls.Add(this.tpRuntime);
            this.tcSettings.Controls.Add(this.tpAbout);
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSettings.Location = new System.Drawing.Point(0, 0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(534, 476);
            this.tcSettings.TabIndex = 4;
            this.tcSettings.Visible = false;
            // 
            // tpGeneral
            // 
            this.tpGeneral.AutoScroll = true;
            this.tpGeneral.Controls.Add(this.groupBox7);
            this.tpGeneral.Controls.Add(this.groupBox13);
            this.tpGeneral.Controls.Add(this.gbIndexer);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(526, 450);
            this.tpGeneral.TabIndex = 5;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnConfigPathChangeToDefault);
            this.groupBox7.Controls.Add(this.btnConfigPathChange);
            this.groupBox7.Controls.Add(this.btnConfigPathExplore);
            this.groupBox7.Controls.Add(this.tbConfigurationFiles);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Location = new System.Drawing.Point(7, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(276, 105);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Application Data";
            // 
            // tbConfigurationFiles
            // 
            this.tbConfigurationFiles.Location = new System.Drawing.Point(6, 40);
            this.tbConfigurationFiles.Name = "tbConfigurationFiles";
            this.tbConfigurationFiles.ReadOnly = true;
            this.tbConfigurationFiles.Size = new System.Drawing.Size(264, 20);
            this.tbConfigurationFiles.TabIndex = 17;
            this.tbConfigurationFiles.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(158, 13);
            this.label13.TabIndex = 18;
            this.label13.Text = "Configuration Files are stored at:";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label24);
            this.groupBox13.Controls.Add(this.btnStartInstallationHelper);
            this.groupBox13.Location = new System.Drawing.Point(3, 356);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(412, 96);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Installation Helper";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(3, 19);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(406, 26);
            this.label24.TabIndex = 1;
            this.label24.Text = "Please be aware that the Installation Helper and it\'s reference tool are\r\nnot comp" +
                "letely tested... Use on a backed up runtime only...";
            // 
            // btnStartInstallationHelper
            // 
            this.btnStartInstallationHelper.Location = new System.Drawing.Point(149, 67);
            this.btnStartInstallationHelper.Name = "btnStartInstallationHelper";
            this.btnStartInstallationHelper.Size = new System.Drawing.Size(116, 23);
            this.btnStartInstallationHelper.TabIndex = 0;
            this.btnStartInstallationHelper.Text = "Installation Helper";
            this.btnStartInstallationHelper.UseVisualStyleBackColor = true;
            this.btnStartInstallationHelper.Click += new System.EventHandler(this.btnStartInstallationHelper_Click);
            // 
            // gbIndexer
            // 
            this.gbIndexer.Controls.Add(this.label23);
            this.gbIndexer.Controls.Add(this.label22);
            this.gbIndexer.Controls.Add(this.cbFolderEntryForBackgroundIndexer);
            this.gbIndexer.Controls.Add(this.btnStartBackgroundIndexer);
            this.gbIndexer.Controls.Add(this.cbAutostartBackgroundIndexer);
            this.gbIndexer.Location = new System.Drawing.Point(3, 114);
            this.gbIndexer.Name = "gbIndexer";
            this.gbIndexer.Size = new System.Drawing.Size(412, 233);
            this.gbIndexer.TabIndex = 2;
            this.gbIndexer.TabStop = false;
            this.gbIndexer.Text = "Background Indexer";
            // 
            // label23
            // 
            this.label23.AutoEllipsis = true;
            this.label23.Location = new System.Drawing.Point(6, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(403, 88);
            this.label23.TabIndex = 4;
            this.label23.Text = resources.GetString("label23.Text");
            // 
            // label22
            // 
            this.label22.AutoEllipsis = true;
            this.label22.Location = new System.Drawing.Point(3, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(403, 32);
            this.label22.TabIndex = 3;
            this.label22.Text = "Please uncheck the following options before uninstalling Advanced Library, as the" +
                " uninstaller won\'t remove them";
            // 
            // cbFolderEntryForBackgroundIndexer
            // 
            this.cbFolderEntryForBackgroundIndexer.AutoSize = true;
            this.cbFolderEntryForBackgroundIndexer.Location = new System.Drawing.Point(6, 206);
            this.cbFolderEntryForBackgroundIndexer.Name = "cbFolderEntryForBackgroundIndexer";
            this.cbFolderEntryForBackgroundIndexer.Size = new System.Drawing.Size(274, 17);
            this.cbFolderEntryForBackgroundIndexer.TabIndex = 122;
            this.cbFolderEntryForBackgroundIndexer.Text = "Add Background Indexer to Advanced Library Folder";
            this.cbFolderEntryForBackgroundIndexer.UseVisualStyleBackColor = true;
            this.cbFolderEntryForBackgroundIndexer.CheckedChanged += new System.EventHandler(this.cbFolderEntryForBackgroundIndexer_CheckedChanged);
            // 
            // btnStartBackgroundIndexer
            // 
            this.btnStartBackgroundIndexer.Location = new System.Drawing.Point(6, 116);
            this.btnStartBackgroundIndexer.Name = "btnStartBackgroundIndexer";
            this.btnStartBackgroundIndexer.Size = new System.Drawing.Size(400, 23);
            this.btnStartBackgroundIndexer.TabIndex = 120;
            this.btnStartBackgroundIndexer.Text = "Start Background Indexer";
            this.btnStartBackgroundIndexer.UseVisualStyleBackColor = true;
            this.btnStartBackgroundIndexer.Click += new System.EventHandler(this.btnStartBackgroundIndexer_Click);
            // 
            // cbAutostartBackgroundIndexer
            // 
            this.cbAutostartBackgroundIndexer.AutoSize = true;
            this.cbAutostartBackgroundIndexer.Location = new System.Drawing.Point(6, 183);
            this.cbAutostartBackgroundIndexer.Name = "cbAutostartBackgroundIndexer";
            this.cbAutostartBackgroundIndexer.Size = new System.Drawing.Size(357, 17);
            this.cbAutostartBackgroundIndexer.TabIndex = 121;
            this.cbAutostartBackgroundIndexer.Text = "Automatically start Background Indexer (will be added to startup folder)";
            this.cbAutostartBackgroundIndexer.UseVisualStyleBackColor = true;
            this.cbAutostartBackgroundIndexer.CheckedChanged += new System.EventHandler(this.cbAutostartBackgroundIndexer_CheckedChanged);
            // 
            // tpApplications
            // 
            this.tpApplications.Controls.Add(this.tcApplications);
            this.tpApplications.Location = new System.Drawing.Point(4, 22);
            this.tpApplications.Name = "tpApplications";
            this.tpApplications.Padding = new System.Windows.Forms.Padding(3);
            this.tpApplications.Size = new System.Drawing.Size(526, 450);
            this.tpApplications.TabIndex = 0;
            this.tpApplications.Text = "Load into... / Applications";
            this.tpApplications.UseVisualStyleBackColor = true;

            // 
            // tcApplications
            // 
            this.tcApplications.Controls.Add(this.tpAppGeneral);
            this.tcApplications.Controls.Add(this.tpCarrara);
            this.tcApplications.Controls.Add(this.tpClipboard);
            this.tcApplications.Controls.Add(this.tpDAZ);
            this.tcApplications.Controls.Add(this.tpFolders);
            this.tcApplications.Controls.Add(this.tpPoser);
            this.tcApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcApplications.Location = new System.Drawing.Point(3, 3);
            this.tcApplications.Name = "tcApplications";
            this.tcApplications.SelectedIndex = 0;
            this.tcApplications.Size = new System.Drawing.Size(520, 444);
            this.tcApplications.TabIndex = 3;
            // 
            // tpAppGeneral
            // 
            this.tpAppGeneral.AutoScroll = true;
            this.tpAppGeneral.Controls.Add(this.textBox11);
            this.tpAppGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpAppGeneral.Name = "tpAppGeneral";
            this.tpAppGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppGeneral.Size = new System.Drawing.Size(512, 418);
            this.tpAppGeneral.TabIndex = 5;
            this.tpAppGeneral.Text = "General";
            this.tpAppGeneral.UseVisualStyleBackColor = true;
            #endregion
        }
    }
}
