namespace Advanced_Library 
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	public partial class Form1 
	{
		/// <summary>
		/// Controls must already exist before this runs; long texts load from Form1's resources.
		/// </summary>
		void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.textBox11.Location = new System.Drawing.Point(6, 6);
			this.textBox11.Multiline = true;
			this.textBox11.Name = "textBox11";
			this.textBox11.ReadOnly = true;
			this.textBox11.Size = new System.Drawing.Size(344, 202);
			this.textBox11.TabIndex = 5;
			this.textBox11.Text = resources.GetString("textBox11.Text");
			// 
			// tpCarrara
			// 
			this.tpCarrara.AutoScroll = true;
			this.tpCarrara.BackColor = System.Drawing.Color.Transparent;
			this.tpCarrara.Controls.Add(this.tcCarrara);
			this.tpCarrara.Location = new System.Drawing.Point(4, 22);
			this.tpCarrara.Name = "tpCarrara";
			this.tpCarrara.Padding = new System.Windows.Forms.Padding(3);
			this.tpCarrara.Size = new System.Drawing.Size(512, 418);
			this.tpCarrara.TabIndex = 0;
			this.tpCarrara.Text = "Carrara";
			this.tpCarrara.UseVisualStyleBackColor = true;
			// 
			// tcCarrara
			// 
			this.tcCarrara.Controls.Add(this.tpCarrara6);
			this.tcCarrara.Controls.Add(this.tpCarrara5);
			this.tcCarrara.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcCarrara.ImageList = this.ilTrees;
			this.tcCarrara.Location = new System.Drawing.Point(3, 3);
			this.tcCarrara.Name = "tcCarrara";
			this.tcCarrara.SelectedIndex = 0;
			this.tcCarrara.Size = new System.Drawing.Size(506, 412);
			this.tcCarrara.TabIndex = 10;
			// 
			// tpCarrara6
			// 
			this.tpCarrara6.AutoScroll = true;
			this.tpCarrara6.Controls.Add(this.groupBox9);
			this.tpCarrara6.Controls.Add(this.label21);
			this.tpCarrara6.Controls.Add(this.btCarrara6ImportButton);
			this.tpCarrara6.Controls.Add(this.textBox12);
			this.tpCarrara6.Controls.Add(this.textBox13);
			this.tpCarrara6.Controls.Add(this.sctbCarrara6ImportShortcut);
			this.tpCarrara6.Location = new System.Drawing.Point(4, 23);
			this.tpCarrara6.Name = "tpCarrara6";
			this.tpCarrara6.Padding = new System.Windows.Forms.Padding(3);
			this.tpCarrara6.Size = new System.Drawing.Size(498, 385);
			this.tpCarrara6.TabIndex = 1;
			this.tpCarrara6.Text = "Carrara 6";
			this.tpCarrara6.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.sctbCarrara6ImportFileType1);
			this.groupBox9.Controls.Add(this.cbCarrara6ImportButtonRegular);
			this.groupBox9.Controls.Add(this.cbCarrara6ImportFileType3);
			this.groupBox9.Controls.Add(this.cbCarrara6ImportButtonClip);
			this.groupBox9.Controls.Add(this.cbCarrara6ImportFileType2);
			this.groupBox9.Controls.Add(this.sctbCarrara6ImportButtonClip);
			this.groupBox9.Controls.Add(this.sctbCarrara6ImportFileType3);
			this.groupBox9.Controls.Add(this.sctbCarrara6ImportButtonRegular);
			this.groupBox9.Controls.Add(this.cbCarrara6ImportFileType1);
			this.groupBox9.Controls.Add(this.sctbCarrara6ImportFileType2);
			this.groupBox9.Location = new System.Drawing.Point(6, 66);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(344, 122);
			this.groupBox9.TabIndex = 25;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Import types to activate and modifier keys";
			// 
			// sctbCarrara6ImportFileType1
			// 
			this.sctbCarrara6ImportFileType1.Alt = false;
			this.sctbCarrara6ImportFileType1.CheckAltControlShiftOnly = true;
			this.sctbCarrara6ImportFileType1.Ctrl = false;
			this.sctbCarrara6ImportFileType1.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarrara6ImportFileType1.Location = new System.Drawing.Point(217, 17);
			this.sctbCarrara6ImportFileType1.Name = "sctbCarrara6ImportFileType1";
			this.sctbCarrara6ImportFileType1.NumbersAndCharOnly = false;
			this.sctbCarrara6ImportFileType1.Shift = false;
			this.sctbCarrara6ImportFileType1.Size = new System.Drawing.Size(121, 20);
			this.sctbCarrara6ImportFileType1.TabIndex = 91;
			this.sctbCarrara6ImportFileType1.Leave += new System.EventHandler(this.sctbCarrara6ImportFileType1_Leave);
			// 
			// cbCarrara6ImportButtonRegular
			// 
			this.cbCarrara6ImportButtonRegular.AutoSize = true;
			this.cbCarrara6ImportButtonRegular.Location = new System.Drawing.Point(6, 69);
			this.cbCarrara6ImportButtonRegular.Name = "cbCarrara6ImportButtonRegular";
			this.cbCarrara6ImportButtonRegular.Size = new System.Drawing.Size(88, 17);
			this.cbCarrara6ImportButtonRegular.TabIndex = 94;
			this.cbCarrara6ImportButtonRegular.Text = "Button import";
			this.cbCarrara6ImportButtonRegular.UseVisualStyleBackColor = true;
			this.cbCarrara6ImportButtonRegular.CheckedChanged += new System.EventHandler(this.cbCarrara6ImportButtonRegular_CheckedChanged);
			// 
			// cbCarrara6ImportFileType3
			// 
			this.cbCarrara6ImportFileType3.AutoSize = true;
			this.cbCarrara6ImportFileType3.Location = new System.Drawing.Point(6, 43);
			this.cbCarrara6ImportFileType3.Name = "cbCarrara6ImportFileType3";
			this.cbCarrara6ImportFileType3.Size = new System.Drawing.Size(174, 17);
			this.cbCarrara6ImportFileType3.TabIndex = 92;
			this.cbCarrara6ImportFileType3.Text = "\"File->Import\" with import dialog";
			this.cbCarrara6ImportFileType3.UseVisualStyleBackColor = true;
			this.cbCarrara6ImportFileType3.CheckedChanged += new System.EventHandler(this.cbCarrara6ImportFileType3_CheckedChanged);
			// 
			// cbCarrara6ImportButtonClip
			// 
			this.cbCarrara6ImportButtonClip.AutoSize = true;
			this.cbCarrara6ImportButtonClip.Location = new System.Drawing.Point(6, 95);
			this.cbCarrara6ImportButtonClip.Name = "cbCarrara6ImportButtonClip";
			this.cbCarrara6ImportButtonClip.Size = new System.Drawing.Size(193, 17);
			this.cbCarrara6ImportButtonClip.TabIndex = 96;
			this.cbCarrara6ImportButtonClip.Text = "Button import using \"Clip\" for Poses";
			this.cbCarrara6ImportButtonClip.UseVisualStyleBackColor = true;
			this.cbCarrara6ImportButtonClip.CheckedChanged += new System.EventHandler(this.cbCarrara6ImportButtonClip_CheckedChanged);
			// 
			// cbCarrara6ImportFileType2
			// 
			this.cbCarrara6ImportFileType2.AutoSize = true;
			this.cbCarrara6ImportFileType2.Location = new System.Drawing.Point(6, 0);
			this.cbCarrara6ImportFileType2.Name = "cbCarrara6ImportFileType2";
			this.cbCarrara6ImportFileType2.Size = new System.Drawing.Size(180, 17);
			this.cbCarrara6ImportFileType2.TabIndex = 30;
			this.cbCarrara6ImportFileType2.Text = "\"File->Import\" with runtime select";
			this.cbCarrara6ImportFileType2.UseVisualStyleBackColor = true;
			this.cbCarrara6ImportFileType2.Visible = false;
			this.cbCarrara6ImportFileType2.CheckedChanged += new System.EventHandler(this.cbCarrara6ImportFileType2_CheckedChanged);
			// 
			// sctbCarrara6ImportButtonClip
			// 
			this.sctbCarrara6ImportButtonClip.Alt = false;
			this.sctbCarrara6ImportButtonClip.CheckAltControlShiftOnly = true;
			this.sctbCarrara6ImportButtonClip.Ctrl = false;
			this.sctbCarrara6ImportButtonClip.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarrara6ImportButtonClip.Location = new System.Drawing.Point(217, 92);
			this.sctbCarrara6ImportButtonClip.Name = "sctbCarrara6ImportButtonClip";
			this.sctbCarrara6ImportButtonClip.NumbersAndCharOnly = false;
			this.sctbCarrara6ImportButtonClip.Shift = false;
			this.sctbCarrara6ImportButtonClip.Size = new System.Drawing.Size(121, 20);
			this.sctbCarrara6ImportButtonClip.TabIndex = 97;
			this.sctbCarrara6ImportButtonClip.Leave += new System.EventHandler(this.sctbCarrara6ImportButtonClip_Leave);
			// 
			// sctbCarrara6ImportFileType3
			// 
			this.sctbCarrara6ImportFileType3.Alt = false;
			this.sctbCarrara6ImportFileType3.CheckAltControlShiftOnly = true;
			this.sctbCarrara6ImportFileType3.Ctrl = false;
			this.sctbCarrara6ImportFileType3.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarrara6ImportFileType3.Location = new System.Drawing.Point(217, 40);
			this.sctbCarrara6ImportFileType3.Name = "sctbCarrara6ImportFileType3";
			this.sctbCarrara6ImportFileType3.NumbersAndCharOnly = false;
			this.sctbCarrara6ImportFileType3.Shift = false;
			this.sctbCarrara6ImportFileType3.Size = new System.Drawing.Size(121, 20);
			this.sctbCarrara6ImportFileType3.TabIndex = 93;
			this.sctbCarrara6ImportFileType3.Leave += new System.EventHandler(this.sctbCarrara6ImportFileType3_Leave);
			// 
			// sctbCarrara6ImportButtonRegular
			// 
			this.sctbCarrara6ImportButtonRegular.Alt = false;
			this.sctbCarrara6ImportButtonRegular.CheckAltControlShiftOnly = true;
			this.sctbCarrara6ImportButtonRegular.Ctrl = false;
			this.sctbCarrara6ImportButtonRegular.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarrara6ImportButtonRegular.Location = new System.Drawing.Point(217, 66);
			this.sctbCarrara6ImportButtonRegular.Name = "sctbCarrara6ImportButtonRegular";
			this.sctbCarrara6ImportButtonRegular.NumbersAndCharOnly = false;
			this.sctbCarrara6ImportButtonRegular.Shift = false;
			this.sctbCarrara6ImportButtonRegular.Size = new System.Drawing.Size(121, 20);
			this.sctbCarrara6ImportButtonRegular.TabIndex = 95;
			this.sctbCarrara6ImportButtonRegular.Leave += new System.EventHandler(this.sctbCarrara6ImportButtonRegular_Leave);
			// 
			// cbCarrara6ImportFileType1
			// 
			this.cbCarrara6ImportFileType1.AutoSize = true;
			this.cbCarrara6ImportFileType1.Location = new System.Drawing.Point(6, 20);
			this.cbCarrara6ImportFileType1.Name = "cbCarrara6ImportFileType1";
			this.cbCarrara6ImportFileType1.Size = new System.Drawing.Size(90, 17);
			this.cbCarrara6ImportFileType1.TabIndex = 90;
			this.cbCarrara6ImportFileType1.Text = "\"File->Import\"";
			this.cbCarrara6ImportFileType1.UseVisualStyleBackColor = true;
			this.cbCarrara6ImportFileType1.CheckedChanged += new System.EventHandler(this.cbCarrara6ImportFileType1_CheckedChanged);
			// 
			// sctbCarrara6ImportFileType2
			// 
			this.sctbCarrara6ImportFileType2.Alt = false;
			this.sctbCarrara6ImportFileType2.CheckAltControlShiftOnly = true;
			this.sctbCarrara6ImportFileType2.Ctrl = false;
			this.sctbCarrara6ImportFileType2.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarrara6ImportFileType2.Location = new System.Drawing.Point(217, -3);
			this.sctbCarrara6ImportFileType2.Name = "sctbCarrara6ImportFileType2";
			this.sctbCarrara6ImportFileType2.NumbersAndCharOnly = false;
			this.sctbCarrara6ImportFileType2.Shift = false;
			this.sctbCarrara6ImportFileType2.Size = new System.Drawing.Size(121, 20);
			this.sctbCarrara6ImportFileType2.TabIndex = 26;
			this.sctbCarrara6ImportFileType2.Visible = false;
			this.sctbCarrara6ImportFileType2.Leave += new System.EventHandler(this.sctbCarrara6ImportFileType2_Leave);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(9, 191);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(199, 13);
			this.label21.TabIndex = 23;
			this.label21.Text = "Shortcut used for File-Import in Carrara 6:";
			// 
			// btCarrara6ImportButton
			// 
			this.btCarrara6ImportButton.Location = new System.Drawing.Point(12, 233);
			this.btCarrara6ImportButton.Name = "btCarrara6ImportButton";
			this.btCarrara6ImportButton.Size = new System.Drawing.Size(332, 23);
			this.btCarrara6ImportButton.TabIndex = 99;
			this.btCarrara6ImportButton.Text = "Set the location of the \"Preset(Pose, Material)\" button";
			this.btCarrara6ImportButton.UseVisualStyleBackColor = true;
			this.btCarrara6ImportButton.Click += new System.EventHandler(this.btCarrara6ImportButton_Click);
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(6, 6);
			this.textBox12.Multiline = true;
			this.textBox12.Name = "textBox12";
			this.textBox12.ReadOnly = true;
			this.textBox12.Size = new System.Drawing.Size(344, 54);
			this.textBox12.TabIndex = 10;
			this.textBox12.TabStop = false;
			this.textBox12.Text = "Advanced Library can load Poser Content directly into Carrara. To do so, it needs" +
    " to simulate keyboard input and mouse clicks. \r\nDetailed information below.";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(3, 262);
			this.textBox13.Multiline = true;
			this.textBox13.Name = "textBox13";
			this.textBox13.ReadOnly = true;
			this.textBox13.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox13.Size = new System.Drawing.Size(344, 255);
			this.textBox13.TabIndex = 11;
			this.textBox13.TabStop = false;
			this.textBox13.Text = resources.GetString("textBox13.Text");
			// 
			// sctbCarrara6ImportShortcut
			// 
			this.sctbCarrara6ImportShortcut.Alt = false;
			this.sctbCarrara6ImportShortcut.CheckAltControlShiftOnly = false;
			this.sctbCarrara6ImportShortcut.Ctrl = false;
			this.sctbCarrara6ImportShortcut.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarrara6ImportShortcut.Location = new System.Drawing.Point(12, 207);
			this.sctbCarrara6ImportShortcut.Name = "sctbCarrara6ImportShortcut";
			this.sctbCarrara6ImportShortcut.NumbersAndCharOnly = true;
			this.sctbCarrara6ImportShortcut.Shift = false;
			this.sctbCarrara6ImportShortcut.Size = new System.Drawing.Size(332, 20);
			this.sctbCarrara6ImportShortcut.TabIndex = 98;
			this.sctbCarrara6ImportShortcut.Leave += new System.EventHandler(this.sctbCarrara6ImportShortcut_Leave);
			// 
			// tpCarrara5
			// 
			this.tpCarrara5.AutoScroll = true;
			this.tpCarrara5.Controls.Add(this.sctbCarraraSCImportChar);
			this.tpCarrara5.Controls.Add(this.textBox1);
			this.tpCarrara5.Controls.Add(this.cbCarraraFileImport);
			this.tpCarrara5.Controls.Add(this.cbCarraraImportPose);
			this.tpCarrara5.Controls.Add(this.cbCarraraImportCloth);
			this.tpCarrara5.Controls.Add(this.btCarraraImportButton);
			this.tpCarrara5.Controls.Add(this.textBox6);
			this.tpCarrara5.Location = new System.Drawing.Point(4, 23);
			this.tpCarrara5.Name = "tpCarrara5";
			this.tpCarrara5.Padding = new System.Windows.Forms.Padding(3);
			this.tpCarrara5.Size = new System.Drawing.Size(498, 385);
			this.tpCarrara5.TabIndex = 0;
			this.tpCarrara5.Text = "Carrara 5";
			this.tpCarrara5.UseVisualStyleBackColor = true;
			// 
			// sctbCarraraSCImportChar
			// 
			this.sctbCarraraSCImportChar.Alt = false;
			this.sctbCarraraSCImportChar.CheckAltControlShiftOnly = false;
			this.sctbCarraraSCImportChar.Ctrl = false;
			this.sctbCarraraSCImportChar.Keys = System.Windows.Forms.Keys.None;
			this.sctbCarraraSCImportChar.Location = new System.Drawing.Point(26, 89);
			this.sctbCarraraSCImportChar.Name = "sctbCarraraSCImportChar";
			this.sctbCarraraSCImportChar.NumbersAndCharOnly = true;
			this.sctbCarraraSCImportChar.Shift = false;
			this.sctbCarraraSCImportChar.Size = new System.Drawing.Size(324, 20);
			this.sctbCarraraSCImportChar.TabIndex = 82;
			this.sctbCarraraSCImportChar.Leave += new System.EventHandler(this.sctbCarraraSCImportChar_Leave);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(8, 6);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(344, 54);
			this.textBox1.TabIndex = 4;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "Advanced Library can load Poser Content directly into Carrara. To do so, it needs" +
    " to simulate keyboard input and mouse clicks. \r\nDetailed information below.";
			// 
			// cbCarraraFileImport
			// 
			this.cbCarraraFileImport.AutoSize = true;
			this.cbCarraraFileImport.Location = new System.Drawing.Point(8, 66);
			this.cbCarraraFileImport.Name = "cbCarraraFileImport";
			this.cbCarraraFileImport.Size = new System.Drawing.Size(306, 17);
			this.cbCarraraFileImport.TabIndex = 81;
			this.cbCarraraFileImport.Text = "Simulate \"File->Import\" via the following Keyboard Shortcut:";
			this.cbCarraraFileImport.UseVisualStyleBackColor = true;
			this.cbCarraraFileImport.CheckedChanged += new System.EventHandler(this.cbCarraraFileImport_CheckedChanged);
			// 
			// cbCarraraImportPose
			// 
			this.cbCarraraImportPose.AutoSize = true;
			this.cbCarraraImportPose.Location = new System.Drawing.Point(8, 115);
			this.cbCarraraImportPose.Name = "cbCarraraImportPose";
			this.cbCarraraImportPose.Size = new System.Drawing.Size(342, 17);
			this.cbCarraraImportPose.TabIndex = 83;
			this.cbCarraraImportPose.Text = "Simulate mouse clicks for \"Import Pose\" Button (set location below)";
			this.cbCarraraImportPose.UseVisualStyleBackColor = true;
			this.cbCarraraImportPose.CheckedChanged += new System.EventHandler(this.cbCarraraImportPose_CheckedChanged);
			// 
			// cbCarraraImportCloth
			// 
			this.cbCarraraImportCloth.AutoSize = true;
			this.cbCarraraImportCloth.Location = new System.Drawing.Point(8, 138);
			this.cbCarraraImportCloth.Name = "cbCarraraImportCloth";
			this.cbCarraraImportCloth.Size = new System.Drawing.Size(342, 17);
			this.cbCarraraImportCloth.TabIndex = 84;
			this.cbCarraraImportCloth.Text = "Simulate mouse clicks for \"Import Cloth\" Button (set location below)";
			this.cbCarraraImportCloth.UseVisualStyleBackColor = true;
			this.cbCarraraImportCloth.CheckedChanged += new System.EventHandler(this.cbCarraraImportCloth_CheckedChanged);
			// 
			// btCarraraImportButton
			// 
			this.btCarraraImportButton.Location = new System.Drawing.Point(26, 161);
			this.btCarraraImportButton.Name = "btCarraraImportButton";
			this.btCarraraImportButton.Size = new System.Drawing.Size(245, 23);
			this.btCarraraImportButton.TabIndex = 85;
			this.btCarraraImportButton.Text = "Set the location of the \"Import Pose\" button";
			this.btCarraraImportButton.UseVisualStyleBackColor = true;
			this.btCarraraImportButton.Click += new System.EventHandler(this.btCarraraImportButton_Click);
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(8, 190);
			this.textBox6.Multiline = true;
			this.textBox6.Name = "textBox6";
			this.textBox6.ReadOnly = true;
			this.textBox6.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox6.Size = new System.Drawing.Size(344, 247);
			this.textBox6.TabIndex = 9;
			this.textBox6.TabStop = false;
			this.textBox6.Text = resources.GetString("textBox6.Text");
			// 
			// tpClipboard
			// 
			this.tpClipboard.AutoScroll = true;
			this.tpClipboard.Controls.Add(this.cbEnableClipboard);
			this.tpClipboard.Controls.Add(this.textBox2);
			this.tpClipboard.Location = new System.Drawing.Point(4, 22);
			this.tpClipboard.Name = "tpClipboard";
			this.tpClipboard.Padding = new System.Windows.Forms.Padding(3);
			this.tpClipboard.Size = new System.Drawing.Size(512, 418);
			this.tpClipboard.TabIndex = 2;
			this.tpClipboard.Text = "Clipboard";
			this.tpClipboard.UseVisualStyleBackColor = true;
			// 
			// cbEnableClipboard
			// 
			this.cbEnableClipboard.AutoSize = true;
			this.cbEnableClipboard.Location = new System.Drawing.Point(7, 123);
			this.cbEnableClipboard.Name = "cbEnableClipboard";
			this.cbEnableClipboard.Size = new System.Drawing.Size(145, 17);
			this.cbEnableClipboard.TabIndex = 1;
			this.cbEnableClipboard.Text = "Enable Copy to Clipboard";
			this.cbEnableClipboard.UseVisualStyleBackColor = true;
			this.cbEnableClipboard.CheckedChanged += new System.EventHandler(this.cbClipboard_CheckedChanged);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(6, 6);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(344, 110);
			this.textBox2.TabIndex = 5;
			this.textBox2.TabStop = false;
			this.textBox2.Text = resources.GetString("textBox2.Text");
			// 
			// tpDAZ
			// 
			this.tpDAZ.AutoScroll = true;
			this.tpDAZ.Controls.Add(this.nudDrpcPort);
			this.tpDAZ.Controls.Add(this.label20);
			this.tpDAZ.Controls.Add(this.cbEnableDRPC);
			this.tpDAZ.Controls.Add(this.textBox5);
			this.tpDAZ.Controls.Add(this.cbEnableDAZStudio);
			this.tpDAZ.Controls.Add(this.sctbDAZSCImportChar);
			this.tpDAZ.Location = new System.Drawing.Point(4, 22);
			this.tpDAZ.Name = "tpDAZ";
			this.tpDAZ.Size = new System.Drawing.Size(512, 418);
			this.tpDAZ.TabIndex = 3;
			this.tpDAZ.Text = "DAZ Studio";
			this.tpDAZ.UseVisualStyleBackColor = true;
			// 
			// nudDrpcPort
			// 
			this.nudDrpcPort.Location = new System.Drawing.Point(274, 129);
			this.nudDrpcPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudDrpcPort.Minimum = new decimal(new int[] {
            2049,
            0,
            0,
            0});
			this.nudDrpcPort.Name = "nudDrpcPort";
			this.nudDrpcPort.Size = new System.Drawing.Size(70, 20);
			this.nudDrpcPort.TabIndex = 2;
			this.nudDrpcPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDrpcPort.Value = new decimal(new int[] {
            49160,
            0,
            0,
            0});
			this.nudDrpcPort.ValueChanged += new System.EventHandler(this.nudDrpcPort_ValueChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(241, 131);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(29, 13);
			this.label20.TabIndex = 44;
			this.label20.Text = "Port:";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(3, 3);
			this.textBox5.Multiline = true;
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox5.Size = new System.Drawing.Size(344, 111);
			this.textBox5.TabIndex = 5;
			this.textBox5.TabStop = false;
			this.textBox5.Text = resources.GetString("textBox5.Text");
			// 
			// cbEnableDAZStudio
			// 
			this.cbEnableDAZStudio.AutoSize = true;
			this.cbEnableDAZStudio.Enabled = false;
			this.cbEnableDAZStudio.Location = new System.Drawing.Point(3, 196);
			this.cbEnableDAZStudio.Name = "cbEnableDAZStudio";
			this.cbEnableDAZStudio.Size = new System.Drawing.Size(306, 17);
			this.cbEnableDAZStudio.TabIndex = 3;
			this.cbEnableDAZStudio.Text = "Simulate \"File->Import\" via the following Keyboard Shortcut:";
			this.cbEnableDAZStudio.UseVisualStyleBackColor = true;
			this.cbEnableDAZStudio.Visible = false;
			this.cbEnableDAZStudio.CheckedChanged += new System.EventHandler(this.cbEnableDAZStudio_CheckedChanged);
			// 
			// sctbDAZSCImportChar
			// 
			this.sctbDAZSCImportChar.Alt = false;
			this.sctbDAZSCImportChar.CheckAltControlShiftOnly = false;
			this.sctbDAZSCImportChar.Ctrl = false;
			this.sctbDAZSCImportChar.Enabled = false;
			this.sctbDAZSCImportChar.Keys = System.Windows.Forms.Keys.None;
			this.sctbDAZSCImportChar.Location = new System.Drawing.Point(22, 219);
			this.sctbDAZSCImportChar.Name = "sctbDAZSCImportChar";
			this.sctbDAZSCImportChar.NumbersAndCharOnly = true;
			this.sctbDAZSCImportChar.Shift = false;
			this.sctbDAZSCImportChar.Size = new System.Drawing.Size(325, 20);
			this.sctbDAZSCImportChar.TabIndex = 4;
			this.sctbDAZSCImportChar.Visible = false;
			this.sctbDAZSCImportChar.Leave += new System.EventHandler(this.sctbDAZSCImportChar_Leave);
			// 
			// tpFolders
			// 
			this.tpFolders.AutoScroll = true;
			this.tpFolders.Controls.Add(this.cbRuntimeFolderShortcut4);
			this.tpFolders.Controls.Add(this.cbRuntimeFolderShortcut3);
			this.tpFolders.Controls.Add(this.cbRuntimeFolderShortcut2);
			this.tpFolders.Controls.Add(this.cbRuntimeFolderShortcut1);
			this.tpFolders.Controls.Add(this.cbEnableFolders);
			this.tpFolders.Controls.Add(this.btnRuntimeFolder4);
			this.tpFolders.Controls.Add(this.btnRuntimeFolder3);
			this.tpFolders.Controls.Add(this.btnRuntimeFolder2);
			this.tpFolders.Controls.Add(this.btnRuntimeFolder1);
			this.tpFolders.Controls.Add(this.tbRuntimeFolder1);
			this.tpFolders.Controls.Add(this.tbRuntimeFolder4);
			this.tpFolders.Controls.Add(this.tbRuntimeFolder3);
			this.tpFolders.Controls.Add(this.tbRuntimeFolder2);
			this.tpFolders.Controls.Add(this.textBox3);
			this.tpFolders.Controls.Add(this.label1);
			this.tpFolders.Controls.Add(this.label2);
			this.tpFolders.Controls.Add(this.label3);
			this.tpFolders.Controls.Add(this.label4);
			this.tpFolders.Location = new System.Drawing.Point(4, 22);
			this.tpFolders.Name = "tpFolders";
			this.tpFolders.Padding = new System.Windows.Forms.Padding(3);
			this.tpFolders.Size = new System.Drawing.Size(512, 418);
			this.tpFolders.TabIndex = 4;
			this.tpFolders.Text = "Folders";
			this.tpFolders.UseVisualStyleBackColor = true;
			// 
			// cbEnableFolders
			// 
			this.cbEnableFolders.AutoSize = true;
			this.cbEnableFolders.Location = new System.Drawing.Point(6, 185);
			this.cbEnableFolders.Name = "cbEnableFolders";
			this.cbEnableFolders.Size = new System.Drawing.Size(140, 17);
			this.cbEnableFolders.TabIndex = 1;
			this.cbEnableFolders.Text = "Enable \"Copy to Folder\"";
			this.cbEnableFolders.UseVisualStyleBackColor = true;
			this.cbEnableFolders.CheckedChanged += new System.EventHandler(this.cbUseFolderTo_CheckedChanged);
			// 
			// btnRuntimeFolder4
			// 
			this.btnRuntimeFolder4.Location = new System.Drawing.Point(276, 277);
			this.btnRuntimeFolder4.Name = "btnRuntimeFolder4";
			this.btnRuntimeFolder4.Size = new System.Drawing.Size(55, 23);
			this.btnRuntimeFolder4.TabIndex = 8;
			this.btnRuntimeFolder4.Text = "Change";
			this.btnRuntimeFolder4.UseVisualStyleBackColor = true;
			this.btnRuntimeFolder4.Click += new System.EventHandler(this.btnRuntimeFolder4_Click);
			// 
			// btnRuntimeFolder3
			// 
			this.btnRuntimeFolder3.Location = new System.Drawing.Point(276, 254);
			this.btnRuntimeFolder3.Name = "btnRuntimeFolder3";
			this.btnRuntimeFolder3.Size = new System.Drawing.Size(55, 23);
			this.btnRuntimeFolder3.TabIndex = 6;
			this.btnRuntimeFolder3.Text = "Change";
			this.btnRuntimeFolder3.UseVisualStyleBackColor = true;
			this.btnRuntimeFolder3.Click += new System.EventHandler(this.btnRuntimeFolder3_Click);
			// 
			// btnRuntimeFolder2
			// 
			this.btnRuntimeFolder2.Location = new System.Drawing.Point(276, 230);
			this.btnRuntimeFolder2.Name = "btnRuntimeFolder2";
			this.btnRuntimeFolder2.Size = new System.Drawing.Size(55, 23);
			this.btnRuntimeFolder2.TabIndex = 4;
			this.btnRuntimeFolder2.Text = "Change";
			this.btnRuntimeFolder2.UseVisualStyleBackColor = true;
			this.btnRuntimeFolder2.Click += new System.EventHandler(this.btnRuntimeFolder2_Click);
			// 
			// btnRuntimeFolder1
			// 
			this.btnRuntimeFolder1.Location = new System.Drawing.Point(276, 206);
			this.btnRuntimeFolder1.Name = "btnRuntimeFolder1";
			this.btnRuntimeFolder1.Size = new System.Drawing.Size(55, 23);
			this.btnRuntimeFolder1.TabIndex = 2;
			this.btnRuntimeFolder1.Text = "Change";
			this.btnRuntimeFolder1.UseVisualStyleBackColor = true;
			this.btnRuntimeFolder1.Click += new System.EventHandler(this.btnRuntimeFolder1_Click);
			// 
			// tbRuntimeFolder1
			// 
			this.tbRuntimeFolder1.Location = new System.Drawing.Point(67, 208);
			this.tbRuntimeFolder1.Name = "tbRuntimeFolder1";
			this.tbRuntimeFolder1.Size = new System.Drawing.Size(203, 20);
			this.tbRuntimeFolder1.TabIndex = 21;
			this.tbRuntimeFolder1.TabStop = false;
			this.tbRuntimeFolder1.TextChanged += new System.EventHandler(this.tbRuntimeFolder1_TextChanged);
			// 
			// tbRuntimeFolder4
			// 
			this.tbRuntimeFolder4.Location = new System.Drawing.Point(67, 279);
			this.tbRuntimeFolder4.Name = "tbRuntimeFolder4";
			this.tbRuntimeFolder4.Size = new System.Drawing.Size(203, 20);
			this.tbRuntimeFolder4.TabIndex = 20;
			this.tbRuntimeFolder4.TabStop = false;
			this.tbRuntimeFolder4.TextChanged += new System.EventHandler(this.tbRuntimeFolder4_TextChanged);
			// 
			// tbRuntimeFolder3
			// 
			this.tbRuntimeFolder3.Location = new System.Drawing.Point(67, 256);
			this.tbRuntimeFolder3.Name = "tbRuntimeFolder3";
			this.tbRuntimeFolder3.Size = new System.Drawing.Size(203, 20);
			this.tbRuntimeFolder3.TabIndex = 19;
			this.tbRuntimeFolder3.TabStop = false;
			this.tbRuntimeFolder3.TextChanged += new System.EventHandler(this.tbRuntimeFolder3_TextChanged);
			// 
			// tbRuntimeFolder2
			// 
			this.tbRuntimeFolder2.Location = new System.Drawing.Point(67, 232);
			this.tbRuntimeFolder2.Name = "tbRuntimeFolder2";
			this.tbRuntimeFolder2.Size = new System.Drawing.Size(203, 20);
			this.tbRuntimeFolder2.TabIndex = 18;
			this.tbRuntimeFolder2.TabStop = false;
			this.tbRuntimeFolder2.TextChanged += new System.EventHandler(this.tbRuntimeFolder2_TextChanged);
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(6, 6);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox3.Size = new System.Drawing.Size(344, 173);
			this.textBox3.TabIndex = 5;
			this.textBox3.TabStop = false;
			this.textBox3.Text = resources.GetString("textBox3.Text");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 211);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Folder 1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 235);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Folder 2";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 259);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Folder 3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 282);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "Folder 4";
			// 
			// tpPoser
			// 
			this.tpPoser.AutoScroll = true;
			this.tpPoser.Controls.Add(this.cbEnablePoser8);
			this.tpPoser.Controls.Add(this.cbLoadViaContentCollection);
			this.tpPoser.Controls.Add(this.tbPoserContentCollectionVersion);
			this.tpPoser.Controls.Add(this.cbPRPCdScriptByShortcut);
			this.tpPoser.Controls.Add(this.nudPrpcPort);
			this.tpPoser.Controls.Add(this.label19);
			this.tpPoser.Controls.Add(this.cbPRPCdAutorun);
			this.tpPoser.Controls.Add(this.cbRunPythonViaPRPC);
			this.tpPoser.Controls.Add(this.cbUsePythonTab);
			this.tpPoser.Controls.Add(this.cbUseP7ContentCollectionTools);
			this.tpPoser.Controls.Add(this.textBox9);
			this.tpPoser.Controls.Add(this.textBox7);
			this.tpPoser.Controls.Add(this.btnPRPCdScriptPath);
			this.tpPoser.Controls.Add(this.tbPRPCdScriptPath);
			this.tpPoser.Controls.Add(this.cbPRPCdScriptExecution);
			this.tpPoser.Controls.Add(this.btnPoserLocation);
			this.tpPoser.Controls.Add(this.tbPoserLocation);
			this.tpPoser.Controls.Add(this.label10);
			this.tpPoser.Controls.Add(this.cbEnablePRPC);
			this.tpPoser.Controls.Add(this.textBox4);
			this.tpPoser.Location = new System.Drawing.Point(4, 22);
			this.tpPoser.Name = "tpPoser";
			this.tpPoser.Padding = new System.Windows.Forms.Padding(3);
			this.tpPoser.Size = new System.Drawing.Size(512, 418);
			this.tpPoser.TabIndex = 1;
			this.tpPoser.Text = "Poser";
			this.tpPoser.UseVisualStyleBackColor = true;
			// 
			// nudPrpcPort
			// 
			this.nudPrpcPort.Location = new System.Drawing.Point(280, 358);
			this.nudPrpcPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudPrpcPort.Minimum = new decimal(new int[] {
            2049,
            0,
            0,
            0});
			this.nudPrpcPort.Name = "nudPrpcPort";
			this.nudPrpcPort.Size = new System.Drawing.Size(70, 20);
			this.nudPrpcPort.TabIndex = 3;
			this.nudPrpcPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPrpcPort.Value = new decimal(new int[] {
            49160,
            0,
            0,
            0});
			this.nudPrpcPort.ValueChanged += new System.EventHandler(this.nudPrpcPort_ValueChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(247, 360);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(29, 13);
			this.label19.TabIndex = 41;
			this.label19.Text = "Port:";
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(6, 467);
			this.textBox9.Multiline = true;
			this.textBox9.Name = "textBox9";
			this.textBox9.ReadOnly = true;
			this.textBox9.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox9.Size = new System.Drawing.Size(344, 342);
			this.textBox9.TabIndex = 35;
			this.textBox9.TabStop = false;
			this.textBox9.Text = resources.GetString("textBox9.Text");
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(6, 913);
			this.textBox7.Multiline = true;
			this.textBox7.Name = "textBox7";
			this.textBox7.ReadOnly = true;
			this.textBox7.Size = new System.Drawing.Size(344, 54);
			this.textBox7.TabIndex = 34;
			this.textBox7.TabStop = false;
			this.textBox7.Text = "When applying a keyboard shortcut to the contextmenu entry, do not use a combinat" +
    "ion that uses the control key!\r\nLoading will not work then, other functions may" +
    " get triggered!";
			// 
			// btnPRPCdScriptPath
			// 
			this.btnPRPCdScriptPath.Location = new System.Drawing.Point(295, 861);
			this.btnPRPCdScriptPath.Name = "btnPRPCdScriptPath";
			this.btnPRPCdScriptPath.Size = new System.Drawing.Size(55, 23);
			this.btnPRPCdScriptPath.TabIndex = 10;
			this.btnPRPCdScriptPath.Text = "Change";
			this.btnPRPCdScriptPath.UseVisualStyleBackColor = true;
			this.btnPRPCdScriptPath.Click += new System.EventHandler(this.btnPRPCdScriptPath_Click);
			// 
			// tbPRPCdScriptPath
			// 
			this.tbPRPCdScriptPath.Location = new System.Drawing.Point(9, 864);
			this.tbPRPCdScriptPath.Name = "tbPRPCdScriptPath";
			this.tbPRPCdScriptPath.ReadOnly = true;
			this.tbPRPCdScriptPath.Size = new System.Drawing.Size(283, 20);
			this.tbPRPCdScriptPath.TabIndex = 32;
			this.tbPRPCdScriptPath.TabStop = false;
			// 
			// btnPoserLocation
			// 
			this.btnPoserLocation.Location = new System.Drawing.Point(295, 321);
			this.btnPoserLocation.Name = "btnPoserLocation";
			this.btnPoserLocation.Size = new System.Drawing.Size(55, 23);
			this.btnPoserLocation.TabIndex = 1;
			this.btnPoserLocation.Text = "Change";
			this.btnPoserLocation.UseVisualStyleBackColor = true;
			this.btnPoserLocation.Click += new System.EventHandler(this.btnPoserLocation_Click);
			// 
			// tbPoserLocation
			// 
			this.tbPoserLocation.Location = new System.Drawing.Point(9, 324);
			this.tbPoserLocation.Name = "tbPoserLocation";
			this.tbPoserLocation.ReadOnly = true;
			this.tbPoserLocation.Size = new System.Drawing.Size(283, 20);
			this.tbPoserLocation.TabIndex = 1;
			this.tbPoserLocation.TabStop = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 308);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(227, 13);
			this.label10.TabIndex = 28;
			this.label10.Text = "Poser.exe or other program to load Scene files:";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(6, 30);
			this.textBox4.Multiline = true;
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox4.Size = new System.Drawing.Size(344, 275);
			this.textBox4.TabIndex = 5;
			this.textBox4.TabStop = false;
			this.textBox4.Text = resources.GetString("textBox4.Text");
			// 
			// tpLayout
			// 
			this.tpLayout.AutoScroll = true;
			this.tpLayout.Controls.Add(this.tcLayout);
			this.tpLayout.Location = new System.Drawing.Point(4, 22);
			this.tpLayout.Name = "tpLayout";
			this.tpLayout.Padding = new System.Windows.Forms.Padding(3);
			this.tpLayout.Size = new System.Drawing.Size(526, 450);
			this.tpLayout.TabIndex = 1;
			this.tpLayout.Text = "Layout";
			this.tpLayout.UseVisualStyleBackColor = true;
			// 
			// tcLayout
			// 
			this.tcLayout.Controls.Add(this.tpLayoutGeneral);
			this.tcLayout.Controls.Add(this.tpContentArea);
			this.tcLayout.Controls.Add(this.tpContextMenus);
			this.tcLayout.Controls.Add(this.tpTreeLayout);
			this.tcLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcLayout.Location = new System.Drawing.Point(3, 3);
			this.tcLayout.Name = "tcLayout";
			this.tcLayout.SelectedIndex = 0;
			this.tcLayout.Size = new System.Drawing.Size(520, 444);
			this.tcLayout.TabIndex = 19;
			// 
			// tpLayoutGeneral
			// 
			this.tpLayoutGeneral.AutoScroll = true;
			this.tpLayoutGeneral.Controls.Add(this.gbHoverImage);
			this.tpLayoutGeneral.Controls.Add(this.groupBox17);
			this.tpLayoutGeneral.Controls.Add(this.groupBox16);
			this.tpLayoutGeneral.Controls.Add(this.groupBox6);
			this.tpLayoutGeneral.Controls.Add(this.gbLibraryDisplayLayout);
			this.tpLayoutGeneral.Controls.Add(this.gbLibraryTaglistLayout);
			this.tpLayoutGeneral.Location = new System.Drawing.Point(4, 22);
			this.tpLayoutGeneral.Name = "tpLayoutGeneral";
			this.tpLayoutGeneral.Size = new System.Drawing.Size(512, 418);
			this.tpLayoutGeneral.TabIndex = 2;
			this.tpLayoutGeneral.Text = "General";
			this.tpLayoutGeneral.UseVisualStyleBackColor = true;
			// 
			// gbHoverImage
			// 
			this.gbHoverImage.Controls.Add(this.label29);
			this.gbHoverImage.Controls.Add(this.label28);
			this.gbHoverImage.Controls.Add(this.label27);
			this.gbHoverImage.Controls.Add(this.cbHoverImageEnabled);
			this.gbHoverImage.Controls.Add(this.nudHoverImageHeight);
			this.gbHoverImage.Controls.Add(this.nudHoverImageWidth);
			this.gbHoverImage.Location = new System.Drawing.Point(6, 523);
			this.gbHoverImage.Name = "gbHoverImage";
			this.gbHoverImage.Size = new System.Drawing.Size(273, 97);
			this.gbHoverImage.TabIndex = 27;
			this.gbHoverImage.TabStop = false;
			this.gbHoverImage.Text = "Hover Image";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(3, 46);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(60, 13);
			this.label29.TabIndex = 5;
			this.label29.Text = "max. width:";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(141, 47);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(64, 13);
			this.label28.TabIndex = 4;
			this.label28.Text = "max. height:";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(13, 68);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(229, 13);
			this.label27.TabIndex = 3;
			this.label27.Text = "(set sizes to 0 to use maximum available space)";
			// 
			// cbHoverImageEnabled
			// 
			this.cbHoverImageEnabled.AutoSize = true;
			this.cbHoverImageEnabled.Location = new System.Drawing.Point(6, 19);
			this.cbHoverImageEnabled.Name = "cbHoverImageEnabled";
			this.cbHoverImageEnabled.Size = new System.Drawing.Size(59, 17);
			this.cbHoverImageEnabled.TabIndex = 2;
			this.cbHoverImageEnabled.Text = "Enable";
			this.cbHoverImageEnabled.UseVisualStyleBackColor = true;
			this.cbHoverImageEnabled.CheckedChanged += new System.EventHandler(this.cbHoverImageEnabled_CheckedChanged);
			// 
			// nudHoverImageHeight
			// 
			this.nudHoverImageHeight.Location = new System.Drawing.Point(207, 44);
			this.nudHoverImageHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudHoverImageHeight.Name = "nudHoverImageHeight";
			this.nudHoverImageHeight.Size = new System.Drawing.Size(56, 20);
			this.nudHoverImageHeight.TabIndex = 1;
			this.nudHoverImageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudHoverImageHeight.ValueChanged += new System.EventHandler(this.nudHoverImageHeight_ValueChanged);
			// 
			// nudHoverImageWidth
			// 
			this.nudHoverImageWidth.Location = new System.Drawing.Point(69, 44);
			this.nudHoverImageWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudHoverImageWidth.Name = "nudHoverImageWidth";
			this.nudHoverImageWidth.Size = new System.Drawing.Size(56, 20);
			this.nudHoverImageWidth.TabIndex = 0;
			this.nudHoverImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudHoverImageWidth.ValueChanged += new System.EventHandler(this.nudHoverImageWidth_ValueChanged);
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.cbShowToolStripSave);
			this.groupBox17.Controls.Add(this.cbShowStatusBar);
			this.groupBox17.Controls.Add(this.cbShowToolStripItemInfo);
			this.groupBox17.Controls.Add(this.cbShowToolStripAutoConform);
			this.groupBox17.Location = new System.Drawing.Point(6, 334);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(273, 111);
			this.groupBox17.TabIndex = 26;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Tool Strips";
			// 
			// cbShowToolStripSave
			// 
			this.cbShowToolStripSave.AutoSize = true;
			this.cbShowToolStripSave.Location = new System.Drawing.Point(6, 65);
			this.cbShowToolStripSave.Name = "cbShowToolStripSave";
			this.cbShowToolStripSave.Size = new System.Drawing.Size(129, 17);
			this.cbShowToolStripSave.TabIndex = 6;
			this.cbShowToolStripSave.Text = "Show Save Tool Strip";
			this.cbShowToolStripSave.UseVisualStyleBackColor = true;
			this.cbShowToolStripSave.CheckedChanged += new System.EventHandler(this.cbShowToolStripSave_CheckedChanged);
			// 
			// cbShowStatusBar
			// 
			this.cbShowStatusBar.AutoSize = true;
			this.cbShowStatusBar.Location = new System.Drawing.Point(6, 19);
			this.cbShowStatusBar.Name = "cbShowStatusBar";
			this.cbShowStatusBar.Size = new System.Drawing.Size(169, 17);
			this.cbShowStatusBar.TabIndex = 3;
			this.cbShowStatusBar.Text = "Show Selected Item Tool Strip";
			this.cbShowStatusBar.UseVisualStyleBackColor = true;
			this.cbShowStatusBar.CheckedChanged += new System.EventHandler(this.cbShowStatusBar_CheckedChanged);
			// 
			// cbShowToolStripItemInfo
			// 
			this.cbShowToolStripItemInfo.AutoSize = true;
			this.cbShowToolStripItemInfo.Location = new System.Drawing.Point(6, 88);
			this.cbShowToolStripItemInfo.Name = "cbShowToolStripItemInfo";
			this.cbShowToolStripItemInfo.Size = new System.Drawing.Size(123, 17);
			this.cbShowToolStripItemInfo.TabIndex = 5;
			this.cbShowToolStripItemInfo.Text = "Show Path Tool Stip";
			this.cbShowToolStripItemInfo.UseVisualStyleBackColor = true;
			this.cbShowToolStripItemInfo.CheckedChanged += new System.EventHandler(this.cbShowToolStripItemInfo_CheckedChanged);
			// 
			// cbShowToolStripAutoConform
			// 
			this.cbShowToolStripAutoConform.AutoSize = true;
			this.cbShowToolStripAutoConform.Location = new System.Drawing.Point(6, 42);
			this.cbShowToolStripAutoConform.Name = "cbShowToolStripAutoConform";
			this.cbShowToolStripAutoConform.Size = new System.Drawing.Size(168, 17);
			this.cbShowToolStripAutoConform.TabIndex = 4;
			this.cbShowToolStripAutoConform.Text = "Show Auto Conform Tool Strip";
			this.cbShowToolStripAutoConform.UseVisualStyleBackColor = true;
			this.cbShowToolStripAutoConform.CheckedChanged += new System.EventHandler(this.cbShowToolStripAutoConform_CheckedChanged);
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.cbCollapseWhenNotFocused);
			this.groupBox16.Controls.Add(this.cbUseTrayIcon);
			this.groupBox16.Location = new System.Drawing.Point(6, 451);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(273, 66);
			this.groupBox16.TabIndex = 25;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Misc";
			// 
			// cbCollapseWhenNotFocused
			// 
			this.cbCollapseWhenNotFocused.AutoSize = true;
			this.cbCollapseWhenNotFocused.Location = new System.Drawing.Point(6, 42);
			this.cbCollapseWhenNotFocused.Name = "cbCollapseWhenNotFocused";
			this.cbCollapseWhenNotFocused.Size = new System.Drawing.Size(196, 17);
			this.cbCollapseWhenNotFocused.TabIndex = 5;
			this.cbCollapseWhenNotFocused.Text = "Collapse Window when not focused";
			this.cbCollapseWhenNotFocused.UseVisualStyleBackColor = true;
			this.cbCollapseWhenNotFocused.CheckedChanged += new System.EventHandler(this.cbCollapseWhenNotFocused_CheckedChanged);
			// 
			// cbUseTrayIcon
			// 
			this.cbUseTrayIcon.AutoSize = true;
			this.cbUseTrayIcon.Location = new System.Drawing.Point(6, 19);
			this.cbUseTrayIcon.Name = "cbUseTrayIcon";
			this.cbUseTrayIcon.Size = new System.Drawing.Size(236, 17);
			this.cbUseTrayIcon.TabIndex = 4;
			this.cbUseTrayIcon.Text = "Don\'t show in Taskbar, use Trayicon instead";
			this.cbUseTrayIcon.UseVisualStyleBackColor = true;
			this.cbUseTrayIcon.CheckedChanged += new System.EventHandler(this.cbUseTrayIcon_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.tbarOpacity);
			this.groupBox6.Location = new System.Drawing.Point(3, 260);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(276, 71);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Window Opacity";
			// 
			// tbarOpacity
			// 
			this.tbarOpacity.Location = new System.Drawing.Point(6, 19);
			this.tbarOpacity.Maximum = 100;
			this.tbarOpacity.Minimum = 50;
			this.tbarOpacity.Name = "tbarOpacity";
			this.tbarOpacity.Size = new System.Drawing.Size(260, 45);
			this.tbarOpacity.TabIndex = 0;
			this.tbarOpacity.Value = 100;
			this.tbarOpacity.ValueChanged += new System.EventHandler(this.tbarOpacity_ValueChanged);
			// 
			// gbLibraryDisplayLayout
			// 
			this.gbLibraryDisplayLayout.Controls.Add(this.rbLBDA);
			this.gbLibraryDisplayLayout.Controls.Add(this.rbLADB);
			this.gbLibraryDisplayLayout.Controls.Add(this.rbLRDL);
			this.gbLibraryDisplayLayout.Controls.Add(this.rbLLDR);
			this.gbLibraryDisplayLayout.Location = new System.Drawing.Point(3, 3);
			this.gbLibraryDisplayLayout.Name = "gbLibraryDisplayLayout";
			this.gbLibraryDisplayLayout.Size = new System.Drawing.Size(276, 113);
			this.gbLibraryDisplayLayout.TabIndex = 0;
			this.gbLibraryDisplayLayout.TabStop = false;
			this.gbLibraryDisplayLayout.Text = "Library and Content Area";
			// 
			// rbLBDA
			// 
			this.rbLBDA.AutoSize = true;
			this.rbLBDA.Location = new System.Drawing.Point(6, 88);
			this.rbLBDA.Name = "rbLBDA";
			this.rbLBDA.Size = new System.Drawing.Size(188, 17);
			this.rbLBDA.TabIndex = 3;
			this.rbLBDA.TabStop = true;
			this.rbLBDA.Text = "Library below, Content Area above";
			this.rbLBDA.UseVisualStyleBackColor = true;
			this.rbLBDA.CheckedChanged += new System.EventHandler(this.LibraryDisplayLayoutChanged);
			// 
			// rbLADB
			// 
			this.rbLADB.AutoSize = true;
			this.rbLADB.Location = new System.Drawing.Point(6, 65);
			this.rbLADB.Name = "rbLADB";
			this.rbLADB.Size = new System.Drawing.Size(188, 17);
			this.rbLADB.TabIndex = 2;
			this.rbLADB.TabStop = true;
			this.rbLADB.Text = "Library above, Content Area below";
			this.rbLADB.UseVisualStyleBackColor = true;
			this.rbLADB.CheckedChanged += new System.EventHandler(this.LibraryDisplayLayoutChanged);
			// 
			// rbLRDL
			// 
			this.rbLRDL.AutoSize = true;
			this.rbLRDL.Location = new System.Drawing.Point(6, 42);
			this.rbLRDL.Name = "rbLRDL";
			this.rbLRDL.Size = new System.Drawing.Size(164, 17);
			this.rbLRDL.TabIndex = 1;
			this.rbLRDL.TabStop = true;
			this.rbLRDL.Text = "Library right, Content Area left";
			this.rbLRDL.UseVisualStyleBackColor = true;
			this.rbLRDL.CheckedChanged += new System.EventHandler(this.LibraryDisplayLayoutChanged);
			// 
			// rbLLDR
			// 
			this.rbLLDR.AutoSize = true;
			this.rbLLDR.Location = new System.Drawing.Point(6, 19);
			this.rbLLDR.Name = "rbLLDR";
			this.rbLLDR.Size = new System.Drawing.Size(164, 17);
			this.rbLLDR.TabIndex = 0;
			this.rbLLDR.TabStop = true;
			this.rbLLDR.Text = "Library left, Content Area right";
			this.rbLLDR.UseVisualStyleBackColor = true;
			this.rbLLDR.CheckedChanged += new System.EventHandler(this.LibraryDisplayLayoutChanged);
			// 
			// gbLibraryTaglistLayout
			// 
			this.gbLibraryTaglistLayout.Controls.Add(this.rbLOnly);
			this.gbLibraryTaglistLayout.Controls.Add(this.rbLBTA);
			this.gbLibraryTaglistLayout.Controls.Add(this.rbLATB);
			this.gbLibraryTaglistLayout.Controls.Add(this.rbLRTL);
			this.gbLibraryTaglistLayout.Controls.Add(this.rbLLTR);
			this.gbLibraryTaglistLayout.Location = new System.Drawing.Point(3, 122);
			this.gbLibraryTaglistLayout.Name = "gbLibraryTaglistLayout";
			this.gbLibraryTaglistLayout.Size = new System.Drawing.Size(276, 132);
			this.gbLibraryTaglistLayout.TabIndex = 1;
			this.gbLibraryTaglistLayout.TabStop = false;
			this.gbLibraryTaglistLayout.Text = "Library and Tagslist";
			// 
			// rbLOnly
			// 
			this.rbLOnly.AutoSize = true;
			this.rbLOnly.Location = new System.Drawing.Point(6, 17);
			this.rbLOnly.Name = "rbLOnly";
			this.rbLOnly.Size = new System.Drawing.Size(112, 17);
			this.rbLOnly.TabIndex = 0;
			this.rbLOnly.TabStop = true;
			this.rbLOnly.Text = "Do not show Tags";
			this.rbLOnly.UseVisualStyleBackColor = true;
			this.rbLOnly.CheckedChanged += new System.EventHandler(this.LibraryTaglistLayoutChanged);
			// 
			// rbLBTA
			// 
			this.rbLBTA.AutoSize = true;
			this.rbLBTA.Location = new System.Drawing.Point(6, 107);
			this.rbLBTA.Name = "rbLBTA";
			this.rbLBTA.Size = new System.Drawing.Size(150, 17);
			this.rbLBTA.TabIndex = 4;
			this.rbLBTA.TabStop = true;
			this.rbLBTA.Text = "Library below, Tags above";
			this.rbLBTA.UseVisualStyleBackColor = true;
			this.rbLBTA.CheckedChanged += new System.EventHandler(this.LibraryTaglistLayoutChanged);
			// 
			// rbLATB
			// 
			this.rbLATB.AutoSize = true;
			this.rbLATB.Location = new System.Drawing.Point(6, 84);
			this.rbLATB.Name = "rbLATB";
			this.rbLATB.Size = new System.Drawing.Size(150, 17);
			this.rbLATB.TabIndex = 3;
			this.rbLATB.TabStop = true;
			this.rbLATB.Text = "Library above, Tags below";
			this.rbLATB.UseVisualStyleBackColor = true;
			this.rbLATB.CheckedChanged += new System.EventHandler(this.LibraryTaglistLayoutChanged);
			// 
			// rbLRTL
			// 
			this.rbLRTL.AutoSize = true;
			this.rbLRTL.Location = new System.Drawing.Point(6, 61);
			this.rbLRTL.Name = "rbLRTL";
			this.rbLRTL.Size = new System.Drawing.Size(126, 17);
			this.rbLRTL.TabIndex = 2;
			this.rbLRTL.TabStop = true;
			this.rbLRTL.Text = "Library right, Tags left";
			this.rbLRTL.UseVisualStyleBackColor = true;
			this.rbLRTL.CheckedChanged += new System.EventHandler(this.LibraryTaglistLayoutChanged);
			// 
			// rbLLTR
			// 
			this.rbLLTR.AutoSize = true;
			this.rbLLTR.Location = new System.Drawing.Point(6, 38);
			this.rbLLTR.Name = "rbLLTR";
			this.rbLLTR.Size = new System.Drawing.Size(126, 17);
			this.rbLLTR.TabIndex = 1;
			this.rbLLTR.TabStop = true;
			this.rbLLTR.Text = "Library left, Tags right";
			this.rbLLTR.UseVisualStyleBackColor = true;
			this.rbLLTR.CheckedChanged += new System.EventHandler(this.LibraryTaglistLayoutChanged);
			// 
			// tpContentArea
			// 
			this.tpContentArea.AutoScroll = true;
			this.tpContentArea.Controls.Add(this.groupBox1);
			this.tpContentArea.Controls.Add(this.groupBox4);
			this.tpContentArea.Controls.Add(this.groupBox11);
			this.tpContentArea.Controls.Add(this.groupBox3);
			this.tpContentArea.Location = new System.Drawing.Point(4, 22);
			this.tpContentArea.Name = "tpContentArea";
			this.tpContentArea.Padding = new System.Windows.Forms.Padding(3);
			this.tpContentArea.Size = new System.Drawing.Size(512, 418);
			this.tpContentArea.TabIndex = 0;
			this.tpContentArea.Text = "Content Area";
			this.tpContentArea.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btUserDefined);
			this.groupBox1.Controls.Add(this.btStudio);
			this.groupBox1.Controls.Add(this.btImage);
			this.groupBox1.Controls.Add(this.btScene);
			this.groupBox1.Controls.Add(this.btSelection);
			this.groupBox1.Controls.Add(this.btProps);
			this.groupBox1.Controls.Add(this.btPose);
			this.groupBox1.Controls.Add(this.btLight);
			this.groupBox1.Controls.Add(this.btMaterials);
			this.groupBox1.Controls.Add(this.btFace);
			this.groupBox1.Controls.Add(this.btHair);
			this.groupBox1.Controls.Add(this.btCamera);
			this.groupBox1.Controls.Add(this.btHand);
			this.groupBox1.Controls.Add(this.btCharacter);
			this.groupBox1.Location = new System.Drawing.Point(8, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(276, 167);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filetype border colors";
			// 
			// btUserDefined
			// 
			this.btUserDefined.Location = new System.Drawing.Point(6, 135);
			this.btUserDefined.Name = "btUserDefined";
			this.btUserDefined.Size = new System.Drawing.Size(84, 23);
			this.btUserDefined.TabIndex = 13;
			this.btUserDefined.Text = "User Defined";
			this.btUserDefined.Click += new System.EventHandler(this.btColorUserDefined_Click);
			// 
			// btStudio
			// 
			this.btStudio.Location = new System.Drawing.Point(186, 106);
			this.btStudio.Name = "btStudio";
			this.btStudio.Size = new System.Drawing.Size(84, 23);
			this.btStudio.TabIndex = 12;
			this.btStudio.Text = "DAZ Studio";
			this.btStudio.Click += new System.EventHandler(this.btColorStudio_Click);
			// 
			// btImage
			// 
			this.btImage.Location = new System.Drawing.Point(96, 106);
			this.btImage.Name = "btImage";
			this.btImage.Size = new System.Drawing.Size(84, 23);
			this.btImage.TabIndex = 11;
			this.btImage.Text = "JPG / AVI";
			this.btImage.Click += new System.EventHandler(this.btColorImage_Click);
			// 
			// btScene
			// 
			this.btScene.Location = new System.Drawing.Point(6, 106);
			this.btScene.Name = "btScene";
			this.btScene.Size = new System.Drawing.Size(84, 23);
			this.btScene.TabIndex = 10;
			this.btScene.Text = "Scene";
			this.btScene.Click += new System.EventHandler(this.btColorScene_Click);
			// 
			// btSelection
			// 
			this.btSelection.Location = new System.Drawing.Point(186, 135);
			this.btSelection.Name = "btSelection";
			this.btSelection.Size = new System.Drawing.Size(84, 23);
			this.btSelection.TabIndex = 14;
			this.btSelection.Text = "Selection";
			this.btSelection.Click += new System.EventHandler(this.btColorSelection_Click);
			// 
			// btProps
			// 
			this.btProps.Location = new System.Drawing.Point(186, 80);
			this.btProps.Name = "btProps";
			this.btProps.Size = new System.Drawing.Size(84, 23);
			this.btProps.TabIndex = 9;
			this.btProps.Text = "Props";
			this.btProps.Click += new System.EventHandler(this.btColorProps_Click);
			// 
			// btPose
			// 
			this.btPose.Location = new System.Drawing.Point(96, 80);
			this.btPose.Name = "btPose";
			this.btPose.Size = new System.Drawing.Size(84, 23);
			this.btPose.TabIndex = 8;
			this.btPose.Text = "Pose";
			this.btPose.Click += new System.EventHandler(this.btColorPose_Click);
			// 
			// btLight
			// 
			this.btLight.Location = new System.Drawing.Point(186, 51);
			this.btLight.Name = "btLight";
			this.btLight.Size = new System.Drawing.Size(84, 23);
			this.btLight.TabIndex = 6;
			this.btLight.Text = "Light";
			this.btLight.Click += new System.EventHandler(this.btColorLights_Click);
			// 
			// btMaterials
			// 
			this.btMaterials.Location = new System.Drawing.Point(6, 80);
			this.btMaterials.Name = "btMaterials";
			this.btMaterials.Size = new System.Drawing.Size(84, 23);
			this.btMaterials.TabIndex = 7;
			this.btMaterials.Text = "Materials";
			this.btMaterials.Click += new System.EventHandler(this.btColorMaterials_Click);
			// 
			// btFace
			// 
			this.btFace.Location = new System.Drawing.Point(186, 22);
			this.btFace.Name = "btFace";
			this.btFace.Size = new System.Drawing.Size(84, 23);
			this.btFace.TabIndex = 3;
			this.btFace.Text = "Face";
			this.btFace.Click += new System.EventHandler(this.btColorFace_Click);
			// 
			// btHair
			// 
			this.btHair.Location = new System.Drawing.Point(6, 51);
			this.btHair.Name = "btHair";
			this.btHair.Size = new System.Drawing.Size(84, 23);
			this.btHair.TabIndex = 4;
			this.btHair.Text = "Hair";
			this.btHair.Click += new System.EventHandler(this.btColorHair_Click);
			// 
			// btCamera
			// 
			this.btCamera.Location = new System.Drawing.Point(6, 22);
			this.btCamera.Name = "btCamera";
			this.btCamera.Size = new System.Drawing.Size(84, 23);
			this.btCamera.TabIndex = 1;
			this.btCamera.Text = "Camera";
			this.btCamera.Click += new System.EventHandler(this.btColorCamera_Click);
			// 
			// btHand
			// 
			this.btHand.Location = new System.Drawing.Point(96, 51);
			this.btHand.Name = "btHand";
			this.btHand.Size = new System.Drawing.Size(84, 23);
			this.btHand.TabIndex = 5;
			this.btHand.Text = "Hand";
			this.btHand.Click += new System.EventHandler(this.btColorHand_Click);
			// 
			// btCharacter
			// 
			this.btCharacter.Location = new System.Drawing.Point(96, 22);
			this.btCharacter.Name = "btCharacter";
			this.btCharacter.Size = new System.Drawing.Size(84, 23);
			this.btCharacter.TabIndex = 2;
			this.btCharacter.Text = "Character";
			this.btCharacter.Click += new System.EventHandler(this.btColorCharacter_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btnColorDisplayBackground);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.nudDimension);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.nudSpacing);
			this.groupBox4.Controls.Add(this.nudWidth);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Location = new System.Drawing.Point(8, 179);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(276, 85);
			this.groupBox4.TabIndex = 15;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Images";
			// 
			// btnColorDisplayBackground
			// 
			this.btnColorDisplayBackground.Location = new System.Drawing.Point(6, 56);
			this.btnColorDisplayBackground.Name = "btnColorDisplayBackground";
			this.btnColorDisplayBackground.Size = new System.Drawing.Size(264, 23);
			this.btnColorDisplayBackground.TabIndex = 19;
			this.btnColorDisplayBackground.Text = "Background Color";
			this.btnColorDisplayBackground.Click += new System.EventHandler(this.btnColorDisplayBackground_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(58, 31);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(18, 13);
			this.label11.TabIndex = 7;
			this.label11.Text = "px";
			// 
			// nudDimension
			// 
			this.nudDimension.Location = new System.Drawing.Point(6, 30);
			this.nudDimension.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.nudDimension.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.nudDimension.Name = "nudDimension";
		}
	}
}
