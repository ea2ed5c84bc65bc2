namespace NorvoFen.Main.Tools.HyperLinkChecking
{
  partial class CheckHyperlinksResultWizardContentControl
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Die verwendeten Ressourcen säubern.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonDetailsDialog = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit();
      this.linksGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
      this.linksGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
      this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.buttonDeactivate = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      this.buttonGoto = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.buttonDetailsDialog.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.linksGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonDetailsDialog
      // 
      this.buttonDetailsDialog.AllowAutoWidth = true;
      this.buttonDetailsDialog.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonDetailsDialog.CausesValidation = false;
      this.buttonDetailsDialog.EditValue = "Details";
      this.buttonDetailsDialog.HoverColor = System.Drawing.Color.Empty;
      this.buttonDetailsDialog.Location = new System.Drawing.Point(466, 330);
      this.buttonDetailsDialog.Name = "buttonDetailsDialog";
      this.buttonDetailsDialog.Properties.AllowFocused = false;
      this.buttonDetailsDialog.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.buttonDetailsDialog.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.buttonDetailsDialog.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
      this.buttonDetailsDialog.Properties.Appearance.Options.UseBackColor = true;
      this.buttonDetailsDialog.Properties.Appearance.Options.UseFont = true;
      this.buttonDetailsDialog.Properties.Appearance.Options.UseForeColor = true;
      this.buttonDetailsDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.buttonDetailsDialog.Properties.ReadOnly = true;
      this.buttonDetailsDialog.Size = new System.Drawing.Size(47, 24);
      this.buttonDetailsDialog.TabIndex = 8;
      this.buttonDetailsDialog.TabStop = false;
      this.buttonDetailsDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonDetailsDialog_OpenLink);
      // 
      // linksGridControl
      // 
      this.linksGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.linksGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridControl.Location = new System.Drawing.Point(0, 0);
      this.linksGridControl.MainView = this.linksGridView;
      this.linksGridControl.Name = "linksGridControl";
      this.linksGridControl.Size = new System.Drawing.Size(513, 325);
      this.linksGridControl.TabIndex = 5;
      this.linksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.linksGridView});
      // 
      // linksGridView
      // 
      this.linksGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.linksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.descriptionGridColumn});
      this.linksGridView.EmptyText = "Keine Elemente";
      this.linksGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.linksGridView.GridControl = this.linksGridControl;
      this.linksGridView.Name = "linksGridView";
      this.linksGridView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
      this.linksGridView.OptionsBehavior.Editable = false;
      this.linksGridView.OptionsCustomization.AllowColumnMoving = false;
      this.linksGridView.OptionsCustomization.AllowFilter = false;
      this.linksGridView.OptionsCustomization.AllowGroup = false;
      this.linksGridView.OptionsCustomization.AllowQuickHideColumns = false;
      this.linksGridView.OptionsDetail.EnableMasterViewMode = false;
      this.linksGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.linksGridView.OptionsSelection.UseIndicatorForSelection = false;
      this.linksGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.linksGridView.OptionsView.EnableAppearanceOddRow = true;
      this.linksGridView.OptionsView.ShowGroupPanel = false;
      this.linksGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
      this.linksGridView.OptionsView.ShowIndicator = false;
      this.linksGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
      this.linksGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.linksGridView_RowCellStyle);
      this.linksGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.linksGridView_SelectionChanged);
      this.linksGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.linksGridView_FocusedRowChanged);
      this.linksGridView.DoubleClick += new System.EventHandler(this.linksGridView_DoubleClick);
      // 
      // nameGridColumn
      // 
      this.nameGridColumn.Caption = "Name";
      this.nameGridColumn.FieldName = "Name";
      this.nameGridColumn.Name = "nameGridColumn";
      this.nameGridColumn.Visible = true;
      this.nameGridColumn.VisibleIndex = 0;
      this.nameGridColumn.Width = 110;
      // 
      // descriptionGridColumn
      // 
      this.descriptionGridColumn.Caption = "Beschreibung";
      this.descriptionGridColumn.FieldName = "Description";
      this.descriptionGridColumn.MinWidth = 10;
      this.descriptionGridColumn.Name = "descriptionGridColumn";
      this.descriptionGridColumn.Visible = true;
      this.descriptionGridColumn.VisibleIndex = 1;
      this.descriptionGridColumn.Width = 110;
      // 
      // buttonDeactivate
      // 
      this.buttonDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonDeactivate.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.buttonDeactivate.Appearance.Options.UseFont = true;
      this.buttonDeactivate.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
      this.buttonDeactivate.AppearanceDisabled.Options.UseForeColor = true;
      this.buttonDeactivate.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
      this.buttonDeactivate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonDeactivate.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonDeactivate.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonDeactivate.Location = new System.Drawing.Point(99, 332);
      this.buttonDeactivate.Name = "buttonDeactivate";
      this.buttonDeactivate.Size = new System.Drawing.Size(113, 26);
      this.buttonDeactivate.TabIndex = 6;
      this.buttonDeactivate.Text = "INAKTIV SETZEN";
      this.buttonDeactivate.ToolTip = "Den ganzen Artikel, der den ungültigen Link enthält, deaktivieren";
      this.buttonDeactivate.WantDrawFocusRectangle = true;
      this.buttonDeactivate.Click += new System.EventHandler(this.buttonDeactivate_Click);
      // 
      // buttonGoto
      // 
      this.buttonGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.buttonGoto.Appearance.Options.UseFont = true;
      this.buttonGoto.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
      this.buttonGoto.AppearanceDisabled.Options.UseForeColor = true;
      this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonGoto.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
      this.buttonGoto.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
      this.buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
      this.buttonGoto.Location = new System.Drawing.Point(0, 332);
      this.buttonGoto.Name = "buttonGoto";
      this.buttonGoto.Size = new System.Drawing.Size(93, 26);
      this.buttonGoto.TabIndex = 7;
      this.buttonGoto.Text = "GEHE ZU";
      this.buttonGoto.WantDrawFocusRectangle = true;
      this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
      // 
      // CheckHyperlinksResultWizardContentControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.buttonDetailsDialog);
      this.Controls.Add(this.linksGridControl);
      this.Controls.Add(this.buttonDeactivate);
      this.Controls.Add(this.buttonGoto);
      this.Name = "CheckHyperlinksResultWizardContentControl";
      this.Size = new System.Drawing.Size(513, 358);
      ((System.ComponentModel.ISupportInitialize)(this.buttonDetailsDialog.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.linksGridView)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit buttonDetailsDialog;
    private ExtendedControls.Core.Skinning.CustomGrid.MyGridControl linksGridControl;
    private ExtendedControls.Core.Skinning.CustomGrid.MyGridView linksGridView;
    private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn descriptionGridColumn;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonDeactivate;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGoto;
    }
}
