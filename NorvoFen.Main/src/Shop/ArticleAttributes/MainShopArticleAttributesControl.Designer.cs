namespace NorvoFen.Main.Shop.ArticleAttributes
{
    partial class MainShopArticleAttributesControl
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
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            buttonNew2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            attributesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            attributesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(components);
            filterTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)filterTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)filterTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)attributesGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)attributesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contextPopupMenu).BeginInit();
            SuspendLayout();
            // 
            // buttonNew2
            // 
            buttonNew2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonNew2.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            buttonNew2.Appearance.Options.UseFont = true;
            buttonNew2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            buttonNew2.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonNew2.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonNew2.Location = new System.Drawing.Point(0, 0);
            buttonNew2.Name = "buttonNew2";
            buttonNew2.Size = new System.Drawing.Size(120, 26);
            buttonNew2.TabIndex = 0;
            buttonNew2.Text = "Neues Attribut";
            buttonNew2.WantDrawFocusRectangle = true;
            buttonNew2.Click += buttonNew_Click;
            // 
            // filterTextBox
            // 
            filterTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            filterTextBox.CueText = "Filter";
            filterTextBox.Location = new System.Drawing.Point(0, 326);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            filterTextBox.Properties.Appearance.Options.UseFont = true;
            filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true) });
            filterTextBox.Properties.NullValuePrompt = null;
            filterTextBox.Properties.ButtonClick += filterTextBox_Properties_ButtonClick;
            filterTextBox.Size = new System.Drawing.Size(409, 30);
            filterTextBox.TabIndex = 2;
            filterTextBox.EditValueChanged += filterTextBox_EditValueChanged;
            // 
            // attributesGridControl
            // 
            attributesGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            attributesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridControl.Location = new System.Drawing.Point(0, 46);
            attributesGridControl.MainView = attributesGridView;
            attributesGridControl.Name = "attributesGridControl";
            attributesGridControl.Size = new System.Drawing.Size(409, 273);
            attributesGridControl.TabIndex = 1;
            attributesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { attributesGridView });
            // 
            // attributesGridView
            // 
            attributesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            attributesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { nameGridColumn, gridColumn1 });
            attributesGridView.EmptyText = "Keine Elemente";
            attributesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            attributesGridView.GridControl = attributesGridControl;
            attributesGridView.GroupFormat = "[#image]{1} {2}";
            attributesGridView.Name = "attributesGridView";
            attributesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            attributesGridView.OptionsBehavior.Editable = false;
            attributesGridView.OptionsCustomization.AllowColumnMoving = false;
            attributesGridView.OptionsCustomization.AllowFilter = false;
            attributesGridView.OptionsCustomization.AllowGroup = false;
            attributesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            attributesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            attributesGridView.OptionsSelection.MultiSelect = true;
            attributesGridView.OptionsSelection.UseIndicatorForSelection = false;
            attributesGridView.OptionsView.EnableAppearanceEvenRow = true;
            attributesGridView.OptionsView.EnableAppearanceOddRow = true;
            attributesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            attributesGridView.OptionsView.ShowGroupPanel = false;
            attributesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            attributesGridView.OptionsView.ShowIndicator = false;
            attributesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            attributesGridView.WantHotTrack = true;
            attributesGridView.WantHoverMenuIcon = true;
            attributesGridView.NeedShowHoverMenu += attributesGridView_NeedShowHoverMenu;
            attributesGridView.SingleClick += attributesGridView_SingleClick;
            attributesGridView.PopupMenuShowing += attributesGridView_PopupMenuShowing;
            attributesGridView.SelectionChanged += attributesGridView_SelectionChanged;
            attributesGridView.FocusedRowChanged += attributesGridView_FocusedRowChanged;
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 152;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Typ";
            gridColumn1.FieldName = "Type";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { buttonEdit, buttonDelete });
            barManager.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(409, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 356);
            barDockControlBottom.Size = new System.Drawing.Size(409, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 356);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(409, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 356);
            // 
            // buttonEdit
            // 
            buttonEdit.Caption = "Bearbeiten";
            buttonEdit.Id = 15;
            buttonEdit.Name = "buttonEdit";
            buttonEdit.ItemClick += buttonEdit_ItemClick;
            // 
            // buttonDelete
            // 
            buttonDelete.Caption = "Löschen";
            buttonDelete.Id = 16;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ItemClick += buttonDelete_ItemClick;
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(buttonEdit), new DevExpress.XtraBars.LinkPersistInfo(buttonDelete) });
            contextPopupMenu.Manager = barManager;
            contextPopupMenu.Name = "contextPopupMenu";
            // 
            // filterTimer
            // 
            filterTimer.Tick += filterTimer_Tick;
            // 
            // MainShopArticleAttributesControl
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(buttonNew2);
            Controls.Add(filterTextBox);
            Controls.Add(attributesGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "MainShopArticleAttributesControl";
            Size = new System.Drawing.Size(409, 356);
            Load += MainShopArticleAttributesControl_Load;
            ((System.ComponentModel.ISupportInitialize)filterTextBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)filterTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)attributesGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)attributesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)contextPopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNew2;
        private ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit filterTextBox;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridControl attributesGridControl;
        private ExtendedControls.Core.Skinning.CustomGrid.MyGridView attributesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonEdit;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;
        private ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu contextPopupMenu;
        private System.Windows.Forms.Timer filterTimer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
