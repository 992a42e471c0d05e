using System.Drawing;
using System.Windows.Forms;

namespace Advanced_Library {
	public partial class Form1 : Form {

		#region InitializeComponentPart4

		private void InitializeComponentPart4() {
			this.nudDimension.Size = new Size(51, 20);
			this.nudDimension.TabIndex = 16;
			this.nudDimension.TextAlign = HorizontalAlignment.Right;
			this.nudDimension.Value = new decimal(new int[4] { 91, 0, 0, 0 });
			this.nudDimension.ValueChanged += new System.EventHandler(this.nudDimension_ValueChanged);

			this.label5.AutoSize = true;
			this.label5.Location = new Point(238, 34);
			this.label5.Name = "label5";
			this.label5.Size = new Size(18, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "px";

			this.label6.AutoSize = true;
			this.label6.Location = new Point(148, 31);
			this.label6.Name = "label6";
			this.label6.Size = new Size(18, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "px";

			this.nudSpacing.Location = new Point(186, 30);
			this.nudSpacing.Maximum = new decimal(new int[4] { 10, 0, 0, 0 });
			this.nudSpacing.Name = "nudSpacing";
			this.nudSpacing.Size = new Size(50, 20);
			this.nudSpacing.TabIndex = 18;
			this.nudSpacing.TextAlign = HorizontalAlignment.Right;
			this.nudSpacing.ValueChanged += new System.EventHandler(this.nudSpacing_ValueChanged);

			this.nudWidth.Location = new Point(96, 30);
			this.nudWidth.Maximum = new decimal(new int[4] { 10, 0, 0, 0 });
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new Size(51, 20);
			this.nudWidth.TabIndex = 17;
			this.nudWidth.TextAlign = HorizontalAlignment.Right;
			this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);

			this.label12.AutoSize = true;
			this.label12.Location = new Point(3, 15);
			this.label12.Name = "label12";
			this.label12.Size = new Size(56, 13);
			this.label12.TabIndex = 8;
			this.label12.Text = "Dimension";

			this.label7.AutoSize = true;
			this.label7.Location = new Point(183, 16);
			this.label7.Name = "label7";
			this.label7.Size = new Size(46, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "Spacing";

			this.label8.AutoSize = true;
			this.label8.Location = new Point(93, 14);
			this.label8.Name = "label8";
			this.label8.Size = new Size(38, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Border";

			this.groupBox11.Controls.Add(this.btColorContentAreaBackground);
			this.groupBox11.Location = new Point(6, 354);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new Size(278, 49);
			this.groupBox11.TabIndex = 17;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Area background";

			this.btColorContentAreaBackground.Location = new Point(98, 19);
			this.btColorContentAreaBackground.Name = "btColorContentAreaBackground";
			this.btColorContentAreaBackground.Size = new Size(84, 23);
			this.btColorContentAreaBackground.TabIndex = 23;
			this.btColorContentAreaBackground.Text = "Color";
			this.btColorContentAreaBackground.Click += new System.EventHandler(this.btColorContentAreaBackground_Click);

			this.groupBox3.Controls.Add(this.btnColorDisplayFont);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.nudDisplayLines);
			this.groupBox3.Controls.Add(this.btnFontDisplay);
			this.groupBox3.Location = new Point(8, 270);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(276, 77);
			this.groupBox3.TabIndex = 16;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Text below image";

			this.btnColorDisplayFont.Location = new Point(96, 16);
			this.btnColorDisplayFont.Name = "btnColorDisplayFont";
			this.btnColorDisplayFont.Size = new Size(84, 23);
			this.btnColorDisplayFont.TabIndex = 21;
			this.btnColorDisplayFont.Text = "Color";
			this.btnColorDisplayFont.Click += new System.EventHandler(this.btnColorDisplayFont_Click);

			this.label9.AutoSize = true;
			this.label9.Location = new Point(40, 47);
			this.label9.Name = "label9";
			this.label9.Size = new Size(133, 13);
			this.label9.TabIndex = 10;
			this.label9.Text = "line(s) of text below images";

			this.nudDisplayLines.Location = new Point(6, 45);
			this.nudDisplayLines.Maximum = new decimal(new int[4] { 9, 0, 0, 0 });
			this.nudDisplayLines.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
			this.nudDisplayLines.Name = "nudDisplayLines";
			this.nudDisplayLines.Size = new Size(33, 20);
			this.nudDisplayLines.TabIndex = 22;
			this.nudDisplayLines.TextAlign = HorizontalAlignment.Right;
			this.nudDisplayLines.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			this.nudDisplayLines.ValueChanged += new System.EventHandler(this.nudDisplayLines_ValueChanged);

			this.btnFontDisplay.Location = new Point(6, 16);
			this.btnFontDisplay.Name = "btnFontDisplay";
			this.btnFontDisplay.Size = new Size(84, 23);
			this.btnFontDisplay.TabIndex = 20;
			this.btnFontDisplay.Text = "Font";
			this.btnFontDisplay.Click += new System.EventHandler(this.btnFontDisplay_Click);

			this.tpContextMenus.Controls.Add(this.scContextMenus);
			this.tpContextMenus.Location = new Point(4, 22);
			this.tpContextMenus.Name = "tpContextMenus";
			this.tpContextMenus.Size = new Size(512, 418);
			this.tpContextMenus.TabIndex = 8;
			this.tpContextMenus.Text = "Context Menus";
			this.tpContextMenus.UseVisualStyleBackColor = true;

			this.scContextMenus.Dock = DockStyle.Fill;
			this.scContextMenus.Location = new Point(0, 0);
			this.scContextMenus.Name = "scContextMenus";
			this.scContextMenus.Panel1.Controls.Add(this.metContent);
			this.scContextMenus.Panel2.Controls.Add(this.metLibrary);
			this.scContextMenus.Size = new Size(512, 418);
			this.scContextMenus.SplitterDistance = 169;
			this.scContextMenus.TabIndex = 1;

			this.metContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.metContent.Dock = DockStyle.Fill;
			this.metContent.Location = new Point(0, 0);
			this.metContent.Name = "metContent";
			this.metContent.Size = new Size(169, 418);
			this.metContent.TabIndex = 0;

			this.metLibrary.Dock = DockStyle.Fill;
			this.metLibrary.Location = new Point(0, 0);
			this.metLibrary.Name = "metLibrary";
			this.metLibrary.Size = new Size(339, 418);
			this.metLibrary.TabIndex = 0;

			this.tpTreeLayout.AutoScroll = true;
			this.tpTreeLayout.Controls.Add(this.groupBox15);
			this.tpTreeLayout.Controls.Add(this.groupBox14);
			this.tpTreeLayout.Controls.Add(this.groupBox2);
			this.tpTreeLayout.Controls.Add(this.groupBox12);
			this.tpTreeLayout.Location = new Point(4, 22);
			this.tpTreeLayout.Name = "tpTreeLayout";
			this.tpTreeLayout.Padding = new Padding(3);
			this.tpTreeLayout.Size = new Size(512, 418);
			this.tpTreeLayout.TabIndex = 1;
			this.tpTreeLayout.Text = "Trees";
			this.tpTreeLayout.UseVisualStyleBackColor = true;

			this.groupBox15.Controls.Add(this.label26);
			this.groupBox15.Controls.Add(this.label25);
			this.groupBox15.Controls.Add(this.nudTreeItemHeight);
			this.groupBox15.Controls.Add(this.nudTreeIndent);
			this.groupBox15.Location = new Point(16, 144);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new Size(260, 62);
			this.groupBox15.TabIndex = 31;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Spacing";

			this.label26.AutoSize = true;
			this.label26.Location = new Point(97, 16);
			this.label26.Name = "label26";
			this.label26.Size = new Size(37, 13);
			this.label26.TabIndex = 22;
			this.label26.Text = "Indent";

			this.label25.AutoSize = true;
			this.label25.Location = new Point(7, 16);
			this.label25.Name = "label25";
			this.label25.Size = new Size(58, 13);
			this.label25.TabIndex = 21;
			this.label25.Text = "ItemHeight";

			this.nudTreeItemHeight.Location = new Point(10, 32);
			this.nudTreeItemHeight.Maximum = new decimal(new int[4] { 128, 0, 0, 0 });
			this.nudTreeItemHeight.Minimum = new decimal(new int[4] { 8, 0, 0, 0 });
			this.nudTreeItemHeight.Name = "nudTreeItemHeight";
			this.nudTreeItemHeight.Size = new Size(50, 20);
			this.nudTreeItemHeight.TabIndex = 20;
			this.nudTreeItemHeight.TextAlign = HorizontalAlignment.Right;
			this.nudTreeItemHeight.Value = new decimal(new int[4] { 8, 0, 0, 0 });
			this.nudTreeItemHeight.ValueChanged += new System.EventHandler(this.nudTreeItemHeight_ValueChanged);

			this.nudTreeIndent.Location = new Point(100, 32);
			this.nudTreeIndent.Maximum = new decimal(new int[4] { 128, 0, 0, 0 });
			this.nudTreeIndent.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
			this.nudTreeIndent.Name = "nudTreeIndent";
			this.nudTreeIndent.Size = new Size(51, 20);
			this.nudTreeIndent.TabIndex = 19;
			this.nudTreeIndent.TextAlign = HorizontalAlignment.Right;
			this.nudTreeIndent.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			this.nudTreeIndent.ValueChanged += new System.EventHandler(this.nudTreeIndent_ValueChanged);

			this.groupBox14.Controls.Add(this.btnFontTrees);
			this.groupBox14.Location = new Point(16, 3);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new Size(260, 51);
			this.groupBox14.TabIndex = 19;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Font";

			this.btnFontTrees.Location = new Point(10, 19);
			this.btnFontTrees.Name = "btnFontTrees";
			this.btnFontTrees.Size = new Size(84, 23);
			this.btnFontTrees.TabIndex = 6;
			this.btnFontTrees.Text = "Font";
			this.btnFontTrees.Click += new System.EventHandler(this.btnFontTrees_Click);

			this.groupBox2.Controls.Add(this.btColorReferenced);
			this.groupBox2.Controls.Add(this.btColorReferences);
			this.groupBox2.Controls.Add(this.btnColorTreesBackground);
			this.groupBox2.Controls.Add(this.btnColorTrees);
			this.groupBox2.Location = new Point(16, 60);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(260, 78);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Colors";

			this.btColorReferenced.Location = new Point(10, 45);
			this.btColorReferenced.Name = "btColorReferenced";
			this.btColorReferenced.Size = new Size(84, 23);
			this.btColorReferenced.TabIndex = 9;
			this.btColorReferenced.Text = "Referenced";
			this.btColorReferenced.Click += new System.EventHandler(this.btnColorReferenced_Click);

			this.btColorReferences.Location = new Point(100, 45);
			this.btColorReferences.Name = "btColorReferences";
			this.btColorReferences.Size = new Size(84, 23);
			this.btColorReferences.TabIndex = 10;
			this.btColorReferences.Text = "References";
			this.btColorReferences.Click += new System.EventHandler(this.btnColorReferences_Click);

			this.btnColorTreesBackground.Location = new Point(100, 19);
			this.btnColorTreesBackground.Name = "btnColorTreesBackground";
			this.btnColorTreesBackground.Size = new Size(84, 23);
			this.btnColorTreesBackground.TabIndex = 8;
			this.btnColorTreesBackground.Text = "Background";
			this.btnColorTreesBackground.Click += new System.EventHandler(this.btnColorTreesBackground_Click);

			this.btnColorTrees.Location = new Point(10, 19);
			this.btnColorTrees.Name = "btnColorTrees";
			this.btnColorTrees.Size = new Size(84, 23);
			this.btnColorTrees.TabIndex = 7;
			this.btnColorTrees.Text = "Text";
			this.btnColorTrees.Click += new System.EventHandler(this.btnColorTrees_Click);

			this.groupBox12.Controls.Add(this.rbTreeIcons48);
			this.groupBox12.Controls.Add(this.rbTreeIcons32);
			this.groupBox12.Controls.Add(this.rbTreeIconsNone);
			this.groupBox12.Controls.Add(this.rbTreeIcons64);
			this.groupBox12.Controls.Add(this.rbTreeIcons16);
			this.groupBox12.Location = new Point(16, 212);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new Size(260, 43);
			this.groupBox12.TabIndex = 30;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Icon size";

			this.rbTreeIcons48.AutoSize = true;
			this.rbTreeIcons48.Location = new Point(151, 19);
			this.rbTreeIcons48.Name = "rbTreeIcons48";
			this.rbTreeIcons48.Size = new Size(37, 17);
			this.rbTreeIcons48.TabIndex = 14;
			this.rbTreeIcons48.TabStop = true;
			this.rbTreeIcons48.Text = "48";
			this.rbTreeIcons48.UseVisualStyleBackColor = true;
			this.rbTreeIcons48.CheckedChanged += new System.EventHandler(this.rbTreeIcons48_CheckedChanged);

			this.rbTreeIcons32.AutoSize = true;
			this.rbTreeIcons32.Location = new Point(108, 19);
			this.rbTreeIcons32.Name = "rbTreeIcons32";
			this.rbTreeIcons32.Size = new Size(37, 17);
			this.rbTreeIcons32.TabIndex = 13;
			this.rbTreeIcons32.TabStop = true;
			this.rbTreeIcons32.Text = "32";
			this.rbTreeIcons32.UseVisualStyleBackColor = true;
			this.rbTreeIcons32.CheckedChanged += new System.EventHandler(this.rbTreeIcons32_CheckedChanged);

			this.rbTreeIconsNone.AutoSize = true;
			this.rbTreeIconsNone.Location = new Point(10, 19);
			this.rbTreeIconsNone.Name = "rbTreeIconsNone";
			this.rbTreeIconsNone.Size = new Size(49, 17);
			this.rbTreeIconsNone.TabIndex = 11;
			this.rbTreeIconsNone.TabStop = true;
			this.rbTreeIconsNone.Text = "none";
			this.rbTreeIconsNone.UseVisualStyleBackColor = true;
			this.rbTreeIconsNone.CheckedChanged += new System.EventHandler(this.rbTreeIconsNone_CheckedChanged);

			this.rbTreeIcons64.AutoSize = true;
			this.rbTreeIcons64.Location = new Point(193, 19);
			this.rbTreeIcons64.Name = "rbTreeIcons64";
			this.rbTreeIcons64.Size = new Size(67, 17);
			this.rbTreeIcons64.TabIndex = 15;
			this.rbTreeIcons64.TabStop = true;
			this.rbTreeIcons64.Text = "64 Pixels";
			this.rbTreeIcons64.UseVisualStyleBackColor = true;
			this.rbTreeIcons64.CheckedChanged += new System.EventHandler(this.rbTreeIcons64_CheckedChanged);

			this.rbTreeIcons16.AutoSize = true;
			this.rbTreeIcons16.Location = new Point(65, 19);
			this.rbTreeIcons16.Name = "rbTreeIcons16";
			this.rbTreeIcons16.Size = new Size(37, 17);
			this.rbTreeIcons16.TabIndex = 12;
			this.rbTreeIcons16.TabStop = true;
			this.rbTreeIcons16.Text = "16";
			this.rbTreeIcons16.UseVisualStyleBackColor = true;
			this.rbTreeIcons16.CheckedChanged += new System.EventHandler(this.rbTreeIcons16_CheckedChanged);

			this.tpKeyboardShortcuts.AutoScroll = true;
			this.tpKeyboardShortcuts.Controls.Add(this.sctbKeyboardShortcutNew);
			this.tpKeyboardShortcuts.Controls.Add(this.sctbKeyboardShortcutCurrent);
			this.tpKeyboardShortcuts.Controls.Add(this.label15);
			this.tpKeyboardShortcuts.Controls.Add(this.label14);
			this.tpKeyboardShortcuts.Controls.Add(this.textBox8);
			this.tpKeyboardShortcuts.Controls.Add(this.btnKeyboardShortcutApply);
			this.tpKeyboardShortcuts.Controls.Add(this.lblKeyboardShortcutAlreadyAssigned);
			this.tpKeyboardShortcuts.Controls.Add(this.tvKeyboardShortcuts);
			this.tpKeyboardShortcuts.Location = new Point(4, 22);
			this.tpKeyboardShortcuts.Name = "tpKeyboardShortcuts";
			this.tpKeyboardShortcuts.Padding = new Padding(3);
			this.tpKeyboardShortcuts.Size = new Size(526, 450);
			this.tpKeyboardShortcuts.TabIndex = 3;
			this.tpKeyboardShortcuts.Text = "Keyboard Shortcuts";
			this.tpKeyboardShortcuts.UseVisualStyleBackColor = true;

			this.sctbKeyboardShortcutNew.Alt = false;
			this.sctbKeyboardShortcutNew.CheckAltControlShiftOnly = false;
			this.sctbKeyboardShortcutNew.Ctrl = false;
			this.sctbKeyboardShortcutNew.Enabled = false;
			this.sctbKeyboardShortcutNew.Keys = Keys.None;
			this.sctbKeyboardShortcutNew.Location = new Point(227, 79);
			this.sctbKeyboardShortcutNew.Name = "sctbKeyboardShortcutNew";
			this.sctbKeyboardShortcutNew.NumbersAndCharOnly = false;
			this.sctbKeyboardShortcutNew.Shift = false;
			this.sctbKeyboardShortcutNew.Size = new Size(170, 20);
			this.sctbKeyboardShortcutNew.TabIndex = 2;
			this.sctbKeyboardShortcutNew.OnTextChanged += new ShortcutTextbox.TextChanged(this.sctbKeyboardShortcutNew_OnTextChanged);

			this.sctbKeyboardShortcutCurrent.Alt = false;
			this.sctbKeyboardShortcutCurrent.CheckAltControlShiftOnly = false;
			this.sctbKeyboardShortcutCurrent.Ctrl = false;
			this.sctbKeyboardShortcutCurrent.Enabled = false;
			this.sctbKeyboardShortcutCurrent.Keys = Keys.None;
			this.sctbKeyboardShortcutCurrent.Location = new Point(227, 22);
			this.sctbKeyboardShortcutCurrent.Name = "sctbKeyboardShortcutCurrent";
			this.sctbKeyboardShortcutCurrent.NumbersAndCharOnly = false;
			this.sctbKeyboardShortcutCurrent.Shift = false;
			this.sctbKeyboardShortcutCurrent.Size = new Size(170, 20);
			this.sctbKeyboardShortcutCurrent.TabIndex = 3;
			this.sctbKeyboardShortcutCurrent.TabStop = false;

			this.label15.AutoSize = true;
			this.label15.Location = new Point(227, 63);
			this.label15.Name = "label15";
			this.label15.Size = new Size(75, 13);
			this.label15.TabIndex = 5;
			this.label15.Text = "New Shortcut:";

			this.label14.AutoSize = true;
			this.label14.Location = new Point(227, 6);
			this.label14.Name = "label14";
			this.label14.Size = new Size(87, 13);
			this.label14.TabIndex = 4;
			this.label14.Text = "Current Shortcut:";

			this.textBox8.Location = new Point(230, 176);
			this.textBox8.Multiline = true;
			this.textBox8.Name = "textBox8";
			this.textBox8.ReadOnly = true;
			this.textBox8.ShortcutsEnabled = false;
			this.textBox8.Size = new Size(167, 166);
			this.textBox8.TabIndex = 10;
			this.textBox8.TabStop = false;
			this.textBox8.Text =
@"You can also use
F1 to F12
ENTER, WIN, UP, DOWN, LEFT, RIGHT, END, HOME, DELETE, PAUSE, SCROLL, INSERT, PAGEUP, PAGEDOWN, BACKSPACE, TAB, CAPSLOCK";

			this.btnKeyboardShortcutApply.Enabled = false;
			this.btnKeyboardShortcutApply.Location = new Point(227, 132);
			this.btnKeyboardShortcutApply.Name = "btnKeyboardShortcutApply";
			this.btnKeyboardShortcutApply.Size = new Size(75, 23);
			this.btnKeyboardShortcutApply.TabIndex = 3;
			this.btnKeyboardShortcutApply.Text = "Apply";
			this.btnKeyboardShortcutApply.UseVisualStyleBackColor = true;
			this.btnKeyboardShortcutApply.Click += new System.EventHandler(this.btnKeyboardShortcutApply_Click);

			this.lblKeyboardShortcutAlreadyAssigned.AutoSize = true;
			this.lblKeyboardShortcutAlreadyAssigned.Location = new Point(227, 102);
			this.lblKeyboardShortcutAlreadyAssigned.Name = "lblKeyboardShortcutAlreadyAssigned";
			this.lblKeyboardShortcutAlreadyAssigned.Size = new Size(177, 13);
			this.lblKeyboardShortcutAlreadyAssigned.TabIndex = 9;
			this.lblKeyboardShortcutAlreadyAssigned.Text = "lblKeyboardShortcutAlreadyAssigned";

			this.tvKeyboardShortcuts.Dock = DockStyle.Left;
			this.tvKeyboardShortcuts.FullRowSelect = true;
			this.tvKeyboardShortcuts.HideSelection = false;
			this.tvKeyboardShortcuts.Location = new Point(3, 3);
			this.tvKeyboardShortcuts.Name = "tvKeyboardShortcuts";
			this.tvKeyboardShortcuts.Size = new Size(213, 444);
			this.tvKeyboardShortcuts.TabIndex = 0;
			this.tvKeyboardShortcuts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvKeyboardShortcuts_AfterSelect);

			this.tpMisc.AutoScroll = true;
			this.tpMisc.Controls.Add(this.groupBox10);
			this.tpMisc.Controls.Add(this.groupBox8);
			this.tpMisc.Controls.Add(this.groupBox5);
			this.tpMisc.Location = new Point(4, 22);
			this.tpMisc.Name = "tpMisc";
			this.tpMisc.Padding = new Padding(3);
			this.tpMisc.Size = new Size(526, 450);
			this.tpMisc.TabIndex = 2;
			this.tpMisc.Text = "Misc.";
			this.tpMisc.UseVisualStyleBackColor = true;

			this.groupBox10.Controls.Add(this.btFileExtensionRemove);
			this.groupBox10.Controls.Add(this.btFileExtensionAdd);
			this.groupBox10.Controls.Add(this.tbUserDefinedExtensions);
			this.groupBox10.Controls.Add(this.lbUserDefinedExtensions);
			this.groupBox10.Location = new Point(6, 519);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new Size(278, 118);
			this.groupBox10.TabIndex = 24;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "User Defined Fileextensions";

			this.btFileExtensionRemove.Location = new Point(98, 78);
			this.btFileExtensionRemove.Name = "btFileExtensionRemove";
			this.btFileExtensionRemove.Size = new Size(75, 23);
			this.btFileExtensionRemove.TabIndex = 22;
			this.btFileExtensionRemove.Text = "Remove";
			this.btFileExtensionRemove.UseVisualStyleBackColor = true;
			this.btFileExtensionRemove.Click += new System.EventHandler(this.btFileExtensionRemove_Click);

			this.btFileExtensionAdd.Location = new Point(98, 19);
			this.btFileExtensionAdd.Name = "btFileExtensionAdd";
			this.btFileExtensionAdd.Size = new Size(75, 23);
			this.btFileExtensionAdd.TabIndex = 20;
			this.btFileExtensionAdd.Text = "Add";
			this.btFileExtensionAdd.UseVisualStyleBackColor = true;
			this.btFileExtensionAdd.Click += new System.EventHandler(this.btFileExtensionAdd_Click);

			this.tbUserDefinedExtensions.Location = new Point(6, 19);
			this.tbUserDefinedExtensions.Name = "tbUserDefinedExtensions";
			this.tbUserDefinedExtensions.Size = new Size(86, 20);
			this.tbUserDefinedExtensions.TabIndex = 19;

			this.lbUserDefinedExtensions.FormattingEnabled = true;
			this.lbUserDefinedExtensions.Location = new Point(179, 19);
			this.lbUserDefinedExtensions.Name = "lbUserDefinedExtensions";
			this.lbUserDefinedExtensions.Size = new Size(89, 82);
			this.lbUserDefinedExtensions.Sorted = true;
			this.lbUserDefinedExtensions.TabIndex = 21;

			this.groupBox8.Controls.Add(this.nudHistoryEntries);
			this.groupBox8.Controls.Add(this.label16);
			this.groupBox8.Location = new Point(6, 3);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new Size(276, 59);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "History";

			this.nudHistoryEntries.Location = new Point(12, 32);
			this.nudHistoryEntries.Name = "nudHistoryEntries";
			this.nudHistoryEntries.Size = new Size(59, 20);
			this.nudHistoryEntries.TabIndex = 1;
			this.nudHistoryEntries.TextAlign = HorizontalAlignment.Right;
			this.nudHistoryEntries.ValueChanged += new System.EventHandler(this.nudHistoryEntries_ValueChanged);

			this.label16.AutoSize = true;
			this.label16.Location = new Point(9, 16);
			this.label16.Name = "label16";
			this.label16.Size = new Size(262, 13);
			this.label16.TabIndex = 1;
			this.label16.Text = "Number of last loaded Items to remember (0 to disable)";

			this.groupBox5.Controls.Add(this.cbIgnoreHiddenFolders);
			this.groupBox5.Controls.Add(this.cbCategoriesSorted);
			this.groupBox5.Location = new Point(6, 68);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(276, 80);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Misc";

			this.cbIgnoreHiddenFolders.AutoSize = true;
			this.cbIgnoreHiddenFolders.Location = new Point(12, 45);
			this.cbIgnoreHiddenFolders.Name = "cbIgnoreHiddenFolders";
			this.cbIgnoreHiddenFolders.Size = new Size(125, 17);
			this.cbIgnoreHiddenFolders.TabIndex = 3;
			this.cbIgnoreHiddenFolders.Text = "Ignore hidden folders";
			this.cbIgnoreHiddenFolders.UseVisualStyleBackColor = true;
			this.cbIgnoreHiddenFolders.CheckedChanged += new System.EventHandler(this.cbIgnoreHiddenFolders_CheckedChanged);

			this.cbCategoriesSorted.AutoSize = true;
			this.cbCategoriesSorted.Location = new Point(12, 22);
			this.cbCategoriesSorted.Name = "cbCategoriesSorted";
			this.cbCategoriesSorted.Size = new Size(165, 17);
			this.cbCategoriesSorted.TabIndex = 2;
			this.cbCategoriesSorted.Text = "Sort Categories alphabetically";
			this.cbCategoriesSorted.UseVisualStyleBackColor = true;
			this.cbCategoriesSorted.CheckedChanged += new System.EventHandler(this.cbCategoriesSorted_CheckedChanged);

			this.tpTags.AutoScroll = true;
			this.tpTags.Controls.Add(this.textBox10);
			this.tpTags.Controls.Add(this.myTagTree);
			this.tpTags.Location = new Point(4, 22);
			this.tpTags.Name = "tpTags";
			this.tpTags.Padding = new Padding(3);
			this.tpTags.Size = new Size(526, 450);
			this.tpTags.TabIndex = 4;
			this.tpTags.Text = "Tags";
			this.tpTags.UseVisualStyleBackColor = true;

			this.textBox10.Location = new Point(270, 19);
			this.textBox10.Multiline = true;
			this.textBox10.Name = "textBox10";
			this.textBox10.ReadOnly = true;
			this.textBox10.Size = new Size(229, 461);
			this.textBox10.TabIndex = 5;
			this.textBox10.TabStop = false;
			this.textBox10.Text =
@"You can rename tags via double-click, when the name doesn't conflict with an existing tag.
After changing a tag's name, you are likely to do either of these:
-> do a RightClick to add the new tags to the current item
-> search by tag names, do a tag cleanup (in the library's context menu), do a rescan and then reset the tags of the affected items
Tags are divided by a '|'-character, tag names can not contain this symbol as it would split it in two. This limitation may be solved in the future.
";
			this.myTagTree.Location = new Point(6, 17);
			this.myTagTree.Name = "myTagTree";
			this.myTagTree.Size = new Size(258, 441);
			this.myTagTree.TabIndex = 0;

			this.tpRuntime.Controls.Add(this.myRuntimeSetup1);
			this.tpRuntime.Location = new Point(4, 22);
			this.tpRuntime.Name = "tpRuntime";
			this.tpRuntime.Padding = new Padding(3);
			this.tpRuntime.Size = new Size(526, 450);
			this.tpRuntime.TabIndex = 6;
			this.tpRuntime.Text = "Runtimes";
			this.tpRuntime.UseVisualStyleBackColor = true;

			this.myRuntimeSetup1.AutoScroll = true;
			this.myRuntimeSetup1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.myRuntimeSetup1.Dock = DockStyle.Fill;
			this.myRuntimeSetup1.Location = new Point(3, 3);
			this.myRuntimeSetup1.Name = "myRuntimeSetup1";
			this.myRuntimeSetup1.Size = new Size(520, 444);
			this.myRuntimeSetup1.TabIndex = 0;
			this.tpAbout.Controls.Add(this.about1);
			this.tpAbout.Location = new Point(4, 22);
			this.tpAbout.Name = "tpAbout";
			this.tpAbout.Padding = new Padding(3);
			this.tpAbout.Size = new Size(526, 450);
			this.tpAbout.TabIndex = 7;
			this.tpAbout.Text = "About";
			this.tpAbout.UseVisualStyleBackColor = true;

			this.about1.AutoScroll = true;
			this.about1.Dock = DockStyle.Fill;
			this.about1.Location = new Point(3, 3);
			this.about1.Name = "about1";
			this.about1.Size = new Size(520, 444);
			this.about1.TabIndex = 0;

			this.milBrowser.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.milBrowser.AutoValidate = AutoValidate.Disable;
			this.milBrowser.BackColor = Color.White;
			this.milBrowser.BackgroundImageLayout = ImageLayout.None;
			this.milBrowser.CausesValidation = false;
			this.milBrowser.cContentAreaBackground = Color.White;
			this.milBrowser.ContextMenuStrip = this.cmBrowser;
			this.milBrowser.Dock = DockStyle.Fill;
			this.milBrowser.fntLabel = null;
			this.milBrowser.iDisplayLines = 1;
			this.milBrowser.iHistoryEntries = 0;
			this.milBrowser.ImeMode = ImeMode.On;
			this.milBrowser.Location = new Point(0, 0);
			this.milBrowser.Name = "milBrowser";
			this.milBrowser.ShowFilenames = true;
			this.milBrowser.Size = new Size(534, 476);
			this.milBrowser.TabIndex = 2;
			this.milBrowser.TabStop = false;
			this.milBrowser.UseQueue = false;
			this.milBrowser.Load += new System.EventHandler(this.milBrowser_Load);
			this.milBrowser.KeyUp += new KeyEventHandler(this.milBrowser_KeyUp);

			this.fbdContentCollection.Description = "Select where to copy the collection files to";
			this.fbdContentCollection.RootFolder = System.Environment.SpecialFolder.MyComputer;

			this.fswSettings.EnableRaisingEvents = true;
			this.fswSettings.NotifyFilter = System.IO.NotifyFilters.LastWrite;
			this.fswSettings.SynchronizingObject = this;
			this.fswSettings.Changed += new System.IO.FileSystemEventHandler(this.fswSettings_Changed);
			this.fswSettings.Created += new System.IO.FileSystemEventHandler(this.fswSettings_Created);
			this.fswSettings.Deleted += new System.IO.FileSystemEventHandler(this.fswSettings_Deleted);

			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.plContainerTabs);
			this.splitContainer1.Panel1.RightToLeft = RightToLeft.No;
			this.splitContainer1.Panel2.Controls.Add(this.plContainerDisplay);
			this.splitContainer1.Panel2.Controls.Add(this.tspContentTop);
			this.splitContainer1.Panel2.Controls.Add(this.tspContentLeft);
			this.splitContainer1.Panel2.Controls.Add(this.tspContentRight);
			this.splitContainer1.Panel2.Controls.Add(this.tspContentBottom);
			this.splitContainer1.Panel2.RightToLeft = RightToLeft.No;
			this.splitContainer1.RightToLeft = RightToLeft.No;
			this.splitContainer1.Size = new Size(766, 551);
			this.splitContainer1.SplitterDistance = 228;
			this.splitContainer1.TabIndex = 1;
			this.splitContainer1.Text = "splitContainer1";
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);

			this.plContainerTabs.Controls.Add(this.picHoverImage);
			this.plContainerTabs.Controls.Add(this.tabLists);
			this.plContainerTabs.Dock = DockStyle.Fill;
			this.plContainerTabs.Location = new Point(0, 0);
			this.plContainerTabs.Name = "plContainerTabs";
			this.plContainerTabs.Size = new Size(228, 551);
			this.plContainerTabs.TabIndex = 6;

			this.picHoverImage.Location = new Point(0, 0);
			this.picHoverImage.Margin = new Padding(0);
			this.picHoverImage.Name = "picHoverImage";
			this.picHoverImage.Size = new Size(91, 91);
			this.picHoverImage.SizeMode = PictureBoxSizeMode.Zoom;
			this.picHoverImage.TabIndex = 6;
			this.picHoverImage.TabStop = false;
			this.picHoverImage.Visible = false;
			this.picHoverImage.WaitOnLoad = true;
			this.picHoverImage.MouseEnter += new System.EventHandler(this.picHoverImage_MouseEnter);
			this.picHoverImage.MouseHover += new System.EventHandler(this.picHoverImage_MouseHover);

			this.tabLists.Controls.Add(this.tpLibrary);
			this.tabLists.Controls.Add(this.tpPython);
			this.tabLists.Controls.Add(this.tpExplorer);
			this.tabLists.Controls.Add(this.tpSettings);
			this.tabLists.Dock = DockStyle.Fill;
			this.tabLists.Location = new Point(0, 0);
			this.tabLists.Name = "tabLists";
			this.tabLists.RightToLeft = RightToLeft.No;
			this.tabLists.SelectedIndex = 0;
			this.tabLists.Size = new Size(228, 551);
			this.tabLists.TabIndex = 0;
			this.tabLists.SelectedIndexChanged += new System.EventHandler(this.tabLists_SelectedIndexChanged);
			this.tabLists.Deselecting += new TabControlCancelEventHandler(this.tabLists_Deselecting);
			this.tabLists.KeyPress += new KeyPressEventHandler(this.Form1_KeyPress);
			this.tabLists.KeyUp += new KeyEventHandler(this.Form1_KeyUp);

			this.tpLibrary.Controls.Add(this.splitContainer2);
			this.tpLibrary.Controls.Add(this.plSearch);
			this.tpLibrary.Controls.Add(this.plSearchTags);
			this.tpLibrary.Controls.Add(this.plFilter);
			this.tpLibrary.Controls.Add(this.plFilterTags);
			this.tpLibrary.Controls.Add(this.tspLibraryBottom);
			this.tpLibrary.Location = new Point(4, 22);
			this.tpLibrary.Name = "tpLibrary";
			this.tpLibrary.Padding = new Padding(3);
			this.tpLibrary.Size = new Size(220, 525);
			this.tpLibrary.TabIndex = 0;
			this.tpLibrary.Text = "Library";
			this.tpLibrary.UseVisualStyleBackColor = true;

			this.splitContainer2.Dock = DockStyle.Fill;
			this.splitContainer2.Location = new Point(3, 3);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.plContainerLibraries);
			this.splitContainer2.Panel1.RightToLeft = RightToLeft.No;
			this.splitContainer2.Panel2.Controls.Add(this.plContainerTags);
			this.splitContainer2.Panel2.RightToLeft = RightToLeft.No;
			this.splitContainer2.Size = new Size(214, 410);
			this.splitContainer2.SplitterDistance = 138;
			this.splitContainer2.TabIndex = 6;

			this.plContainerLibraries.Controls.Add(this.tvLibrary);
			this.plContainerLibraries.Controls.Add(this.tvUSLibrary);
			this.plContainerLibraries.Dock = DockStyle.Fill;
			this.plContainerLibraries.Location = new Point(0, 0);
			this.plContainerLibraries.Name = "plContainerLibraries";
			this.plContainerLibraries.Size = new Size(138, 410);
			this.plContainerLibraries.TabIndex = 6;

			this.tvLibrary.ContextMenuStrip = this.cmLibrary;
			this.tvLibrary.Dock = DockStyle.Fill;
			this.tvLibrary.HideSelection = false;
			this.tvLibrary.HotTracking = true;
			this.tvLibrary.Indent = 16;
			this.tvLibrary.Location = new Point(0, 0);
			this.tvLibrary.Name = "tvLibrary";
			this.tvLibrary.Size = new Size(138, 410);
			this.tvLibrary.TabIndex = 1;
			this.tvLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLibraries_AfterSelect);
			this.tvLibrary.KeyPress += new KeyPressEventHandler(this.Form1_KeyPress);
			this.tvLibrary.KeyUp += new KeyEventHandler(this.milBrowser_KeyUp);
			this.tvLibrary.MouseEnter += new System.EventHandler(this.tvLibrariesExplorer_MouseEnter);

			this.tvUSLibrary.ContextMenuStrip = this.cmLibrary;
			this.tvUSLibrary.Dock = DockStyle.Fill;
			this.tvUSLibrary.HideSelection = false;
			this.tvUSLibrary.HotTracking = true;
			this.tvUSLibrary.Indent = 16;
			this.tvUSLibrary.Location = new Point(0, 0);
			this.tvUSLibrary.Name = "tvUSLibrary";
			this.tvUSLibrary.Size = new Size(138, 410);
			this.tvUSLibrary.TabIndex = 5;
			this.tvUSLibrary.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvUSLibrary_BeforeExpand);
			this.tvUSLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLibraries_AfterSelect);
			this.tvUSLibrary.KeyPress += new KeyPressEventHandler(this.Form1_KeyPress);
			this.tvUSLibrary.KeyUp += new KeyEventHandler(this.milBrowser_KeyUp);
			this.tvUSLibrary.MouseEnter += new System.EventHandler(this.tvLibrariesExplorer_MouseEnter);

			this.plContainerTags.Controls.Add(this.myTagAccessTree);
			this.plContainerTags.Dock = DockStyle.Fill;
			this.plContainerTags.Location = new Point(0, 0);
			this.plContainerTags.Name = "plContainerTags";
			this.plContainerTags.Size = new Size(72, 410);
			this.plContainerTags.TabIndex = 5;

			this.myTagAccessTree.Dock = DockStyle.Fill;
			this.myTagAccessTree.Location = new Point(0, 0);
			this.myTagAccessTree.Name = "myTagAccessTree";
			this.myTagAccessTree.Size = new Size(72, 410);
			this.myTagAccessTree.TabIndex = 0;
			this.myTagAccessTree.Tags = "|";
			this.plSearch.Controls.Add(this.tbSearch);
			this.plSearch.Controls.Add(this.btSearch);
			this.plSearch.Controls.Add(this.btSearchClear);
			this.plSearch.Dock = DockStyle.Bottom;
			this.plSearch.Location = new Point(3, 413);
			this.plSearch.Name = "plSearch";
			this.plSearch.Size = new Size(214, 22);
			this.plSearch.TabIndex = 3;

			this.btSearchClear.AutoSize = true;
			this.btSearchClear.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btSearchClear.Dock = DockStyle.Right;
			this.btSearchClear.Location = new Point(174, 0);
			this.btSearchClear.Name = "btSearchClear";
			this.btSearchClear.Size = new Size(40, 22);
			this.btSearchClear.TabIndex = 7;
			this.btSearchClear.Text = "clear";
			this.btSearchClear.Click += new System.EventHandler(this.btSearchClear_Click);

			this.plSearchTags.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.plSearchTags.Controls.Add(this.cbSearchOnlyTags);
			this.plSearchTags.Controls.Add(this.cbSearchByTags);
			this.plSearchTags.Controls.Add(this.cbSearchInTags);
			this.plSearchTags.Controls.Add(this.label17);
			this.plSearchTags.Dock = DockStyle.Bottom;
			this.plSearchTags.Location = new Point(3, 435);
			this.plSearchTags.Name = "plSearchTags";
			this.plSearchTags.Size = new Size(214, 20);
			this.plSearchTags.TabIndex = 6;

			this.label17.AutoSize = true;
			this.label17.Dock = DockStyle.Left;
			this.label17.Location = new Point(0, 0);
			this.label17.Margin = new Padding(3);
			this.label17.Name = "label17";
			this.label17.Padding = new Padding(0, 2, 0, 0);
			this.label17.Size = new Size(42, 15);
			this.label17.TabIndex = 2;
			this.label17.Text = "search ";

			this.plFilter.Controls.Add(this.tbFilter);
			this.plFilter.Controls.Add(this.btFilter);
			this.plFilter.Controls.Add(this.btFilterClear);
			this.plFilter.Dock = DockStyle.Bottom;
			this.plFilter.Location = new Point(3, 455);
			this.plFilter.Name = "plFilter";
			this.plFilter.Size = new Size(214, 22);
			this.plFilter.TabIndex = 4;

			this.plFilterTags.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.plFilterTags.Controls.Add(this.cbFilterOnlyTags);
			this.plFilterTags.Controls.Add(this.cbFilterByTags);
			this.plFilterTags.Controls.Add(this.cbFilterInTags);
			this.plFilterTags.Controls.Add(this.label18);
			this.plFilterTags.Dock = DockStyle.Bottom;
			this.plFilterTags.Location = new Point(3, 477);
			this.plFilterTags.Name = "plFilterTags";
			this.plFilterTags.Size = new Size(214, 20);
			this.plFilterTags.TabIndex = 7;

			this.label18.AutoSize = true;
			this.label18.Dock = DockStyle.Left;
			this.label18.Location = new Point(0, 0);
			this.label18.Margin = new Padding(3);
			this.label18.Name = "label18";
			this.label18.Padding = new Padding(0, 2, 0, 0);
			this.label18.Size = new Size(29, 15);
			this.label18.TabIndex = 2;
			this.label18.Text = "filter ";

			this.tspLibraryBottom.Controls.Add(this.tsItemInfo);
			this.tspLibraryBottom.Dock = DockStyle.Bottom;
			this.tspLibraryBottom.Location = new Point(3, 497);
			this.tspLibraryBottom.Name = "tspLibraryBottom";
			this.tspLibraryBottom.Orientation = Orientation.Horizontal;
			this.tspLibraryBottom.RowMargin = new Padding(3, 0, 0, 0);
			this.tspLibraryBottom.Size = new Size(214, 25);

			this.tsItemInfo.Dock = DockStyle.None;
			this.tsItemInfo.Location = new Point(3, 0);
			this.tsItemInfo.Name = "tsItemInfo";
			this.tsItemInfo.Size = new Size(111, 25);
			this.tsItemInfo.TabIndex = 11;
			this.tsItemInfo.Text = "toolStrip1";
			this.tpPython.Controls.Add(this.myPythonTree);
			this.tpPython.Location = new Point(4, 22);
			this.tpPython.Name = "tpPython";
			this.tpPython.Padding = new Padding(3);
			this.tpPython.Size = new Size(220, 525);
			this.tpPython.TabIndex = 3;
			this.tpPython.Text = "Python";
			this.tpPython.UseVisualStyleBackColor = true;
			this.myPythonTree.Dock = DockStyle.Fill;
			this.myPythonTree.Location = new Point(3, 3);
			this.myPythonTree.Name = "myPythonTree";
			this.myPythonTree.Size = new Size(214, 519);
			this.myPythonTree.TabIndex = 0;
			this.tpExplorer.Controls.Add(this.tvExplorer);
			this.tpExplorer.Location = new Point(4, 22);
			this.tpExplorer.Name = "tpExplorer";
			this.tpExplorer.Padding = new Padding(3);
			this.tpExplorer.Size = new Size(220, 525);
			this.tpExplorer.TabIndex = 1;
			this.tpExplorer.Text = "Explorer";
			this.tpExplorer.UseVisualStyleBackColor = true;
			this.tvExplorer.Dock = DockStyle.Fill;
			this.tvExplorer.HideSelection = false;
			this.tvExplorer.Indent = 16;
			this.tvExplorer.Location = new Point(3, 3);
			this.tvExplorer.Name = "tvExplorer";
			this.tvExplorer.Size = new Size(214, 519);
			this.tvExplorer.Sorted = true;
			this.tvExplorer.TabIndex = 0;
			this.tvExplorer.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvExplorer_BeforeExpand);
			this.tvExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvExplorer_AfterSelect);
			this.tvExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvExplorer_MouseDown);
			this.tvExplorer.MouseEnter += new System.EventHandler(this.tvLibrariesExplorer_MouseEnter);
			this.tpSettings.AutoScroll = true;
			this.tpSettings.Controls.Add(this.tvSettings);
			this.tpSettings.Controls.Add(this.msSettingsMenu);
			this.tpSettings.Location = new Point(4, 22);
			this.tpSettings.Name = "tpSettings";
			this.tpSettings.Padding = new Padding(3);
			this.tpSettings.Size = new Size(220, 525);
			this.tpSettings.TabIndex = 2;
			this.tpSettings.Text = "Settings";
			this.tpSettings.UseVisualStyleBackColor = true;
			this.tvSettings.AllowDrop = true;
			this.tvSettings.Dock = DockStyle.Fill;
			this.tvSettings.HideSelection = false;
			this.tvSettings.ImageIndex = 0;
			this.tvSettings.ImageList = this.ilTrees;
			this.tvSettings.LabelEdit = true;
			this.tvSettings.Location = new Point(3, 3);
			this.tvSettings.Name = "tvSettings";
			this.tvSettings.SelectedImageIndex = 0;
			this.tvSettings.Size = new Size(214, 477);
			this.tvSettings.TabIndex = 0;
			this.tvSettings.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvSettings_BeforeLabelEdit);
			this.tvSettings.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvSettings_ItemDrag);
		}
		#endregion
	}
}
