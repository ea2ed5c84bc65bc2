using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace NorvoFen.Main.PageContent.Articles.Styles.Overview
{
    partial class ArticlesStylesOwnUserControl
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
            this.components = new System.ComponentModel.Container();
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonFolder = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            this.stylesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.stylesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.rootCategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.locationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonCopy = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonNew = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // buttonFolder
            // 
            this.buttonFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonFolder.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonFolder.Appearance.Options.UseFont = true;
            buttonFolder.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonFolder.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonFolder.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFolder.Location = new System.Drawing.Point(544, 132);
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.Size = new System.Drawing.Size(93, 26);
            this.buttonFolder.TabIndex = 6;
            this.buttonFolder.Text = "&ORDNER";
            this.buttonFolder.WantDrawFocusRectangle = true;
            buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(0, 339);
            this.filterTextBox.Name = "filterTextBox";
            filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67))))); 
            filterTextBox.Properties.Appearance.Options.UseFont = true;
            filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            filterTextBox.Properties.AutoHeight = false;            
            EditorButtonImageOptions ebio1 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject sao1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject sao2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject sao3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject sao4 = new DevExpress.Utils.SerializableAppearanceObject();
            sao1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            sao1.Options.UseForeColor = true;
            sao1.Options.UseTextOptions = true;
            sao2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            sao2.Options.UseForeColor = true;
            sao2.Options.UseTextOptions = true;
            sao3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            sao3.Options.UseForeColor = true;
            sao3.Options.UseTextOptions = true;
            sao4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            sao4.Options.UseForeColor = true;
            sao4.Options.UseTextOptions = true;
            filterTextBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Delete, "", -1, true, false, false, ebio1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), sao1, sao2, sao3, sao4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            filterTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Size = new System.Drawing.Size(536, 30);
            this.filterTextBox.TabIndex = 1;            
            this.filterTextBox.ButtonClick += new ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // stylesGridControl
            // 
            this.stylesGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            stylesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            stylesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);            
            this.stylesGridControl.Location = new System.Drawing.Point(0, 0);
            stylesGridControl.MainView = stylesGridView;
            this.stylesGridControl.Name = "stylesGridControl";
            this.stylesGridControl.Size = new System.Drawing.Size(536, 332);
            this.stylesGridControl.TabIndex = 0;            
            stylesGridControl.ViewCollection.AddRange(new BaseView[] { stylesGridView });
            stylesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);            
            stylesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);            
            stylesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);            
            stylesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);            
            stylesGridView.Columns.AddRange(new GridColumn[] { rootCategoryGridColumn, categoryGridColumn, nameGridColumn, locationGridColumn });
            this.stylesGridView.EmptyText = "Keine Elemente";
            stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            stylesGridView.GridControl = this.stylesGridControl;
            stylesGridView.GroupCount = 1;
            stylesGridView.GroupFormat = "[#image]{1} {2}";
            this.stylesGridView.Name = "stylesGridView";            
            stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.stylesGridView.OptionsBehavior.Editable = false;
            stylesGridView.OptionsCustomization.AllowFilter = false;
            stylesGridView.OptionsCustomization.AllowGroup = false;
            stylesGridView.OptionsCustomization.AllowSort = false;            
            stylesGridView.OptionsDetail.EnableMasterViewMode = false;
            stylesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            stylesGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            stylesGridView.OptionsView.EnableAppearanceEvenRow = true;
            stylesGridView.OptionsView.EnableAppearanceOddRow = true;
            stylesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            stylesGridView.OptionsView.ShowColumnHeaders = false;
            stylesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            stylesGridView.OptionsView.ShowGroupPanel = false;
            stylesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            stylesGridView.OptionsView.ShowIndicator = false;
            stylesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.locationGridColumn, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            stylesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.stylesGridView_SelectionChanged);
            stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.stylesGridView_FocusedRowChanged);
            stylesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.stylesGridView_CustomColumnSort);
            stylesGridView.DoubleClick += new System.EventHandler(this.stylesGridView_DoubleClick);
            rootCategoryGridColumn.Caption = "Root category";
            rootCategoryGridColumn.FieldName = "RootCategoryName";
            rootCategoryGridColumn.Name = "rootCategoryGridColumn";
            rootCategoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;            
            categoryGridColumn.Caption = "Kategorie";
            categoryGridColumn.FieldName = "CategoryName";
            categoryGridColumn.Name = "categoryGridColumn";
            categoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;            
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.OptionsColumn.AllowEdit = false;
            nameGridColumn.OptionsColumn.AllowMove = false;
            nameGridColumn.OptionsColumn.AllowShowHide = false;
            nameGridColumn.OptionsColumn.AllowSize = false;
            nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            nameGridColumn.OptionsColumn.ReadOnly = true;
            nameGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            nameGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 429;
            locationGridColumn.Caption = "Woher?";
            locationGridColumn.FieldName = "Scope";
            locationGridColumn.Name = "locationGridColumn";
            locationGridColumn.OptionsColumn.AllowEdit = false;
            locationGridColumn.OptionsColumn.AllowMove = false;
            locationGridColumn.OptionsColumn.AllowShowHide = false;
            locationGridColumn.OptionsColumn.AllowSize = false;
            locationGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            locationGridColumn.OptionsColumn.FixedWidth = true;
            locationGridColumn.OptionsColumn.ReadOnly = true;
            locationGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            locationGridColumn.Width = 100;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCopy.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonCopy.Appearance.Options.UseFont = true;
            buttonCopy.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonCopy.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCopy.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCopy.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCopy.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCopy.Location = new System.Drawing.Point(544, 99);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(93, 26);
            this.buttonCopy.TabIndex = 5;
            this.buttonCopy.Text = "&KOPIEREN";
            this.buttonCopy.WantDrawFocusRectangle = true;
            buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonDelete.Appearance.Options.UseFont = true;
            buttonDelete.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonDelete.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(544, 66);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(93, 26);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "&LÖSCHEN";
            this.buttonDelete.WantDrawFocusRectangle = true;
            buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonNew.Appearance.Options.UseFont = true;
            buttonNew.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonNew.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonNew.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(544, 0);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(93, 26);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "&NEU";
            this.buttonNew.WantDrawFocusRectangle = true;
            buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonEdit.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonEdit.Appearance.Options.UseFont = true;
            buttonEdit.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            buttonEdit.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonEdit.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonEdit.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.Location = new System.Drawing.Point(544, 33);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(93, 26);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "&BEARBEITEN";
            this.buttonEdit.WantDrawFocusRectangle = true;
            buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // ArticlesStylesOwnUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.stylesGridControl);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEdit);
            this.Name = "ArticlesStylesOwnUserControl";
            this.Size = new System.Drawing.Size(637, 369);
            this.Load += new System.EventHandler(this.ArticlesStylesOwnUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.Timer filterTimer;
        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonFolder;
        private ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit filterTextBox;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridControl stylesGridControl;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridView stylesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn rootCategoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn locationGridColumn;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCopy;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonDelete;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNew;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonEdit;
    }
}
