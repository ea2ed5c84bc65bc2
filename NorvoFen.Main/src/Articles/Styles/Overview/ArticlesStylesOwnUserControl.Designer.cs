using System;
using System.ComponentModel;

using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomButtonEdit;
using SolsaRel.Skinning.CustomGrid;

namespace NorvoFen.Main.Articles.Styles.Overview
{
    partial class ArticlesStylesOwnUserControl
    {
        #region Component

        private IContainer components;
        private MyGridControl stylesGridControl;
        private MyGridView stylesGridView;
        private MySimpleButton buttonCopy;
        private MySimpleButton buttonDelete;
        private MySimpleButton buttonNew;
        private MySimpleButton buttonEdit;
        
        private DevExpress.XtraGrid.Columns.GridColumn rootCategoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn locationGridColumn;

        private System.Windows.Forms.Timer filterTimer;
        private MyButtonEdit filterTextBox;
        private MySimpleButton buttonFolder;

        #endregion
        
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject editorButtonImageOptions43 = new DevExpress.Utils.SerializableAppearanceObject();
            filterTimer = new System.Windows.Forms.Timer(components);
            buttonFolder = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            filterTextBox = new SolsaRel.Skinning.CustomButtonEdit.MyButtonEdit();
            stylesGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
            stylesGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
            rootCategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            locationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            buttonCopy = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonDelete = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonNew = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            buttonEdit = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            (filterTextBox as System.ComponentModel.ISupportInitialize).BeginInit();
            (filterTextBox.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (stylesGridControl as System.ComponentModel.ISupportInitialize).BeginInit();
            (stylesGridView as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // filterTimer
            // 
            filterTimer.Tick += new EventHandler(filterTimer_Tick);
            // 
            // buttonFolder
            // 
            buttonFolder.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonFolder.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonFolder.Appearance.Options.UseFont = true;
            buttonFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonFolder.Location = new System.Drawing.Point(544, 140);
            buttonFolder.Name = "buttonFolder";
            buttonFolder.Size = new System.Drawing.Size(93, 28);
            buttonFolder.TabIndex = 6;
            buttonFolder.Text = "&Ordner";
            buttonFolder.WantDrawFocusRectangle = true;
            buttonFolder.Click += new System.EventHandler(buttonFolder_Click);
            // 
            // filterTextBox
            // 
            filterTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            filterTextBox.CueText = "Filter";
            filterTextBox.Location = new System.Drawing.Point(0, 339);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            filterTextBox.Properties.Appearance.Options.UseFont = true;
            filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            filterTextBox.Properties.AutoHeight = false;
            editorButtonImageOptions43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            editorButtonImageOptions43.Options.UseForeColor = true;
            editorButtonImageOptions43.Options.UseTextOptions = true;
            filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), editorButtonImageOptions43, "", null, null, true) });
            filterTextBox.Properties.NullValuePrompt = null;
            filterTextBox.Size = new System.Drawing.Size(536, 30);
            filterTextBox.TabIndex = 1;
            filterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(filterTextBox_ButtonClick);
            filterTextBox.EditValueChanged += new EventHandler(filterTextBox_EditValueChanged);
            // 
            // stylesGridControl
            // 
            stylesGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            stylesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            stylesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            stylesGridControl.Location = new System.Drawing.Point(0, 0);
            stylesGridControl.MainView = stylesGridView;
            stylesGridControl.Name = "stylesGridControl";
            stylesGridControl.Size = new System.Drawing.Size(536, 332);
            stylesGridControl.TabIndex = 0;
            stylesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { stylesGridView });
            // 
            // stylesGridView
            // 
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
            stylesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { rootCategoryGridColumn, categoryGridColumn, nameGridColumn, locationGridColumn });
            stylesGridView.EmptyText = "Keine Elemente";
            stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            stylesGridView.GridControl = stylesGridControl;
            stylesGridView.GroupCount = 1;
            stylesGridView.GroupFormat = "[#image]{1} {2}";
            stylesGridView.Name = "stylesGridView";
            stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            stylesGridView.OptionsBehavior.Editable = false;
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
            stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(locationGridColumn, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraGrid.Columns.GridColumnSortInfo(nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            stylesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(stylesGridView_SelectionChanged);
            stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(stylesGridView_FocusedRowChanged);
            stylesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(stylesGridView_CustomColumnSort);
            stylesGridView.DoubleClick += new EventHandler(stylesGridView_DoubleClick);
            // 
            // rootCategoryGridColumn
            // 
            rootCategoryGridColumn.Caption = "Root category";
            rootCategoryGridColumn.FieldName = "RootCategoryName";
            rootCategoryGridColumn.Name = "rootCategoryGridColumn";
            rootCategoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // categoryGridColumn
            // 
            categoryGridColumn.Caption = "Kategorie";
            categoryGridColumn.FieldName = "CategoryName";
            categoryGridColumn.Name = "categoryGridColumn";
            categoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // nameGridColumn
            // 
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
            // 
            // locationGridColumn
            // 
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
            buttonCopy.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonCopy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonCopy.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonCopy.Appearance.Options.UseFont = true;
            buttonCopy.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCopy.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCopy.Location = new System.Drawing.Point(544, 105);
            buttonCopy.Name = "buttonCopy";
            buttonCopy.Size = new System.Drawing.Size(93, 28);
            buttonCopy.TabIndex = 5;
            buttonCopy.Text = "&Kopieren";
            buttonCopy.WantDrawFocusRectangle = true;
            buttonCopy.Click += new System.EventHandler(buttonCopy_Click);
            // 
            // buttonDelete
            // 
            buttonDelete.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonDelete.Appearance.Options.UseFont = true;
            buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonDelete.Location = new System.Drawing.Point(544, 70);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(93, 28);
            buttonDelete.TabIndex = 4;
            buttonDelete.Text = "&Löschen";
            buttonDelete.WantDrawFocusRectangle = true;
            buttonDelete.Click += new System.EventHandler(buttonDelete_Click);
            // 
            // buttonNew
            // 
            buttonNew.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonNew.Appearance.Options.UseFont = true;
            buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonNew.Location = new System.Drawing.Point(544, 0);
            buttonNew.Name = "buttonNew";
            buttonNew.Size = new System.Drawing.Size(93, 28);
            buttonNew.TabIndex = 2;
            buttonNew.Text = "&Neu";
            buttonNew.WantDrawFocusRectangle = true;
            buttonNew.Click += new System.EventHandler(buttonNew_Click);
            // 
            // buttonEdit
            // 
            buttonEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonEdit.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonEdit.Appearance.Options.UseFont = true;
            buttonEdit.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonEdit.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonEdit.Location = new System.Drawing.Point(544, 35);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new System.Drawing.Size(93, 28);
            buttonEdit.TabIndex = 3;
            buttonEdit.Text = "&Bearbeiten";
            buttonEdit.WantDrawFocusRectangle = true;
            buttonEdit.Click += new System.EventHandler(buttonEdit_Click);
            // 
            // ArticlesStylesOwnUserControl
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(buttonFolder);
            Controls.Add(filterTextBox);
            Controls.Add(stylesGridControl);
            Controls.Add(buttonCopy);
            Controls.Add(buttonDelete);
            Controls.Add(buttonNew);
            Controls.Add(buttonEdit);
            Name = "ArticlesStylesOwnUserControl";
            Size = new System.Drawing.Size(637, 369);
            Load += ArticlesStylesOwnUserControl_Load;
            (filterTextBox.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (filterTextBox as System.ComponentModel.ISupportInitialize).EndInit();
            (stylesGridControl as System.ComponentModel.ISupportInitialize).EndInit();
            (stylesGridView as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);

        }

        #endregion

    }
}
