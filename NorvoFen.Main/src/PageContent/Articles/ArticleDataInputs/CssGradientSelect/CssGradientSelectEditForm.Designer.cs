using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Specialized.AngleSelection;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssGradientSelect
{
    partial class CssGradientSelectEditForm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.CmdCancel = new MySimpleButton();
            this.CmdOK = new MySimpleButton();
            this.panel1 = new MyPanelControl();
            this.placeholderBackColorActive = new MySpinEdit();
            this.myLabelControl6 = new MyLabelControl();
            this.gradientControl = new GradientSelectionControl();
            this.angleSelectControl = new AngleSelector();
            this.sizeYSpinEdit = new MySpinEdit();
            this.repeatXCheckEdit = new MyCheckEdit();
            this.sizeXSpinEdit = new MySpinEdit();
            this.sizeYUnitComboBox = new MyComboBoxEdit();
            this.repeatYCheckEdit = new MyCheckEdit();
            this.sizeXUnitComboBox = new MyComboBoxEdit();
            this.angleSpinEdit = new MySpinEdit();
            this.myLabelControl1 = new MyLabelControl();
            this.myLabelControl3 = new MyLabelControl();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatXCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatYCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXUnitComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.CmdCancel);
            this.formBottomPanel1.Controls.Add(this.CmdOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 282);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(476, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CmdCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdCancel.ImeMode = ImeMode.NoControl;
            this.CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdCancel.Location = new System.Drawing.Point(362, 9);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(93, 26);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "ABBRECHEN";
            this.CmdCancel.WantDrawFocusRectangle = true;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CmdOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.CmdOK.AppearanceDisabled.Options.UseForeColor = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.CmdOK.Location = new System.Drawing.Point(263, 9);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(93, 26);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.placeholderBackColorActive);
            this.panel1.Controls.Add(this.myLabelControl6);
            this.panel1.Controls.Add(this.gradientControl);
            this.panel1.Controls.Add(this.angleSelectControl);
            this.panel1.Controls.Add(this.sizeYSpinEdit);
            this.panel1.Controls.Add(this.repeatXCheckEdit);
            this.panel1.Controls.Add(this.sizeXSpinEdit);
            this.panel1.Controls.Add(this.sizeYUnitComboBox);
            this.panel1.Controls.Add(this.repeatYCheckEdit);
            this.panel1.Controls.Add(this.sizeXUnitComboBox);
            this.panel1.Controls.Add(this.angleSpinEdit);
            this.panel1.Controls.Add(this.myLabelControl1);
            this.panel1.Controls.Add(this.myLabelControl3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(16);
            this.panel1.Size = new System.Drawing.Size(476, 281);
            this.panel1.TabIndex = 0;
            // 
            // placeholderBackColorActive
            // 
            this.placeholderBackColorActive.EditValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.placeholderBackColorActive.Location = new System.Drawing.Point(257, 230);
            this.placeholderBackColorActive.Name = "placeholderBackColorActive";
            this.placeholderBackColorActive.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.placeholderBackColorActive.Properties.Appearance.Options.UseFont = true;
            this.placeholderBackColorActive.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.placeholderBackColorActive.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.placeholderBackColorActive.Properties.AutoHeight = false;
            this.placeholderBackColorActive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.placeholderBackColorActive.Properties.IsFloatValue = false;
            this.placeholderBackColorActive.Properties.Mask.EditMask = "N00";
            this.placeholderBackColorActive.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.placeholderBackColorActive.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.placeholderBackColorActive.Size = new System.Drawing.Size(93, 30);
            this.placeholderBackColorActive.TabIndex = 12;
            this.placeholderBackColorActive.ToolTip = "Width";
            // 
            // myLabelControl6
            // 
            this.myLabelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl6.Appearance.Options.UseFont = true;
            this.myLabelControl6.Appearance.Options.UseForeColor = true;
            this.myLabelControl6.IsGrayed = false;
            this.myLabelControl6.Location = new System.Drawing.Point(211, 235);
            this.myLabelControl6.Name = "myLabelControl6";
            this.myLabelControl6.Size = new System.Drawing.Size(37, 19);
            this.myLabelControl6.TabIndex = 11;
            this.myLabelControl6.Text = "Farbe:";
            // 
            // gradientControl
            // 
            this.gradientControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gradientControl.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gradientControl.Location = new System.Drawing.Point(16, 16);
            this.gradientControl.Name = "gradientControl";
            this.gradientControl.Size = new System.Drawing.Size(444, 56);
            this.gradientControl.TabIndex = 0;
            this.gradientControl.NeedUpdateUI += new System.EventHandler(this.gradientControl_NeedUpdateUI);
            this.gradientControl.DoEditStopMark += new System.EventHandler<DoEditStopMarkEventArgs>(this.gradientControl_DoEditStopMark);
            // 
            // angleSelectControl
            // 
            this.angleSelectControl.Angle = 0;
            this.angleSelectControl.BackColor = Color.Transparent;
            this.angleSelectControl.Dimensions = new MyAngleSelectorDimensions
            {
                AngleLineColorHover = Color.FromArgb(255, 255, 255),
                AngleLineColorNormal = Color.FromArgb(70, 70, 70),
                AngleLineColorPressed = Color.FromArgb(255, 255, 255),
                AngleLineSize = 1.5F,
                CenterColorHover = Color.FromArgb(255, 255, 255),
                CenterColorNormal = Color.FromArgb(70, 70, 70),
                CenterColorPressed = Color.FromArgb(255, 255, 255),
                CircleColorHover = Color.FromArgb(189, 191, 193),
                CircleColorNormal = Color.FromArgb(189, 191, 193),
                CircleColorPressed = Color.FromArgb(189, 191, 193),
                CircleSize = 1F,
                InnerColorHover = Color.FromArgb(0, 145, 230),
                InnerColorNormal = Color.FromArgb(233, 233, 233),
                InnerColorPressed = Color.FromArgb(0, 130, 215),
                InnerSize = 4,
            };
            this.angleSelectControl.Location = new System.Drawing.Point(16, 90);
            this.angleSelectControl.Name = "angleSelectControl";
            this.angleSelectControl.Size = new System.Drawing.Size(64, 64);
            this.angleSelectControl.TabIndex = 1;
            this.angleSelectControl.AngleChanged += new AngleSelector.AngleChangedDelegate(this.angleSelectControl_AngleChanged);
            // 
            // sizeYSpinEdit
            // 
            this.sizeYSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sizeYSpinEdit.Location = new System.Drawing.Point(257, 127);
            this.sizeYSpinEdit.Name = "sizeYSpinEdit";
            this.sizeYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeYSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.sizeYSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.sizeYSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeYSpinEdit.Properties.AutoHeight = false;
            this.sizeYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sizeYSpinEdit.Properties.Mask.EditMask = "f2";
            this.sizeYSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sizeYSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeYSpinEdit.Size = new System.Drawing.Size(93, 30);
            this.sizeYSpinEdit.TabIndex = 7;
            // 
            // repeatXCheckEdit
            // 
            this.repeatXCheckEdit.Location = new System.Drawing.Point(211, 171);
            this.repeatXCheckEdit.Name = "repeatXCheckEdit";
            this.repeatXCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.repeatXCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.repeatXCheckEdit.Properties.AutoWidth = true;
            this.repeatXCheckEdit.Properties.Caption = "Horizontal wiederholen";
            this.repeatXCheckEdit.Size = new System.Drawing.Size(164, 19);
            this.repeatXCheckEdit.TabIndex = 9;
            // 
            // sizeXSpinEdit
            // 
            this.sizeXSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sizeXSpinEdit.Location = new System.Drawing.Point(257, 90);
            this.sizeXSpinEdit.Name = "sizeXSpinEdit";
            this.sizeXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeXSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.sizeXSpinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.sizeXSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeXSpinEdit.Properties.AutoHeight = false;
            this.sizeXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sizeXSpinEdit.Properties.Mask.EditMask = "f2";
            this.sizeXSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sizeXSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sizeXSpinEdit.Size = new System.Drawing.Size(93, 30);
            this.sizeXSpinEdit.TabIndex = 4;
            // 
            // sizeYUnitComboBox
            // 
            this.sizeYUnitComboBox.CueText = null;
            this.sizeYUnitComboBox.DisplayMember = null;
            this.sizeYUnitComboBox.Location = new System.Drawing.Point(351, 127);
            this.sizeYUnitComboBox.Name = "sizeYUnitComboBox";
            this.sizeYUnitComboBox.Properties.AllowFocused = false;
            this.sizeYUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeYUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeYUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.sizeYUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeYUnitComboBox.Properties.AutoHeight = false;
            this.sizeYUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.sizeYUnitComboBox.Properties.DropDownRows = 20;
            this.sizeYUnitComboBox.Properties.Items.AddRange(new object[] {
            "%",
            "px"});
            this.sizeYUnitComboBox.Properties.NullValuePrompt = null;
            this.sizeYUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeYUnitComboBox.Size = new System.Drawing.Size(60, 30);
            this.sizeYUnitComboBox.TabIndex = 8;
            // 
            // repeatYCheckEdit
            // 
            this.repeatYCheckEdit.Location = new System.Drawing.Point(211, 197);
            this.repeatYCheckEdit.Name = "repeatYCheckEdit";
            this.repeatYCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.repeatYCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.repeatYCheckEdit.Properties.AutoWidth = true;
            this.repeatYCheckEdit.Properties.Caption = "Vertikal wiederholen";
            this.repeatYCheckEdit.Size = new System.Drawing.Size(147, 19);
            this.repeatYCheckEdit.TabIndex = 10;
            // 
            // sizeXUnitComboBox
            // 
            this.sizeXUnitComboBox.CueText = null;
            this.sizeXUnitComboBox.DisplayMember = null;
            this.sizeXUnitComboBox.Location = new System.Drawing.Point(351, 90);
            this.sizeXUnitComboBox.Name = "sizeXUnitComboBox";
            this.sizeXUnitComboBox.Properties.AllowFocused = false;
            this.sizeXUnitComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sizeXUnitComboBox.Properties.Appearance.Options.UseFont = true;
            this.sizeXUnitComboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.sizeXUnitComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sizeXUnitComboBox.Properties.AutoHeight = false;
            this.sizeXUnitComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.sizeXUnitComboBox.Properties.DropDownRows = 20;
            this.sizeXUnitComboBox.Properties.Items.AddRange(new object[] {
            "%",
            "px"});
            this.sizeXUnitComboBox.Properties.NullValuePrompt = null;
            this.sizeXUnitComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sizeXUnitComboBox.Size = new System.Drawing.Size(60, 30);
            this.sizeXUnitComboBox.TabIndex = 5;
            // 
            // angleSpinEdit
            // 
            this.angleSpinEdit.EditValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleSpinEdit.Location = new System.Drawing.Point(93, 107);
            this.angleSpinEdit.Name = "angleSpinEdit";
            this.angleSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.angleSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.angleSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.angleSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.angleSpinEdit.Properties.AutoHeight = false;
            this.angleSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.angleSpinEdit.Properties.IsFloatValue = false;
            this.angleSpinEdit.Properties.Mask.EditMask = "n0";
            this.angleSpinEdit.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleSpinEdit.Size = new System.Drawing.Size(61, 30);
            this.angleSpinEdit.TabIndex = 2;
            this.angleSpinEdit.EditValueChanged += new System.EventHandler(this.angleSpinEdit_EditValueChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(211, 132);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(36, 19);
            this.myLabelControl1.TabIndex = 6;
            this.myLabelControl1.Text = "Höhe:";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.myLabelControl3.Appearance.Options.UseFont = true;
            this.myLabelControl3.Appearance.Options.UseForeColor = true;
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(211, 95);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(38, 19);
            this.myLabelControl3.TabIndex = 3;
            this.myLabelControl3.Text = "Breite:";
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(476, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // CssGradientSelectEditForm
            // 
            this.AcceptButton = this.CmdOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(476, 326);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CssGradientSelectEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Farbverlauf";
            this.Load += new System.EventHandler(this.CssGradientSelectEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placeholderBackColorActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatXCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeYUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repeatYCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeXUnitComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleSpinEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FormBottomPanel formBottomPanel1;
        private MySimpleButton CmdCancel;
        private MySimpleButton CmdOK;
        private MyPanelControl panel1;
        private MySpinEdit sizeYSpinEdit;
        private MyCheckEdit repeatXCheckEdit;
        private MySpinEdit sizeXSpinEdit;
        private MyComboBoxEdit sizeYUnitComboBox;
        private MyCheckEdit repeatYCheckEdit;
        private MyComboBoxEdit sizeXUnitComboBox;
        private MySpinEdit angleSpinEdit;
        private MyLabelControl myLabelControl3;
        private GradientSelectionControl gradientControl;
        private AngleSelector angleSelectControl;
        private MyLabelControl myLabelControl1;
        private MySpinEdit placeholderBackColorActive;
        private MyLabelControl myLabelControl6;
        private FormTopHorizontalLine formTopHorizontalLine;
    }
}
