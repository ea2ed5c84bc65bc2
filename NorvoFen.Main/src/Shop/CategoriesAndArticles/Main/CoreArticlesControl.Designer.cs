using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    partial class CoreArticlesControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreArticlesControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            this.buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSetActiveInactive = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonDuplicateArticle = new DevExpress.XtraBars.BarButtonItem();
            this.contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.articlesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.articlesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.imageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageRepositoryItemEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isActiveGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchTextEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            this.separatorLine = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
            this.buttonFillEmptyLegalEntityValues = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRepositoryItemEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Caption = "Bearbeiten";
            this.buttonEdit.Id = 15;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEdit_ItemClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Caption = "Löschen";
            this.buttonDelete.Id = 16;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_ItemClick);
            // 
            // buttonSetActiveInactive
            // 
            this.buttonSetActiveInactive.Caption = "Aktiv/inaktiv setzen";
            this.buttonSetActiveInactive.Id = 17;
            this.buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            this.buttonSetActiveInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSetActiveInactive_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonEdit,
            this.buttonDelete,
            this.buttonSetActiveInactive,
            this.buttonDuplicateArticle,
            this.buttonFillEmptyLegalEntityValues});
            this.barManager.MaxItemId = 20;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(429, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 328);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(429, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 328);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(429, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 328);
            // 
            // buttonDuplicateArticle
            // 
            this.buttonDuplicateArticle.Caption = "Duplizieren";
            this.buttonDuplicateArticle.Id = 18;
            this.buttonDuplicateArticle.Name = "buttonDuplicateArticle";
            this.buttonDuplicateArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDuplicateArticle_ItemClick);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSetActiveInactive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDuplicateArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonFillEmptyLegalEntityValues)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            // 
            // articlesGridControl
            // 
            this.articlesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.articlesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridControl.Location = new System.Drawing.Point(0, 0);
            this.articlesGridControl.MainView = this.articlesGridView;
            this.articlesGridControl.Name = "articlesGridControl";
            this.articlesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.imageRepositoryItemEdit,
            this.repositoryItemMemoEdit1});
            this.articlesGridControl.Size = new System.Drawing.Size(429, 300);
            this.articlesGridControl.TabIndex = 1;
            this.articlesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.articlesGridView});
            // 
            // articlesGridView
            // 
            this.articlesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Appearance.Row.Options.UseTextOptions = true;
            this.articlesGridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.articlesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.articlesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.imageGridColumn,
            this.nameGridColumn,
            this.valueGridColumn,
            this.priceGridColumn,
            this.isActiveGridColumn});
            this.articlesGridView.EmptyText = "Keine Elemente";
            this.articlesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.articlesGridView.ForbidGroupRowSelection = true;
            this.articlesGridView.GridControl = this.articlesGridControl;
            this.articlesGridView.GroupFormat = "[#image]{1} {2}";
            this.articlesGridView.HoverMenuIconVisibleColumnIndex = 1;
            this.articlesGridView.Name = "articlesGridView";
            this.articlesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.articlesGridView.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.articlesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.articlesGridView.OptionsBehavior.Editable = false;
            this.articlesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.articlesGridView.OptionsCustomization.AllowFilter = false;
            this.articlesGridView.OptionsCustomization.AllowGroup = false;
            this.articlesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.articlesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.articlesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.articlesGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.articlesGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.articlesGridView.OptionsSelection.MultiSelect = true;
            this.articlesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.articlesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.articlesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.articlesGridView.OptionsView.RowAutoHeight = true;
            this.articlesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.articlesGridView.OptionsView.ShowGroupPanel = false;
            this.articlesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesGridView.OptionsView.ShowIndicator = false;
            this.articlesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesGridView.WantHotTrack = true;
            this.articlesGridView.WantHoverMenuIcon = true;
            this.articlesGridView.NeedShowHoverMenu += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.NeedShowHoverMenuEventArgs>(this.articlesGridView_NeedShowHoverMenu);
            this.articlesGridView.SingleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.SingleClickEventArgs>(this.articlesGridView_SingleClick);
            this.articlesGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.articlesGridView_RowCellStyle);
            this.articlesGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.articlesGridView_PopupMenuShowing);
            this.articlesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articlesGridView_SelectionChanged);
            this.articlesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.articlesGridView_FocusedRowChanged);
            this.articlesGridView.DoubleClick += new System.EventHandler(this.articlesGridView_DoubleClick);
            // 
            // imageGridColumn
            // 
            this.imageGridColumn.Caption = "Bild";
            this.imageGridColumn.ColumnEdit = this.imageRepositoryItemEdit;
            this.imageGridColumn.FieldName = "Image";
            this.imageGridColumn.MaxWidth = 68;
            this.imageGridColumn.MinWidth = 68;
            this.imageGridColumn.Name = "imageGridColumn";
            this.imageGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.imageGridColumn.OptionsColumn.FixedWidth = true;
            this.imageGridColumn.Visible = true;
            this.imageGridColumn.VisibleIndex = 0;
            this.imageGridColumn.Width = 68;
            // 
            // imageRepositoryItemEdit
            // 
            this.imageRepositoryItemEdit.Name = "imageRepositoryItemEdit";
            this.imageRepositoryItemEdit.NullText = " ";
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.ColumnEdit = this.repositoryItemMemoEdit1;
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 1;
            this.nameGridColumn.Width = 156;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // valueGridColumn
            // 
            this.valueGridColumn.Caption = "Nr.";
            this.valueGridColumn.FieldName = "Number";
            this.valueGridColumn.MinWidth = 10;
            this.valueGridColumn.Name = "valueGridColumn";
            this.valueGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.valueGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.valueGridColumn.Visible = true;
            this.valueGridColumn.VisibleIndex = 2;
            this.valueGridColumn.Width = 105;
            // 
            // priceGridColumn
            // 
            this.priceGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.priceGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.priceGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priceGridColumn.Caption = "Preis";
            this.priceGridColumn.FieldName = "Price";
            this.priceGridColumn.Name = "priceGridColumn";
            this.priceGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.priceGridColumn.OptionsColumn.FixedWidth = true;
            this.priceGridColumn.Visible = true;
            this.priceGridColumn.VisibleIndex = 3;
            this.priceGridColumn.Width = 100;
            // 
            // isActiveGridColumn
            // 
            this.isActiveGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.isActiveGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isActiveGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.isActiveGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isActiveGridColumn.Caption = "Aktiv";
            this.isActiveGridColumn.FieldName = "IsActive";
            this.isActiveGridColumn.MaxWidth = 65;
            this.isActiveGridColumn.MinWidth = 65;
            this.isActiveGridColumn.Name = "isActiveGridColumn";
            this.isActiveGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.isActiveGridColumn.OptionsColumn.FixedWidth = true;
            this.isActiveGridColumn.Visible = true;
            this.isActiveGridColumn.VisibleIndex = 4;
            this.isActiveGridColumn.Width = 65;
            // 
            // searchTextEdit
            // 
            this.searchTextEdit.CueText = "Suchen";
            this.searchTextEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.searchTextEdit.Location = new System.Drawing.Point(0, 300);
            this.searchTextEdit.Name = "searchTextEdit";
            this.searchTextEdit.Properties.AllowFocused = false;
            this.searchTextEdit.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.searchTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.searchTextEdit.Properties.Appearance.Options.UseFont = true;
            this.searchTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.searchTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.searchTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.searchTextEdit.Properties.AutoHeight = false;
            this.searchTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject13.Options.UseForeColor = true;
            serializableAppearanceObject13.Options.UseTextOptions = true;
            serializableAppearanceObject14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject14.Options.UseForeColor = true;
            serializableAppearanceObject14.Options.UseTextOptions = true;
            serializableAppearanceObject15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject15.Options.UseForeColor = true;
            serializableAppearanceObject15.Options.UseTextOptions = true;
            serializableAppearanceObject16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject16.Options.UseForeColor = true;
            serializableAppearanceObject16.Options.UseTextOptions = true;
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            serializableAppearanceObject17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject17.Options.UseForeColor = true;
            serializableAppearanceObject17.Options.UseTextOptions = true;
            serializableAppearanceObject18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject18.Options.UseForeColor = true;
            serializableAppearanceObject18.Options.UseTextOptions = true;
            serializableAppearanceObject19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject19.Options.UseForeColor = true;
            serializableAppearanceObject19.Options.UseTextOptions = true;
            serializableAppearanceObject20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            serializableAppearanceObject20.Options.UseForeColor = true;
            serializableAppearanceObject20.Options.UseTextOptions = true;
            this.searchTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.searchTextEdit.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.searchTextEdit.Properties.NullValuePrompt = null;
            this.searchTextEdit.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly;
            this.searchTextEdit.Size = new System.Drawing.Size(429, 28);
            this.searchTextEdit.TabIndex = 63;
            this.searchTextEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.searchTextEdit_ButtonClick);
            this.searchTextEdit.TextChanged += new System.EventHandler(this.searchTextEdit_TextChanged);
            // 
            // separatorLine
            // 
            this.separatorLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separatorLine.Location = new System.Drawing.Point(0, 299);
            this.separatorLine.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine.Name = "separatorLine";
            this.separatorLine.Size = new System.Drawing.Size(429, 1);
            this.separatorLine.TabIndex = 68;
            // 
            // buttonFillEmptyLegalEntityValues
            // 
            this.buttonFillEmptyLegalEntityValues.Caption = "Leere Mandantenwerte füllen";
            this.buttonFillEmptyLegalEntityValues.Id = 19;
            this.buttonFillEmptyLegalEntityValues.Name = "buttonFillEmptyLegalEntityValues";
            this.buttonFillEmptyLegalEntityValues.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonFillEmptyLegalEntityValues_ItemClick);
            // 
            // CoreArticlesControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.separatorLine);
            this.Controls.Add(this.articlesGridControl);
            this.Controls.Add(this.searchTextEdit);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CoreArticlesControl";
            this.Size = new System.Drawing.Size(429, 328);
            this.Load += new System.EventHandler(this.CoreArticlesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageRepositoryItemEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private MyGridControl articlesGridControl;
        private MyGridView articlesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
        private MyPopupMenu contextPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonEdit;
        private DevExpress.XtraBars.BarButtonItem buttonDelete;
        private DevExpress.XtraBars.BarButtonItem buttonSetActiveInactive;
        private DevExpress.XtraGrid.Columns.GridColumn priceGridColumn;
        private DevExpress.XtraBars.BarButtonItem buttonDuplicateArticle;
        private DevExpress.XtraGrid.Columns.GridColumn imageGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit imageRepositoryItemEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private MyButtonEdit searchTextEdit;
        private LineUserControl separatorLine;
        private DevExpress.XtraGrid.Columns.GridColumn isActiveGridColumn;
        private DevExpress.XtraBars.BarButtonItem buttonFillEmptyLegalEntityValues;
    }
}
