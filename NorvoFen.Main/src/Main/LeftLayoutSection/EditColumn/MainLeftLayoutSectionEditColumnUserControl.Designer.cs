namespace NorvoFen.Main.Main.LeftLayoutSection.EditColumn {
    using System.Windows.Forms;

    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
    using NorvoFen.Main.PageContent.Articles.Common.Main;
    using NorvoFen.Main.PageContent.Articles.Styles.Css;

    partial class MainLeftLayoutSectionEditColumnUserControl
    {
        private System.ComponentModel.IContainer components;

        private ArticleSurfaceEditorUserControl columnTempControl;

        private MyLabelBoldControl columnLabel;

        private ExpandCollapseButtonControl expandCollapseButtonControl;

        private MyLabelSmallControl columnInlineCssLabel;

        private MyLabelSmallControl columnCssClassLabel;

        private CssClassTextEditBase columnCssClassTextBox;

        private InlineCssTextEditBase columnInlineCssTextBox;

        private MyLabelControl idLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region  Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            columnInlineCssTextBox = new InlineCssTextEditBase();
            columnCssClassTextBox = new CssClassTextEditBase();
            columnInlineCssLabel = new MyLabelSmallControl();
            columnCssClassLabel = new MyLabelSmallControl();
            columnTempControl = new ArticleSurfaceEditorUserControl();
            columnLabel = new MyLabelBoldControl();
            expandCollapseButtonControl = new ExpandCollapseButtonControl();
            idLabel = new MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)columnInlineCssTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnInlineCssTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnCssClassTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnCssClassTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // columnInlineCssTextBox
            // 
            columnInlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            columnInlineCssTextBox.CueText = null;
            columnInlineCssTextBox.Location = new System.Drawing.Point(14, 129);
            columnInlineCssTextBox.Name = "columnInlineCssTextBox";
            columnInlineCssTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnInlineCssTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            columnInlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            columnInlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            columnInlineCssTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            columnInlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            columnInlineCssTextBox.Properties.AutoHeight = false;
            columnInlineCssTextBox.Properties.NullValuePrompt = null;
            columnInlineCssTextBox.Size = new System.Drawing.Size(237, 30);
            columnInlineCssTextBox.TabIndex = 5;
            columnInlineCssTextBox.KeyDown += new KeyEventHandler(columnInlineCssTextBox_KeyDown);
            columnInlineCssTextBox.Validated += new System.EventHandler(columnInlineCssTextBox_Validated);
            // 
            // columnCssClassTextBox
            // 
            columnCssClassTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            columnCssClassTextBox.CueText = null;
            columnCssClassTextBox.Location = new System.Drawing.Point(14, 73);
            columnCssClassTextBox.Name = "columnCssClassTextBox";
            columnCssClassTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnCssClassTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            columnCssClassTextBox.Properties.Appearance.Options.UseFont = true;
            columnCssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            columnCssClassTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            columnCssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            columnCssClassTextBox.Properties.AutoHeight = false;
            columnCssClassTextBox.Properties.NullValuePrompt = null;
            columnCssClassTextBox.Size = new System.Drawing.Size(237, 30);
            columnCssClassTextBox.TabIndex = 3;
            columnCssClassTextBox.KeyDown += new KeyEventHandler(columnCssClassTextBox_KeyDown);
            columnCssClassTextBox.Validated += new System.EventHandler(columnCssClassTextBox_Validated);
            // 
            // columnInlineCssLabel
            // 
            columnInlineCssLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnInlineCssLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            columnInlineCssLabel.Appearance.Options.UseFont = true;
            columnInlineCssLabel.Appearance.Options.UseForeColor = true;
            columnInlineCssLabel.IsGrayed = false;
            columnInlineCssLabel.Location = new System.Drawing.Point(14, 113);
            columnInlineCssLabel.Name = "columnInlineCssLabel";
            columnInlineCssLabel.Size = new System.Drawing.Size(55, 13);
            columnInlineCssLabel.TabIndex = 4;
            columnInlineCssLabel.Text = "&Inline-CSS:";
            // 
            // columnCssClassLabel
            // 
            columnCssClassLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnCssClassLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            columnCssClassLabel.Appearance.Options.UseFont = true;
            columnCssClassLabel.Appearance.Options.UseForeColor = true;
            columnCssClassLabel.IsGrayed = false;
            columnCssClassLabel.Location = new System.Drawing.Point(14, 57);
            columnCssClassLabel.Name = "columnCssClassLabel";
            columnCssClassLabel.Size = new System.Drawing.Size(57, 13);
            columnCssClassLabel.TabIndex = 2;
            columnCssClassLabel.Text = "CSS-&Klasse:";
            // 
            // columnTempControl
            // 
            columnTempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            columnTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            columnTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            columnTempControl.Appearance.Options.UseBackColor = true;
            columnTempControl.Appearance.Options.UseFont = true;
            columnTempControl.Appearance.Options.UseForeColor = true;
            columnTempControl.AutoScrollPositionX = 0;
            columnTempControl.AutoScrollPositionY = 0;
            columnTempControl.Location = new System.Drawing.Point(14, 32);
            columnTempControl.Margin = new Padding(0);
            columnTempControl.Name = "columnTempControl";
            columnTempControl.Size = new System.Drawing.Size(237, 14);
            columnTempControl.TabIndex = 1;
            // 
            // columnLabel
            // 
            columnLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            columnLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            columnLabel.Appearance.Options.UseFont = true;
            columnLabel.Appearance.Options.UseForeColor = true;
            columnLabel.Cursor = Cursors.Hand;
            columnLabel.ImeMode = ImeMode.NoControl;
            columnLabel.IsGrayed = false;
            columnLabel.Location = new System.Drawing.Point(14, 0);
            columnLabel.Name = "columnLabel";
            columnLabel.Size = new System.Drawing.Size(42, 19);
            columnLabel.TabIndex = 0;
            columnLabel.Text = "Spalte";
            columnLabel.Click += new System.EventHandler(columnLabel_Click);
            // 
            // expandCollapseButtonControl
            // 
            expandCollapseButtonControl.BackColor = System.Drawing.Color.Transparent;
            expandCollapseButtonControl.Cursor = Cursors.Hand;
            expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Collapsed;
            expandCollapseButtonControl.Location = new System.Drawing.Point(0, 4);
            expandCollapseButtonControl.Name = "expandCollapseButtonControl";
            expandCollapseButtonControl.Size = new System.Drawing.Size(12, 12);
            expandCollapseButtonControl.TabIndex = 6;
            expandCollapseButtonControl.TabStop = false;
            expandCollapseButtonControl.StateChanged += new System.EventHandler(expandCollapseButtonControl_StateChanged);
            // 
            // idLabel
            // 
            idLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            idLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            idLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            idLabel.Appearance.Options.UseFont = true;
            idLabel.Appearance.Options.UseForeColor = true;
            idLabel.Appearance.Options.UseTextOptions = true;
            idLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            idLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            idLabel.IsGrayed = true;
            idLabel.Location = new System.Drawing.Point(184, 3);
            idLabel.Name = "idLabel";
            idLabel.Size = new System.Drawing.Size(67, 19);
            idLabel.TabIndex = 7;
            idLabel.Text = "ID {ID}";
            idLabel.Visible = false;
            // 
            // MainLeftLayoutSectionEditColumnUserControl
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(idLabel);
            Controls.Add(expandCollapseButtonControl);
            Controls.Add(columnInlineCssTextBox);
            Controls.Add(columnCssClassTextBox);
            Controls.Add(columnInlineCssLabel);
            Controls.Add(columnCssClassLabel);
            Controls.Add(columnTempControl);
            Controls.Add(columnLabel);
            Name = "MainLeftLayoutSectionEditColumnUserControl";
            Size = new System.Drawing.Size(251, 159);
            ((System.ComponentModel.ISupportInitialize)columnInlineCssTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnInlineCssTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnCssClassTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnCssClassTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void cssTextBox_EditValueChanged(object sender, System.EventArgs args)
        {
            notifyValueChanged(true);
        }

        #endregion
    }
}
