namespace NorvoFen.Main.Project.Deletion
{
    partial class DeleteUsedElementForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.infoLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            this.elementsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.elementsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.uiNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.formTopHorizontalLine = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.infoLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            this.infoLabel.Appearance.Options.UseFont = true;
            this.infoLabel.Appearance.Options.UseForeColor = true;
            this.infoLabel.Appearance.Options.UseTextOptions = true;
            this.infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.infoLabel.IsGrayed = false;
            this.infoLabel.Location = new System.Drawing.Point(16, 19);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(52, 19);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.Text = "<INFO>";
            // 
            // buttonGoto
            // 
            this.buttonGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonGoto.Appearance.Options.UseFont = true;
            this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonGoto.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonGoto.Location = new System.Drawing.Point(21, 9);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(93, 26);
            this.buttonGoto.TabIndex = 2;
            this.buttonGoto.Text = "&GEHE ZU";
            this.buttonGoto.WantDrawFocusRectangle = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(262, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(120, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(136, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "DENNOCH &LÖSCHEN";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.elementsGridControl);
            this.panelControl1.Controls.Add(this.infoLabel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(376, 275);
            this.panelControl1.TabIndex = 0;
            // 
            // elementsGridControl
            // 
            this.elementsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.elementsGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridControl.Location = new System.Drawing.Point(16, 51);
            this.elementsGridControl.MainView = this.elementsGridView;
            this.elementsGridControl.Name = "elementsGridControl";
            this.elementsGridControl.Size = new System.Drawing.Size(346, 204);
            this.elementsGridControl.TabIndex = 1;
            this.elementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.elementsGridView});
            // 
            // elementsGridView
            // 
            this.elementsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.uiNameGridColumn});
            this.elementsGridView.EmptyText = "Keine Elemente";
            this.elementsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.elementsGridView.GridControl = this.elementsGridControl;
            this.elementsGridView.Name = "elementsGridView";
            this.elementsGridView.OptionsBehavior.Editable = false;
            this.elementsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.elementsGridView.OptionsCustomization.AllowFilter = false;
            this.elementsGridView.OptionsCustomization.AllowGroup = false;
            this.elementsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.elementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.elementsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.elementsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.elementsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.elementsGridView.OptionsView.RowAutoHeight = true;
            this.elementsGridView.OptionsView.ShowColumnHeaders = false;
            this.elementsGridView.OptionsView.ShowGroupPanel = false;
            this.elementsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.elementsGridView.OptionsView.ShowIndicator = false;
            this.elementsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.elementsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.elementsGridView_SelectionChanged);
            this.elementsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.elementsGridView_FocusedRowChanged);
            this.elementsGridView.DoubleClick += new System.EventHandler(this.elementsGridView_DoubleClick);
            // 
            // uiNameGridColumn
            // 
            this.uiNameGridColumn.Caption = "Seite";
            this.uiNameGridColumn.FieldName = "UIName";
            this.uiNameGridColumn.Name = "uiNameGridColumn";
            this.uiNameGridColumn.Visible = true;
            this.uiNameGridColumn.VisibleIndex = 0;
            this.uiNameGridColumn.Width = 150;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Controls.Add(this.buttonGoto);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 276);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(376, 44);
            this.formBottomPanel1.TabIndex = 18;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(376, 1);
            this.formTopHorizontalLine.TabIndex = 19;
            // 
            // DeleteUsedElementForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(376, 320);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(382, 348);
            this.Name = "DeleteUsedElementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Löschen bestätigen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteUsedElementForm_FormClosing);
            this.Load += new System.EventHandler(this.DeleteUsedElementForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementsGridView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl infoLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGoto;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl elementsGridControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView elementsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn uiNameGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;
    }
}
