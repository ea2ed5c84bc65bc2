/*
 * Builds the wizard page where the user sets the title, subtitle, cover page, headline numbering
 * and the numbering start level for printing a website. InitiallyFillLists loads the controls from
 * the project's dynamic settings, then falls back to global attributes and the project title.
 * Persist writes the values back, and FillInfos copies them into a WebsitePrintingInformation.
 * DoUpdateUI shows the starting-level label and spin control only while headline numbering is
 * checked. Every edit handler requests a UI update through PerformUpdateUI.
 */
using System;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Printing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using EltaTor.Common;

namespace NorvoFen.Main.Printing
{
    public class WebsitePrintingWelcomeWizardPageContentControl : DevExpressXtraUserControlBase
    {
        //############################################################################
        #region private fields
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit subTitleTextBox;
        /// <summary>
        /// Integer spin control limited to 1 through 6. The designer starts it at 1 and hidden.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit statingLevelControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit titleTextBox;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl startingLevelLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        /// <summary>
        /// Its checked state decides whether the starting-level label and spin control are visible.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit enumerateHeadlinesTextEdit;
        /// <summary>
        /// The designer sets this checked, so cover page on is the value passed as the fallback
        /// argument on first load.
        /// </summary>
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit insertCoverPageCheckBox;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        #endregion

        //############################################################################
        #region construction
        public WebsitePrintingWelcomeWizardPageContentControl()
        {
            InitializeComponent();
        }
        #endregion

        //############################################################################
        #region public methods
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // No update runs in the designer, while the application exits, or when the controller
            // declines this update request.
            if (DesignModeHelper.IsDesignMode) return;
            if (AppHost.MainHost.Instance.IsExiting) return;
            if (!this.UuiController.ShouldProcess(information)) return;
            base.DoUpdateUI(information);

            // The chained assignment gives the label and the spin control the same visibility,
            // both taken from the numbering check box.
            this.startingLevelLabel.Visible = this.statingLevelControl.Visible = enumerateHeadlinesTextEdit.Checked;
        }
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            var proj = MainHost.Instance.Project;

            // The stored title is read first, with the web_name attribute passed as
            // ConvertHelper's second argument.
            this.titleTextBox.Text = ConvertHelper.ToString
                (proj.SettingsDynamic.RetrieveValue("printing.titleTextBox.Text"), proj.AttributeManager.GetGlobalAttribute("web_name", string.Empty, true, true));

            // If the text is still empty, it falls back to web_name and then to the project's
            // general title, in that order.
            if (string.IsNullOrEmpty(this.titleTextBox.Text))
                this.titleTextBox.Text = proj.AttributeManager.GetGlobalAttribute("web_name", string.Empty, true, true);
            if (string.IsNullOrEmpty(this.titleTextBox.Text))
                this.titleTextBox.Text = proj.SettingsGeneral.Title;

            // The subtitle follows the same pattern, using the web_name_slogan attribute.
            this.subTitleTextBox.Text = ConvertHelper.ToString
                (proj.SettingsDynamic.RetrieveValue("printing.subTitleTextBox.Text"), proj.AttributeManager.GetGlobalAttribute("web_name_slogan", string.Empty, true, true));

            if (string.IsNullOrEmpty(this.titleTextBox.Text))
                this.subTitleTextBox.Text = proj.AttributeManager.GetGlobalAttribute("web_name_slogan", string.Empty, true, true);

            // Each control's current, designer-set state is passed as the second argument.
            this.insertCoverPageCheckBox.Checked = ConvertHelper.ToBoolean
                (proj.SettingsDynamic.RetrieveValue("insertCoverPageCheckBox.Checked"), this.insertCoverPageCheckBox.Checked);
            this.enumerateHeadlinesTextEdit.Checked = ConvertHelper.ToBoolean
                (proj.SettingsDynamic.RetrieveValue("enumerateHeadlinesTextEdit.Checked"), this.enumerateHeadlinesTextEdit.Checked);
            this.statingLevelControl.Value = ConvertHelper.ToInt32
                (proj.SettingsDynamic.RetrieveValue("statingLevelControl.Value"), (int)this.statingLevelControl.Value);
        }

        /// <summary>
        /// Stores null instead of a title equal to a default (the project title or web_name), so a
        /// title is kept only when it differs from both. The trimmed text is compared with
        /// untrimmed defaults.
        /// </summary>
        public void Persist()
        {
            var proj = MainHost.Instance.Project;

            // Titel:
            if (this.titleTextBox.Text.Trim() == (proj.SettingsGeneral.Title ?? string.Empty))
                proj.SettingsDynamic.PersistValue("printing.titleTextBox.Text", null);
            else if (this.titleTextBox.Text.Trim() == (proj.AttributeManager.GetGlobalAttribute("web_name", string.Empty, true, true) ?? string.Empty))
                proj.SettingsDynamic.PersistValue("printing.titleTextBox.Text", null);
            else proj.SettingsDynamic.PersistValue("printing.titleTextBox.Text", this.titleTextBox.Text.Trim());

            // Null is stored when the subtitle equals the slogan. For example, with slogan
            // "Fresh", a box holding " Fresh " trims to "Fresh" and stores null.
            proj.SettingsDynamic.PersistValue("printing.subTitleTextBox.Text", 
                this.subTitleTextBox.Text.Trim() == (proj.AttributeManager.GetGlobalAttribute("web_name_slogan", string.Empty, true, true) ?? string.Empty) ? null : this.subTitleTextBox.Text.Trim());

            // These three keys lack the "printing." prefix and must match the keys read in
            // InitiallyFillLists.
            proj.SettingsDynamic.PersistValue("insertCoverPageCheckBox.Checked", this.insertCoverPageCheckBox.Checked);
            proj.SettingsDynamic.PersistValue("enumerateHeadlinesTextEdit.Checked", this.enumerateHeadlinesTextEdit.Checked);
            proj.SettingsDynamic.PersistValue("statingLevelControl.Value", (int)this.statingLevelControl.Value);
        }

        /// <summary>
        /// PrintWholeWebsite and InsertPageBreaks are always set to true. The remaining values are
        /// copied from the controls and the logging manager.
        /// </summary>
        public void FillInfos(WebsitePrintingInformation infos)
        {
            infos.PrintWholeWebsite = true;
            infos.InsertPageBreaks = true;
            infos.EnumerateHeadlines = this.enumerateHeadlinesTextEdit.Checked;
            infos.UseProfiler = LogFileManager.ProfilerInfos;

            // The spin control holds whole numbers 1 to 6, so the cast keeps the value. For
            // example, 2 becomes 2.
            infos.HeadlineStartsAtLevel = (int)this.statingLevelControl.Value;
            // Surrounding spaces are trimmed, as in Persist.
            infos.Title = this.titleTextBox.Text.Trim();
            infos.Subtitle = this.subTitleTextBox.Text.Trim();
            infos.InsertCoverPage = this.insertCoverPageCheckBox.Checked;
            infos.LoggingInfos = NorvoFen.Main.Logging.LogFileManager.LoggingInfos;
        }
        /// <summary>
        /// Focuses the title box and places the caret after its last character. For "Home",
        /// SelectionStart becomes 4.
        /// </summary>
        public void NotifySelectedPageChanged()
        {
            this.titleTextBox.Focus();
            this.titleTextBox.SelectionStart = this.titleTextBox.Text.Length;
        }
        public void NotifyShown()
        {
            this.titleTextBox.Focus();
            this.titleTextBox.SelectionStart = this.titleTextBox.Text.Length;
        }
        #endregion

        /// <summary>
        /// The edit handlers all request a UI refresh with a null information argument.
        /// </summary>
        private void titleTextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
        private void insertCoverPageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
        private void enumerateHeadlinesTextEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
        private void subTitleTextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
        private void statingLevelControl_EditValueChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not during
            // finalization.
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
            this.subTitleTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.statingLevelControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
            this.titleTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.startingLevelLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.enumerateHeadlinesTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.insertCoverPageCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.subTitleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTitleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statingLevelControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statingLevelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumerateHeadlinesTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertCoverPageCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // subTitleTextBox
            this.subTitleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.subTitleTextBox.CueText = null;
            this.subTitleTextBox.Location = new System.Drawing.Point(0, 59);
            this.subTitleTextBox.Name = "subTitleTextBox";
            this.subTitleTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.subTitleTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.subTitleTextBox.Properties.Appearance.Options.UseFont = true;
            this.subTitleTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.subTitleTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.subTitleTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.subTitleTextBox.Properties.AutoHeight = false;
            this.subTitleTextBox.Properties.NullValuePrompt = null;
            this.subTitleTextBox.Size = new System.Drawing.Size(343, 30);
            this.subTitleTextBox.TabIndex = 9;
            this.subTitleTextBox.EditValueChanged += new System.EventHandler(this.subTitleTextBox_EditValueChanged);
            // statingLevelControl
            this.statingLevelControl.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.statingLevelControl.Location = new System.Drawing.Point(154, 148);
            this.statingLevelControl.Name = "statingLevelControl";
            this.statingLevelControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.statingLevelControl.Properties.Appearance.Options.UseFont = true;
            this.statingLevelControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.statingLevelControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.statingLevelControl.Properties.AutoHeight = false;
            this.statingLevelControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.statingLevelControl.Properties.IsFloatValue = false;
            this.statingLevelControl.Properties.Mask.EditMask = "N00";
            this.statingLevelControl.Properties.MaxValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.statingLevelControl.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.statingLevelControl.Size = new System.Drawing.Size(49, 30);
            this.statingLevelControl.TabIndex = 13;
            this.statingLevelControl.Visible = false;
            this.statingLevelControl.EditValueChanged += new System.EventHandler(this.statingLevelControl_EditValueChanged);
            // titleTextBox
            this.titleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.titleTextBox.CueText = null;
            this.titleTextBox.Location = new System.Drawing.Point(0, 22);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.titleTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.titleTextBox.Properties.Appearance.Options.UseFont = true;
            this.titleTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.titleTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.titleTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.titleTextBox.Properties.AutoHeight = false;
            this.titleTextBox.Properties.NullValuePrompt = null;
            this.titleTextBox.Size = new System.Drawing.Size(343, 30);
            this.titleTextBox.TabIndex = 8;
            this.titleTextBox.EditValueChanged += new System.EventHandler(this.titleTextBox_EditValueChanged);
            // startingLevelLabel
            this.startingLevelLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.startingLevelLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.startingLevelLabel.Appearance.Options.UseFont = true;
            this.startingLevelLabel.Appearance.Options.UseForeColor = true;
            this.startingLevelLabel.IsGrayed = false;
            this.startingLevelLabel.Location = new System.Drawing.Point(25, 153);
            this.startingLevelLabel.Name = "startingLevelLabel";
            this.startingLevelLabel.Size = new System.Drawing.Size(121, 19);
            this.startingLevelLabel.TabIndex = 12;
            this.startingLevelLabel.Text = "Beginnend in Ebene";
            this.startingLevelLabel.Visible = false;
            // myLabelControl1
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            this.myLabelControl1.Appearance.Options.UseForeColor = true;
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(0, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(28, 19);
            this.myLabelControl1.TabIndex = 7;
            this.myLabelControl1.Text = "Titel:";
            // enumerateHeadlinesTextEdit
            this.enumerateHeadlinesTextEdit.Location = new System.Drawing.Point(0, 122);
            this.enumerateHeadlinesTextEdit.Name = "enumerateHeadlinesTextEdit";
            this.enumerateHeadlinesTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.enumerateHeadlinesTextEdit.Properties.Appearance.Options.UseFont = true;
            this.enumerateHeadlinesTextEdit.Properties.AutoWidth = true;
            this.enumerateHeadlinesTextEdit.Properties.Caption = "Überschriften nummerieren (1.1, 1.2, ...)";
            this.enumerateHeadlinesTextEdit.Size = new System.Drawing.Size(264, 19);
            this.enumerateHeadlinesTextEdit.TabIndex = 11;
            this.enumerateHeadlinesTextEdit.CheckedChanged += new System.EventHandler(this.enumerateHeadlinesTextEdit_CheckedChanged);
            // insertCoverPageCheckBox
            this.insertCoverPageCheckBox.EditValue = true;
            this.insertCoverPageCheckBox.Location = new System.Drawing.Point(0, 96);
            this.insertCoverPageCheckBox.Name = "insertCoverPageCheckBox";
            this.insertCoverPageCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.insertCoverPageCheckBox.Properties.Appearance.Options.UseFont = true;
            this.insertCoverPageCheckBox.Properties.AutoWidth = true;
            this.insertCoverPageCheckBox.Properties.Caption = "Titelseite einfügen";
            this.insertCoverPageCheckBox.Size = new System.Drawing.Size(133, 19);
            this.insertCoverPageCheckBox.TabIndex = 10;
            this.insertCoverPageCheckBox.CheckedChanged += new System.EventHandler(this.insertCoverPageCheckBox_CheckedChanged);
            // WebsitePrintingWelcomeWizardPageContentControl
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, 
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.subTitleTextBox);
            this.Controls.Add(this.statingLevelControl);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.startingLevelLabel);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.enumerateHeadlinesTextEdit);
            this.Controls.Add(this.insertCoverPageCheckBox);
            this.Name = "WebsitePrintingWelcomeWizardPageContentControl";
            this.Size = new System.Drawing.Size(343, 192);
            ((System.ComponentModel.ISupportInitialize)(this.subTitleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTitleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statingLevelControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statingLevelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumerateHeadlinesTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertCoverPageCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
