namespace NorvoFen.DesktopDesigner.UI.Themes
{
    partial class AdvancedThemeColorSuggestionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedThemeColorSuggestionForm));
            this.designColorsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.chkRandomDeltaAngle = new DevExpress.XtraEditors.CheckEdit();
            this.chkRandomSaturation = new DevExpress.XtraEditors.CheckEdit();
            this.chkRandomLight = new DevExpress.XtraEditors.CheckEdit();
            this.chkRandomMainAngle = new DevExpress.XtraEditors.CheckEdit();
            this.lightControl = new DevExpress.XtraEditors.SpinEdit();
            this.deltaAngleControl = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.saturationControl = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.mainAngleControl = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lineUserControl1 = new NorvoFen.RuntimeGui.MiscControls.LineUserControl();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonReset = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.designColorsPanelControl)).BeginInit();
            this.designColorsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomDeltaAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomSaturation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomLight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomMainAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaAngleControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainAngleControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // designColorsPanelControl
            // 
            this.designColorsPanelControl.AccessibleDescription = null;
            this.designColorsPanelControl.AccessibleName = null;
            resources.ApplyResources(this.designColorsPanelControl, "designColorsPanelControl");
            this.designColorsPanelControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.designColorsPanelControl.Appearance.Options.UseBackColor = true;
            this.designColorsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.designColorsPanelControl.Controls.Add(this.chkRandomDeltaAngle);
            this.designColorsPanelControl.Controls.Add(this.chkRandomSaturation);
            this.designColorsPanelControl.Controls.Add(this.chkRandomLight);
            this.designColorsPanelControl.Controls.Add(this.chkRandomMainAngle);
            this.designColorsPanelControl.Controls.Add(this.lightControl);
            this.designColorsPanelControl.Controls.Add(this.deltaAngleControl);
            this.designColorsPanelControl.Controls.Add(this.labelControl8);
            this.designColorsPanelControl.Controls.Add(this.labelControl4);
            this.designColorsPanelControl.Controls.Add(this.saturationControl);
            this.designColorsPanelControl.Controls.Add(this.labelControl7);
            this.designColorsPanelControl.Controls.Add(this.mainAngleControl);
            this.designColorsPanelControl.Controls.Add(this.labelControl6);
            this.designColorsPanelControl.Controls.Add(this.labelControl3);
            this.designColorsPanelControl.Controls.Add(this.labelControl5);
            this.designColorsPanelControl.Controls.Add(this.labelControl2);
            this.designColorsPanelControl.Controls.Add(this.labelControl1);
            this.designColorsPanelControl.Controls.Add(this.lineUserControl1);
            this.designColorsPanelControl.Controls.Add(this.buttonCancel);
            this.designColorsPanelControl.Controls.Add(this.buttonReset);
            this.designColorsPanelControl.Controls.Add(this.buttonOK);
            this.designColorsPanelControl.Name = "designColorsPanelControl";
            // 
            // chkRandomDeltaAngle
            // 
            resources.ApplyResources(this.chkRandomDeltaAngle, "chkRandomDeltaAngle");
            this.chkRandomDeltaAngle.BackgroundImage = null;
            this.chkRandomDeltaAngle.Name = "chkRandomDeltaAngle";
            this.chkRandomDeltaAngle.Properties.AccessibleDescription = null;
            this.chkRandomDeltaAngle.Properties.AccessibleName = null;
            this.chkRandomDeltaAngle.Properties.AutoHeight = ((bool)(resources.GetObject("chkRandomDeltaAngle.Properties.AutoHeight")));
            this.chkRandomDeltaAngle.Properties.Caption = resources.GetString("chkRandomDeltaAngle.Properties.Caption");
            this.chkRandomDeltaAngle.Properties.DisplayValueChecked = resources.GetString("chkRandomDeltaAngle.Properties.DisplayValueChecked");
            this.chkRandomDeltaAngle.Properties.DisplayValueGrayed = resources.GetString("chkRandomDeltaAngle.Properties.DisplayValueGrayed");
            this.chkRandomDeltaAngle.Properties.DisplayValueUnchecked = resources.GetString("chkRandomDeltaAngle.Properties.DisplayValueUnchecked");
            this.chkRandomDeltaAngle.CheckedChanged += new System.EventHandler(this.chkRandomDeltaAngle_CheckedChanged);
            // 
            // chkRandomSaturation
            // 
            resources.ApplyResources(this.chkRandomSaturation, "chkRandomSaturation");
            this.chkRandomSaturation.BackgroundImage = null;
            this.chkRandomSaturation.Name = "chkRandomSaturation";
            this.chkRandomSaturation.Properties.AccessibleDescription = null;
            this.chkRandomSaturation.Properties.AccessibleName = null;
            this.chkRandomSaturation.Properties.AutoHeight = ((bool)(resources.GetObject("chkRandomSaturation.Properties.AutoHeight")));
            this.chkRandomSaturation.Properties.Caption = resources.GetString("chkRandomSaturation.Properties.Caption");
            this.chkRandomSaturation.Properties.DisplayValueChecked = resources.GetString("chkRandomSaturation.Properties.DisplayValueChecked");
            this.chkRandomSaturation.Properties.DisplayValueGrayed = resources.GetString("chkRandomSaturation.Properties.DisplayValueGrayed");
            this.chkRandomSaturation.Properties.DisplayValueUnchecked = resources.GetString("chkRandomSaturation.Properties.DisplayValueUnchecked");
            this.chkRandomSaturation.CheckedChanged += new System.EventHandler(this.chkRandomSaturation_CheckedChanged);
            // 
            // chkRandomLight
            // 
            this.chkRandomLight.AllowDrop = true;
            resources.ApplyResources(this.chkRandomLight, "chkRandomLight");
            this.chkRandomLight.BackgroundImage = null;
            this.chkRandomLight.Name = "chkRandomLight";
            this.chkRandomLight.Properties.AccessibleDescription = null;
            this.chkRandomLight.Properties.AccessibleName = null;
            this.chkRandomLight.Properties.AutoHeight = ((bool)(resources.GetObject("chkRandomLight.Properties.AutoHeight")));
            this.chkRandomLight.Properties.Caption = resources.GetString("chkRandomLight.Properties.Caption");
            this.chkRandomLight.Properties.DisplayValueChecked = resources.GetString("chkRandomLight.Properties.DisplayValueChecked");
            this.chkRandomLight.Properties.DisplayValueGrayed = resources.GetString("chkRandomLight.Properties.DisplayValueGrayed");
            this.chkRandomLight.Properties.DisplayValueUnchecked = resources.GetString("chkRandomLight.Properties.DisplayValueUnchecked");
            this.chkRandomLight.CheckedChanged += new System.EventHandler(this.chkRandomLight_CheckedChanged);
            // 
            // chkRandomMainAngle
            // 
            resources.ApplyResources(this.chkRandomMainAngle, "chkRandomMainAngle");
            this.chkRandomMainAngle.BackgroundImage = null;
            this.chkRandomMainAngle.Name = "chkRandomMainAngle";
            this.chkRandomMainAngle.Properties.AccessibleDescription = null;
            this.chkRandomMainAngle.Properties.AccessibleName = null;
            this.chkRandomMainAngle.Properties.AutoHeight = ((bool)(resources.GetObject("chkRandomMainAngle.Properties.AutoHeight")));
            this.chkRandomMainAngle.Properties.Caption = resources.GetString("chkRandomMainAngle.Properties.Caption");
            this.chkRandomMainAngle.Properties.DisplayValueChecked = resources.GetString("chkRandomMainAngle.Properties.DisplayValueChecked");
            this.chkRandomMainAngle.Properties.DisplayValueGrayed = resources.GetString("chkRandomMainAngle.Properties.DisplayValueGrayed");
            this.chkRandomMainAngle.Properties.DisplayValueUnchecked = resources.GetString("chkRandomMainAngle.Properties.DisplayValueUnchecked");
            this.chkRandomMainAngle.CheckedChanged += new System.EventHandler(this.chkRandomMainAngle_CheckedChanged);
            // 
            // lightControl
            // 
            resources.ApplyResources(this.lightControl, "lightControl");
            this.lightControl.BackgroundImage = null;
            this.lightControl.Name = "lightControl";
            this.lightControl.Properties.AccessibleDescription = null;
            this.lightControl.Properties.AccessibleName = null;
            this.lightControl.Properties.AutoHeight = ((bool)(resources.GetObject("lightControl.Properties.AutoHeight")));
            this.lightControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lightControl.Properties.IsFloatValue = false;
            this.lightControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("lightControl.Properties.Mask.AutoComplete")));
            this.lightControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("lightControl.Properties.Mask.BeepOnError")));
            this.lightControl.Properties.Mask.EditMask = resources.GetString("lightControl.Properties.Mask.EditMask");
            this.lightControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lightControl.Properties.Mask.IgnoreMaskBlank")));
            this.lightControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("lightControl.Properties.Mask.MaskType")));
            this.lightControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("lightControl.Properties.Mask.PlaceHolder")));
            this.lightControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("lightControl.Properties.Mask.SaveLiteral")));
            this.lightControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lightControl.Properties.Mask.ShowPlaceHolders")));
            this.lightControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lightControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.lightControl.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lightControl.Properties.NullValuePrompt = resources.GetString("lightControl.Properties.NullValuePrompt");
            this.lightControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lightControl.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // deltaAngleControl
            // 
            resources.ApplyResources(this.deltaAngleControl, "deltaAngleControl");
            this.deltaAngleControl.BackgroundImage = null;
            this.deltaAngleControl.Name = "deltaAngleControl";
            this.deltaAngleControl.Properties.AccessibleDescription = null;
            this.deltaAngleControl.Properties.AccessibleName = null;
            this.deltaAngleControl.Properties.AutoHeight = ((bool)(resources.GetObject("deltaAngleControl.Properties.AutoHeight")));
            this.deltaAngleControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deltaAngleControl.Properties.IsFloatValue = false;
            this.deltaAngleControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deltaAngleControl.Properties.Mask.AutoComplete")));
            this.deltaAngleControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("deltaAngleControl.Properties.Mask.BeepOnError")));
            this.deltaAngleControl.Properties.Mask.EditMask = resources.GetString("deltaAngleControl.Properties.Mask.EditMask");
            this.deltaAngleControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deltaAngleControl.Properties.Mask.IgnoreMaskBlank")));
            this.deltaAngleControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deltaAngleControl.Properties.Mask.MaskType")));
            this.deltaAngleControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("deltaAngleControl.Properties.Mask.PlaceHolder")));
            this.deltaAngleControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("deltaAngleControl.Properties.Mask.SaveLiteral")));
            this.deltaAngleControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deltaAngleControl.Properties.Mask.ShowPlaceHolders")));
            this.deltaAngleControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deltaAngleControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.deltaAngleControl.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.deltaAngleControl.Properties.NullValuePrompt = resources.GetString("deltaAngleControl.Properties.NullValuePrompt");
            this.deltaAngleControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deltaAngleControl.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // saturationControl
            // 
            resources.ApplyResources(this.saturationControl, "saturationControl");
            this.saturationControl.BackgroundImage = null;
            this.saturationControl.Name = "saturationControl";
            this.saturationControl.Properties.AccessibleDescription = null;
            this.saturationControl.Properties.AccessibleName = null;
            this.saturationControl.Properties.AutoHeight = ((bool)(resources.GetObject("saturationControl.Properties.AutoHeight")));
            this.saturationControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.saturationControl.Properties.IsFloatValue = false;
            this.saturationControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("saturationControl.Properties.Mask.AutoComplete")));
            this.saturationControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("saturationControl.Properties.Mask.BeepOnError")));
            this.saturationControl.Properties.Mask.EditMask = resources.GetString("saturationControl.Properties.Mask.EditMask");
            this.saturationControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("saturationControl.Properties.Mask.IgnoreMaskBlank")));
            this.saturationControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("saturationControl.Properties.Mask.MaskType")));
            this.saturationControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("saturationControl.Properties.Mask.PlaceHolder")));
            this.saturationControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("saturationControl.Properties.Mask.SaveLiteral")));
            this.saturationControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("saturationControl.Properties.Mask.ShowPlaceHolders")));
            this.saturationControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("saturationControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.saturationControl.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.saturationControl.Properties.NullValuePrompt = resources.GetString("saturationControl.Properties.NullValuePrompt");
            this.saturationControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("saturationControl.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // mainAngleControl
            // 
            resources.ApplyResources(this.mainAngleControl, "mainAngleControl");
            this.mainAngleControl.BackgroundImage = null;
            this.mainAngleControl.Name = "mainAngleControl";
            this.mainAngleControl.Properties.AccessibleDescription = null;
            this.mainAngleControl.Properties.AccessibleName = null;
            this.mainAngleControl.Properties.AutoHeight = ((bool)(resources.GetObject("mainAngleControl.Properties.AutoHeight")));
            this.mainAngleControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mainAngleControl.Properties.IsFloatValue = false;
            this.mainAngleControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mainAngleControl.Properties.Mask.AutoComplete")));
            this.mainAngleControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mainAngleControl.Properties.Mask.BeepOnError")));
            this.mainAngleControl.Properties.Mask.EditMask = resources.GetString("mainAngleControl.Properties.Mask.EditMask");
            this.mainAngleControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mainAngleControl.Properties.Mask.IgnoreMaskBlank")));
            this.mainAngleControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mainAngleControl.Properties.Mask.MaskType")));
            this.mainAngleControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mainAngleControl.Properties.Mask.PlaceHolder")));
            this.mainAngleControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mainAngleControl.Properties.Mask.SaveLiteral")));
            this.mainAngleControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mainAngleControl.Properties.Mask.ShowPlaceHolders")));
            this.mainAngleControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mainAngleControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mainAngleControl.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.mainAngleControl.Properties.NullValuePrompt = resources.GetString("mainAngleControl.Properties.NullValuePrompt");
            this.mainAngleControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mainAngleControl.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.AccessibleDescription = null;
            this.lineUserControl1.AccessibleName = null;
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.BackgroundImage = null;
            this.lineUserControl1.Name = "lineUserControl1";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonReset
            // 
            this.buttonReset.AccessibleDescription = null;
            this.buttonReset.AccessibleName = null;
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.BackgroundImage = null;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // AdvancedThemeColorSuggestionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.designColorsPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedThemeColorSuggestionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AdvancedThemeColorSuggestionForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedThemeColorSuggestionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.designColorsPanelControl)).EndInit();
            this.designColorsPanelControl.ResumeLayout(false);
            this.designColorsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomDeltaAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomSaturation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomLight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomMainAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaAngleControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainAngleControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl designColorsPanelControl;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private NorvoFen.RuntimeGui.MiscControls.LineUserControl lineUserControl1;
        private DevExpress.XtraEditors.SpinEdit lightControl;
        private DevExpress.XtraEditors.SpinEdit deltaAngleControl;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit saturationControl;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit mainAngleControl;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton buttonReset;
        private DevExpress.XtraEditors.CheckEdit chkRandomDeltaAngle;
        private DevExpress.XtraEditors.CheckEdit chkRandomSaturation;
        private DevExpress.XtraEditors.CheckEdit chkRandomLight;
        private DevExpress.XtraEditors.CheckEdit chkRandomMainAngle;
    }
}
