using NorvoFen.Main.PageContent.Articles.Styles.Css;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditContainer
{
    partial class MainLeftLayoutSectionEditContainerUserControl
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
            this.containerInlineCssTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
            this.containerCssClassTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
            this.containerInlineCssLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.containerCssClassLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.containerTempControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            this.containerLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.expandCollapseButtonControl = new NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl();
            this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // containerInlineCssTextBox
            // 
            this.containerInlineCssTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerInlineCssTextBox.CueText = null;
            this.containerInlineCssTextBox.Location = new System.Drawing.Point(14, 129);
            this.containerInlineCssTextBox.Name = "containerInlineCssTextBox";
            this.containerInlineCssTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerInlineCssTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.containerInlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.containerInlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.containerInlineCssTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.containerInlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.containerInlineCssTextBox.Properties.AutoHeight = false;
            this.containerInlineCssTextBox.Properties.NullValuePrompt = null;
            this.containerInlineCssTextBox.Size = new System.Drawing.Size(237, 30);
            this.containerInlineCssTextBox.TabIndex = 6;
            this.containerInlineCssTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.containerInlineCssTextBox_KeyDown);
            this.containerInlineCssTextBox.Validated += new System.EventHandler(this.containerInlineCssTextBox_Validated);
            // 
            // containerCssClassTextBox
            // 
            this.containerCssClassTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerCssClassTextBox.CueText = null;
            this.containerCssClassTextBox.Location = new System.Drawing.Point(14, 73);
            this.containerCssClassTextBox.Name = "containerCssClassTextBox";
            this.containerCssClassTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerCssClassTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.containerCssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.containerCssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.containerCssClassTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.containerCssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.containerCssClassTextBox.Properties.AutoHeight = false;
            this.containerCssClassTextBox.Properties.NullValuePrompt = null;
            this.containerCssClassTextBox.Size = new System.Drawing.Size(237, 30);
            this.containerCssClassTextBox.TabIndex = 4;
            this.containerCssClassTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.containerCssClassTextBox_KeyDown);
            this.containerCssClassTextBox.Validated += new System.EventHandler(this.containerCssClassTextBox_Validated);
            // 
            // containerInlineCssLabel
            // 
            this.containerInlineCssLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerInlineCssLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.containerInlineCssLabel.Appearance.Options.UseFont = true;
            this.containerInlineCssLabel.Appearance.Options.UseForeColor = true;
            this.containerInlineCssLabel.IsGrayed = false;
            this.containerInlineCssLabel.Location = new System.Drawing.Point(14, 113);
            this.containerInlineCssLabel.Name = "containerInlineCssLabel";
            this.containerInlineCssLabel.Size = new System.Drawing.Size(55, 13);
            this.containerInlineCssLabel.TabIndex = 5;
            this.containerInlineCssLabel.Text = "&Inline-CSS:";
            // 
            // containerCssClassLabel
            // 
            this.containerCssClassLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerCssClassLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.containerCssClassLabel.Appearance.Options.UseFont = true;
            this.containerCssClassLabel.Appearance.Options.UseForeColor = true;
            this.containerCssClassLabel.IsGrayed = false;
            this.containerCssClassLabel.Location = new System.Drawing.Point(14, 57);
            this.containerCssClassLabel.Name = "containerCssClassLabel";
            this.containerCssClassLabel.Size = new System.Drawing.Size(57, 13);
            this.containerCssClassLabel.TabIndex = 3;
            this.containerCssClassLabel.Text = "CSS-&Klasse:";
            // 
            // containerTempControl
            // 
            this.containerTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.containerTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.containerTempControl.Appearance.Options.UseBackColor = true;
            this.containerTempControl.Appearance.Options.UseFont = true;
            this.containerTempControl.Appearance.Options.UseForeColor = true;
            this.containerTempControl.AutoScrollPositionX = 0;
            this.containerTempControl.AutoScrollPositionY = 0;
            this.containerTempControl.Location = new System.Drawing.Point(14, 32);
            this.containerTempControl.Margin = new System.Windows.Forms.Padding(0);
            this.containerTempControl.Name = "containerTempControl";
            this.containerTempControl.Size = new System.Drawing.Size(237, 14);
            this.containerTempControl.TabIndex = 2;
            // 
            // containerLabel
            // 
            this.containerLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.containerLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.containerLabel.Appearance.Options.UseFont = true;
            this.containerLabel.Appearance.Options.UseForeColor = true;
            this.containerLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.containerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.containerLabel.IsGrayed = false;
            this.containerLabel.Location = new System.Drawing.Point(14, 0);
            this.containerLabel.Name = "containerLabel";
            this.containerLabel.Size = new System.Drawing.Size(65, 19);
            this.containerLabel.TabIndex = 0;
            this.containerLabel.Text = "Container";
            this.containerLabel.Click += new System.EventHandler(this.containerLabel_Click);
            // 
            // expandCollapseButtonControl
            // 
            this.expandCollapseButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.expandCollapseButtonControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandCollapseButtonControl.ExpandCollapseState = NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseState.Collapsed;
            this.expandCollapseButtonControl.Location = new System.Drawing.Point(0, 4);
            this.expandCollapseButtonControl.Name = "expandCollapseButtonControl";
            this.expandCollapseButtonControl.Size = new System.Drawing.Size(12, 12);
            this.expandCollapseButtonControl.TabIndex = 7;
            this.expandCollapseButtonControl.TabStop = false;
            this.expandCollapseButtonControl.StateChanged += new System.EventHandler(this.expandCollapseButtonControl_StateChanged);
            // 
            // idLabel
            // 
            this.idLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.idLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.idLabel.Appearance.Options.UseFont = true;
            this.idLabel.Appearance.Options.UseForeColor = true;
            this.idLabel.Appearance.Options.UseTextOptions = true;
            this.idLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.idLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.idLabel.IsGrayed = true;
            this.idLabel.Location = new System.Drawing.Point(184, 0);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(67, 19);
            this.idLabel.TabIndex = 8;
            this.idLabel.Text = "ID {ID}";
            this.idLabel.Visible = false;
            // 
            // MainLeftLayoutSectionEditContainerUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.expandCollapseButtonControl);
            this.Controls.Add(this.containerInlineCssTextBox);
            this.Controls.Add(this.containerCssClassTextBox);
            this.Controls.Add(this.containerInlineCssLabel);
            this.Controls.Add(this.containerCssClassLabel);
            this.Controls.Add(this.containerTempControl);
            this.Controls.Add(this.containerLabel);
            this.Name = "MainLeftLayoutSectionEditContainerUserControl";
            this.Size = new System.Drawing.Size(251, 159);
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        private InlineCssTextEditBase containerInlineCssTextBox;
        private CssClassTextEditBase containerCssClassTextBox;
        private MyLabelSmallControl containerInlineCssLabel;
        private MyLabelSmallControl containerCssClassLabel;
        private NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl containerTempControl;
        private MyLabelBoldControl containerLabel;
        private NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl expandCollapseButtonControl;
        private MyLabelControl idLabel;
    }
}
