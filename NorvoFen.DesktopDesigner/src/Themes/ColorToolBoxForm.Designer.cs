namespace NorvoFen.DesktopDesigner.UI.Themes {
	partial class ColorToolBoxForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.deltaLightTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.deltaSaturationTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.color1TextEdit = new DevExpress.XtraEditors.TextEdit();
			this.deltaHueTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.relationOverallHslTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.relationLightTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.relationSaturationTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.relationHueTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.color1Panel = new System.Windows.Forms.Panel();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.color1NameLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.color2Panel = new System.Windows.Forms.Panel();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.color2NameLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.relationRedTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.relationGreenTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.relationBlueTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.relationOverallTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lineUserControl1 = new NorvoFen.RuntimeGui.MiscControls.LineUserControl();
			this.color2TextEdit = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deltaLightTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deltaSaturationTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.color1TextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deltaHueTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationOverallHslTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationLightTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationSaturationTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationHueTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationRedTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationGreenTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationBlueTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationOverallTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.color2TextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.deltaLightTextEdit);
			this.panelControl1.Controls.Add(this.deltaSaturationTextEdit);
			this.panelControl1.Controls.Add(this.color1TextEdit);
			this.panelControl1.Controls.Add(this.deltaHueTextEdit);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.labelControl20);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.labelControl21);
			this.panelControl1.Controls.Add(this.labelControl8);
			this.panelControl1.Controls.Add(this.labelControl25);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.labelControl26);
			this.panelControl1.Controls.Add(this.labelControl9);
			this.panelControl1.Controls.Add(this.labelControl27);
			this.panelControl1.Controls.Add(this.labelControl10);
			this.panelControl1.Controls.Add(this.labelControl28);
			this.panelControl1.Controls.Add(this.labelControl11);
			this.panelControl1.Controls.Add(this.relationOverallHslTextEdit);
			this.panelControl1.Controls.Add(this.labelControl5);
			this.panelControl1.Controls.Add(this.relationLightTextEdit);
			this.panelControl1.Controls.Add(this.labelControl6);
			this.panelControl1.Controls.Add(this.relationSaturationTextEdit);
			this.panelControl1.Controls.Add(this.labelControl7);
			this.panelControl1.Controls.Add(this.relationHueTextEdit);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Controls.Add(this.labelControl12);
			this.panelControl1.Controls.Add(this.color1Panel);
			this.panelControl1.Controls.Add(this.labelControl13);
			this.panelControl1.Controls.Add(this.color1NameLabelControl);
			this.panelControl1.Controls.Add(this.labelControl14);
			this.panelControl1.Controls.Add(this.color2Panel);
			this.panelControl1.Controls.Add(this.labelControl15);
			this.panelControl1.Controls.Add(this.color2NameLabelControl);
			this.panelControl1.Controls.Add(this.labelControl16);
			this.panelControl1.Controls.Add(this.relationRedTextEdit);
			this.panelControl1.Controls.Add(this.labelControl17);
			this.panelControl1.Controls.Add(this.relationGreenTextEdit);
			this.panelControl1.Controls.Add(this.labelControl18);
			this.panelControl1.Controls.Add(this.relationBlueTextEdit);
			this.panelControl1.Controls.Add(this.labelControl19);
			this.panelControl1.Controls.Add(this.relationOverallTextEdit);
			this.panelControl1.Controls.Add(this.lineUserControl1);
			this.panelControl1.Controls.Add(this.color2TextEdit);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
			this.panelControl1.Size = new System.Drawing.Size(466, 214);
			this.panelControl1.TabIndex = 0;
			// 
			// deltaLightTextEdit
			// 
			this.deltaLightTextEdit.Location = new System.Drawing.Point(384, 145);
			this.deltaLightTextEdit.Name = "deltaLightTextEdit";
			this.deltaLightTextEdit.Properties.MaxLength = 7;
			this.deltaLightTextEdit.Properties.ReadOnly = true;
			this.deltaLightTextEdit.Size = new System.Drawing.Size(67, 20);
			this.deltaLightTextEdit.TabIndex = 43;
			// 
			// deltaSaturationTextEdit
			// 
			this.deltaSaturationTextEdit.Location = new System.Drawing.Point(384, 119);
			this.deltaSaturationTextEdit.Name = "deltaSaturationTextEdit";
			this.deltaSaturationTextEdit.Properties.MaxLength = 7;
			this.deltaSaturationTextEdit.Properties.ReadOnly = true;
			this.deltaSaturationTextEdit.Size = new System.Drawing.Size(67, 20);
			this.deltaSaturationTextEdit.TabIndex = 40;
			// 
			// color1TextEdit
			// 
			this.color1TextEdit.EditValue = "3366CC";
			this.color1TextEdit.Location = new System.Drawing.Point(74, 12);
			this.color1TextEdit.Name = "color1TextEdit";
			this.color1TextEdit.Properties.MaxLength = 6;
			this.color1TextEdit.Size = new System.Drawing.Size(67, 20);
			this.color1TextEdit.TabIndex = 1;
			this.color1TextEdit.EditValueChanged += new System.EventHandler(this.textEdit1_EditValueChanged);
			// 
			// deltaHueTextEdit
			// 
			this.deltaHueTextEdit.Location = new System.Drawing.Point(384, 93);
			this.deltaHueTextEdit.Name = "deltaHueTextEdit";
			this.deltaHueTextEdit.Properties.MaxLength = 7;
			this.deltaHueTextEdit.Properties.ReadOnly = true;
			this.deltaHueTextEdit.Size = new System.Drawing.Size(67, 20);
			this.deltaHueTextEdit.TabIndex = 37;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(15, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(38, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Color 1:";
			// 
			// labelControl20
			// 
			this.labelControl20.Location = new System.Drawing.Point(339, 148);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(37, 13);
			this.labelControl20.TabIndex = 42;
			this.labelControl20.Text = "Delta L:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(15, 96);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(53, 13);
			this.labelControl4.TabIndex = 9;
			this.labelControl4.Text = "Relation R:";
			// 
			// labelControl21
			// 
			this.labelControl21.Location = new System.Drawing.Point(339, 122);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(38, 13);
			this.labelControl21.TabIndex = 39;
			this.labelControl21.Text = "Delta S:";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(147, 96);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(11, 13);
			this.labelControl8.TabIndex = 11;
			this.labelControl8.Text = "%";
			// 
			// labelControl25
			// 
			this.labelControl25.Location = new System.Drawing.Point(339, 96);
			this.labelControl25.Name = "labelControl25";
			this.labelControl25.Size = new System.Drawing.Size(39, 13);
			this.labelControl25.TabIndex = 36;
			this.labelControl25.Text = "Delta H:";
			// 
			// labelControl3
			// 
			this.labelControl3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelControl3.Location = new System.Drawing.Point(31, 29);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(5, 13);
			this.labelControl3.TabIndex = 11;
			this.labelControl3.Text = "↕";
			this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
			// 
			// labelControl26
			// 
			this.labelControl26.Location = new System.Drawing.Point(344, 148);
			this.labelControl26.Name = "labelControl26";
			this.labelControl26.Size = new System.Drawing.Size(11, 13);
			this.labelControl26.TabIndex = 35;
			this.labelControl26.Text = "%";
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(147, 122);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(11, 13);
			this.labelControl9.TabIndex = 14;
			this.labelControl9.Text = "%";
			// 
			// labelControl27
			// 
			this.labelControl27.Location = new System.Drawing.Point(344, 122);
			this.labelControl27.Name = "labelControl27";
			this.labelControl27.Size = new System.Drawing.Size(11, 13);
			this.labelControl27.TabIndex = 34;
			this.labelControl27.Text = "%";
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(147, 148);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(11, 13);
			this.labelControl10.TabIndex = 17;
			this.labelControl10.Text = "%";
			// 
			// labelControl28
			// 
			this.labelControl28.Location = new System.Drawing.Point(344, 96);
			this.labelControl28.Name = "labelControl28";
			this.labelControl28.Size = new System.Drawing.Size(11, 13);
			this.labelControl28.TabIndex = 33;
			this.labelControl28.Text = "%";
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(147, 184);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(11, 13);
			this.labelControl11.TabIndex = 20;
			this.labelControl11.Text = "%";
			// 
			// relationOverallHslTextEdit
			// 
			this.relationOverallHslTextEdit.Location = new System.Drawing.Point(235, 181);
			this.relationOverallHslTextEdit.Name = "relationOverallHslTextEdit";
			this.relationOverallHslTextEdit.Properties.MaxLength = 7;
			this.relationOverallHslTextEdit.Properties.ReadOnly = true;
			this.relationOverallHslTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationOverallHslTextEdit.TabIndex = 31;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(15, 122);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(53, 13);
			this.labelControl5.TabIndex = 12;
			this.labelControl5.Text = "Relation G:";
			// 
			// relationLightTextEdit
			// 
			this.relationLightTextEdit.Location = new System.Drawing.Point(235, 145);
			this.relationLightTextEdit.Name = "relationLightTextEdit";
			this.relationLightTextEdit.Properties.MaxLength = 7;
			this.relationLightTextEdit.Properties.ReadOnly = true;
			this.relationLightTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationLightTextEdit.TabIndex = 28;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(15, 148);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(52, 13);
			this.labelControl6.TabIndex = 15;
			this.labelControl6.Text = "Relation B:";
			// 
			// relationSaturationTextEdit
			// 
			this.relationSaturationTextEdit.Location = new System.Drawing.Point(235, 119);
			this.relationSaturationTextEdit.Name = "relationSaturationTextEdit";
			this.relationSaturationTextEdit.Properties.MaxLength = 7;
			this.relationSaturationTextEdit.Properties.ReadOnly = true;
			this.relationSaturationTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationSaturationTextEdit.TabIndex = 25;
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(15, 184);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(38, 13);
			this.labelControl7.TabIndex = 18;
			this.labelControl7.Text = "Overall:";
			// 
			// relationHueTextEdit
			// 
			this.relationHueTextEdit.Location = new System.Drawing.Point(235, 93);
			this.relationHueTextEdit.Name = "relationHueTextEdit";
			this.relationHueTextEdit.Properties.MaxLength = 7;
			this.relationHueTextEdit.Properties.ReadOnly = true;
			this.relationHueTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationHueTextEdit.TabIndex = 22;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(15, 43);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(38, 13);
			this.labelControl2.TabIndex = 4;
			this.labelControl2.Text = "Color 2:";
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(176, 184);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(38, 13);
			this.labelControl12.TabIndex = 30;
			this.labelControl12.Text = "Overall:";
			// 
			// color1Panel
			// 
			this.color1Panel.BackColor = System.Drawing.Color.Red;
			this.color1Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color1Panel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.color1Panel.Location = new System.Drawing.Point(147, 12);
			this.color1Panel.Name = "color1Panel";
			this.color1Panel.Size = new System.Drawing.Size(40, 20);
			this.color1Panel.TabIndex = 2;
			// 
			// labelControl13
			// 
			this.labelControl13.Location = new System.Drawing.Point(176, 148);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(51, 13);
			this.labelControl13.TabIndex = 27;
			this.labelControl13.Text = "Relation L:";
			// 
			// color1NameLabelControl
			// 
			this.color1NameLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this.color1NameLabelControl.Location = new System.Drawing.Point(202, 15);
			this.color1NameLabelControl.Name = "color1NameLabelControl";
			this.color1NameLabelControl.Size = new System.Drawing.Size(52, 13);
			this.color1NameLabelControl.TabIndex = 3;
			this.color1NameLabelControl.Text = "(<NAME>)";
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(176, 122);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(52, 13);
			this.labelControl14.TabIndex = 24;
			this.labelControl14.Text = "Relation S:";
			// 
			// color2Panel
			// 
			this.color2Panel.BackColor = System.Drawing.Color.Red;
			this.color2Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color2Panel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.color2Panel.Location = new System.Drawing.Point(147, 40);
			this.color2Panel.Name = "color2Panel";
			this.color2Panel.Size = new System.Drawing.Size(40, 20);
			this.color2Panel.TabIndex = 6;
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(308, 184);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(11, 13);
			this.labelControl15.TabIndex = 32;
			this.labelControl15.Text = "%";
			// 
			// color2NameLabelControl
			// 
			this.color2NameLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this.color2NameLabelControl.Location = new System.Drawing.Point(202, 43);
			this.color2NameLabelControl.Name = "color2NameLabelControl";
			this.color2NameLabelControl.Size = new System.Drawing.Size(52, 13);
			this.color2NameLabelControl.TabIndex = 7;
			this.color2NameLabelControl.Text = "(<NAME>)";
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(308, 148);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(11, 13);
			this.labelControl16.TabIndex = 29;
			this.labelControl16.Text = "%";
			// 
			// relationRedTextEdit
			// 
			this.relationRedTextEdit.Location = new System.Drawing.Point(74, 93);
			this.relationRedTextEdit.Name = "relationRedTextEdit";
			this.relationRedTextEdit.Properties.MaxLength = 7;
			this.relationRedTextEdit.Properties.ReadOnly = true;
			this.relationRedTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationRedTextEdit.TabIndex = 10;
			// 
			// labelControl17
			// 
			this.labelControl17.Location = new System.Drawing.Point(308, 122);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(11, 13);
			this.labelControl17.TabIndex = 26;
			this.labelControl17.Text = "%";
			// 
			// relationGreenTextEdit
			// 
			this.relationGreenTextEdit.Location = new System.Drawing.Point(74, 119);
			this.relationGreenTextEdit.Name = "relationGreenTextEdit";
			this.relationGreenTextEdit.Properties.MaxLength = 7;
			this.relationGreenTextEdit.Properties.ReadOnly = true;
			this.relationGreenTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationGreenTextEdit.TabIndex = 13;
			// 
			// labelControl18
			// 
			this.labelControl18.Location = new System.Drawing.Point(308, 96);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(11, 13);
			this.labelControl18.TabIndex = 23;
			this.labelControl18.Text = "%";
			// 
			// relationBlueTextEdit
			// 
			this.relationBlueTextEdit.Location = new System.Drawing.Point(74, 145);
			this.relationBlueTextEdit.Name = "relationBlueTextEdit";
			this.relationBlueTextEdit.Properties.MaxLength = 7;
			this.relationBlueTextEdit.Properties.ReadOnly = true;
			this.relationBlueTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationBlueTextEdit.TabIndex = 16;
			// 
			// labelControl19
			// 
			this.labelControl19.Location = new System.Drawing.Point(176, 96);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(53, 13);
			this.labelControl19.TabIndex = 21;
			this.labelControl19.Text = "Relation H:";
			// 
			// relationOverallTextEdit
			// 
			this.relationOverallTextEdit.Location = new System.Drawing.Point(74, 181);
			this.relationOverallTextEdit.Name = "relationOverallTextEdit";
			this.relationOverallTextEdit.Properties.MaxLength = 7;
			this.relationOverallTextEdit.Properties.ReadOnly = true;
			this.relationOverallTextEdit.Size = new System.Drawing.Size(67, 20);
			this.relationOverallTextEdit.TabIndex = 19;
			// 
			// lineUserControl1
			// 
			this.lineUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lineUserControl1.Location = new System.Drawing.Point(15, 75);
			this.lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
			this.lineUserControl1.Name = "lineUserControl1";
			this.lineUserControl1.Size = new System.Drawing.Size(436, 6);
			this.lineUserControl1.TabIndex = 8;
			// 
			// color2TextEdit
			// 
			this.color2TextEdit.EditValue = "5577FF";
			this.color2TextEdit.Location = new System.Drawing.Point(74, 40);
			this.color2TextEdit.Name = "color2TextEdit";
			this.color2TextEdit.Properties.MaxLength = 6;
			this.color2TextEdit.Size = new System.Drawing.Size(67, 20);
			this.color2TextEdit.TabIndex = 5;
			this.color2TextEdit.EditValueChanged += new System.EventHandler(this.textEdit2_EditValueChanged);
			// 
			// ColorToolBoxForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 214);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorToolBoxForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Color tools";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ColorToolBoxForm_Load);
			this.Shown += new System.EventHandler(this.ColorToolBoxForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.deltaLightTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deltaSaturationTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.color1TextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deltaHueTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationOverallHslTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationLightTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationSaturationTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationHueTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationRedTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationGreenTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationBlueTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationOverallTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.color2TextEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl color2NameLabelControl;
		private System.Windows.Forms.Panel color2Panel;
		private DevExpress.XtraEditors.LabelControl color1NameLabelControl;
		private System.Windows.Forms.Panel color1Panel;
		private DevExpress.XtraEditors.TextEdit color2TextEdit;
		private DevExpress.XtraEditors.TextEdit color1TextEdit;
		private RuntimeGui.MiscControls.LineUserControl lineUserControl1;
		private DevExpress.XtraEditors.TextEdit relationOverallTextEdit;
		private DevExpress.XtraEditors.TextEdit relationBlueTextEdit;
		private DevExpress.XtraEditors.TextEdit relationGreenTextEdit;
		private DevExpress.XtraEditors.TextEdit relationRedTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit relationOverallHslTextEdit;
		private DevExpress.XtraEditors.TextEdit relationLightTextEdit;
		private DevExpress.XtraEditors.TextEdit relationSaturationTextEdit;
		private DevExpress.XtraEditors.TextEdit relationHueTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.TextEdit deltaLightTextEdit;
		private DevExpress.XtraEditors.TextEdit deltaSaturationTextEdit;
		private DevExpress.XtraEditors.TextEdit deltaHueTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.LabelControl labelControl27;
		private DevExpress.XtraEditors.LabelControl labelControl28;
	}
}
