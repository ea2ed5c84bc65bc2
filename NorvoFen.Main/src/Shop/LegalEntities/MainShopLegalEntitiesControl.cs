/*
 * Shows every stored legal entity of the shop context in a read-only, multi-select grid and lets
 * the user add, edit or delete entities through a button, a context menu and a hover menu. Each
 * change is passed straight to ShopLegalEntityController and is followed by fillGrid, which
 * reloads all entities, and then by PerformUpdateUI, which sets the enabled state of the Edit and
 * Delete items. Loading waits for the Load event, and both the constructor and Load skip their
 * work in design mode. FillControlsToItem ends in ValidateItem, which reads the stored entities
 * again and throws when one language code is held by more than one entity.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.Shop.LegalEntities
{
    public class MainShopLegalEntitiesControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Its Click event runs buttonNew_Click, which creates a new entity.
        /// </summary>
        private MySimpleButton buttonNew2;
        private MyGridControl legalEntitiesGridControl;
        private MyGridView legalEntitiesGridView;
        private GridColumn nameGridColumn;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Its Enabled flag also decides whether a single click on a row opens the editor.
        /// </summary>
        private BarButtonItem buttonEdit;
        private BarButtonItem buttonDelete;
        private MyPopupMenu contextPopupMenu;
        private GridColumn languageGridColumn;
        private GridColumn currencyGridColumn;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MainShopLegalEntitiesControl()
        {
            InitializeComponent();

            if (DesignModeHelper.IsDesignMode == false)
            {
                new PopupMenuCloseHelper(contextPopupMenu);
                // This runs after InitializeComponent so the view already carries its designer
                // settings.
                legalEntitiesGridView.Init();
            }
        }

        private void MainShopLegalEntitiesControl_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode == false)
            {
                // The grid is filled before PerformUpdateUI so the button states match the rows
                // that were loaded.
                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI();
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode == false
                && MainHost.Instance.IsExiting == false
                && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Delete handles any number of selected rows, but Edit needs exactly one because
                // buttonEdit_ItemClick reads only the first selected row.
                buttonDelete.Enabled = legalEntitiesGridView.SelectedRowsCount > 0;
                buttonEdit.Enabled = legalEntitiesGridView.SelectedRowsCount == 1;
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            fillGrid();
        }

        private void fillGrid()
        {
            // The data source is replaced inside the scope of a GridViewSelectionPreserver on the
            // view, which is disposed as soon as the swap is done.
            using (new GridViewSelectionPreserver(legalEntitiesGridView))
            {
                legalEntitiesGridView.UserCellPadding = XtraGridDimensions.UserCellPaddingWide;
                // Each call builds a new controller and a new list of view models from all stored
                // entities; the columns bind to Name, LanguageCode and CurrencyCode on these view
                // models.
                legalEntitiesGridControl.DataSource = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetAll().Select(m => m.ToViewModel(MainHost.Instance.ShopContext)).ToList();
            }
        }

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This needs exactly one selected row, and that holds only while DoUpdateUI has left
            // buttonEdit enabled.
            int row = legalEntitiesGridView.GetSelectedRows()[0];
            ShopLegalEntityViewModel viewModel = (ShopLegalEntityViewModel)legalEntitiesGridView.GetRow(row);

            using (ShopLegalEntityEditForm form = new ShopLegalEntityEditForm())
            {
                // The form gets the entity's model object itself, so after OK the same instance is
                // stored with its changes; nothing is stored on any other result.
                form.Initialize(viewModel.Model, 0);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ShopStoreHelper.ProtectStore(() => new ShopLegalEntityController(MainHost.Instance.ShopContext).Store(viewModel.Model));
                    // The grid is reloaded from storage so it shows the stored state, and button
                    // states are then worked out again for the new rows.
                    fillGrid();
                    PerformUpdateUI();
                }
            }
        }

        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = "Möchten Sie den Mandant wirklich endgültig löschen?",
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }
            .SetButtonText(DialogResult.Yes, "Mandant löschen")
            .SetButtonText(DialogResult.No, Properties.Resources.CancelButton));

            // Only Yes deletes anything; the second button, No, is the default, so pressing Enter
            // does not delete.
            if (result == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    // A single controller deletes every selected row in turn, and the grid is
                    // reloaded only after the loop, so the row handles read from the view stay
                    // valid for the whole loop.
                    ShopLegalEntityController controller = new ShopLegalEntityController(MainHost.Instance.ShopContext);
                    foreach (int row in legalEntitiesGridView.GetSelectedRows())
                    {
                        ShopLegalEntityViewModel viewModel = (ShopLegalEntityViewModel)legalEntitiesGridView.GetRow(row);
                        controller.Delete(viewModel.Model);
                    }
                    fillGrid();
                }
                // This runs after the wait cursor scope has ended, once the grid holds the
                // reloaded rows.
                PerformUpdateUI();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            using (ShopLegalEntityEditForm form = new ShopLegalEntityEditForm())
            {
                // The new model is set up against the shop context before the form sees it, and it
                // is stored only when the dialog returns OK.
                ShopLegalEntityModel model = new ShopLegalEntityModel().Initialize(MainHost.Instance.ShopContext);
                form.Initialize(model, 0);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ShopStoreHelper.ProtectStore(() => new ShopLegalEntityController(MainHost.Instance.ShopContext).Store(model));
                    fillGrid();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Both focus changes and selection changes run the button enabling again, so Edit and
        /// Delete follow every change of selection.
        /// </summary>
        private void legalEntitiesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void legalEntitiesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void legalEntitiesGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            GridHitInfo hitInfo = gridView.CalcHitInfo(e.Point);
            // The menu opens only over a row, and that row first becomes the only selection, so
            // Edit is available for it.
            if (hitInfo.InRow)
            {
                gridView.SafeSelectSingleRow(hitInfo.RowHandle);
                contextPopupMenu.ShowPopup(Cursor.Position);
            }
        }

        private void legalEntitiesGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // Button states are refreshed first so buttonEdit.Enabled reflects the selection this
            // click produced; a click that leaves one row selected opens the editor, and any other
            // selection does nothing.
            PerformUpdateUI();

            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        private void legalEntitiesGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // The hover menu is the same popup, placed at the given screen position, and the
            // selection is left as it is.
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Validation runs after the base class has copied the controls, so any exception it
            // throws ends the save.
            ValidateItem();
        }

        public override void ValidateItem()
        {
            base.ValidateItem();

            // This checks the stored entities rather than the grid rows.
            ShopLegalEntityModel[] models = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetAll();

            // Language codes are compared case-insensitively. For example, the codes "de", "DE"
            // and "en" give the group "de" with a count of 2 and the group "en" with a count of 1,
            // so only "de" is a duplicate. Distinct counts distinct model objects within each
            // group.
            var duplicates = models
                .GroupBy(p => p.LanguageCode.ToLower())
                .Select(p => new { Key = p.Key, Count = p.Distinct().Count() })
                .Where(p => p.Count > 1)
                .ToArray();
            
            if (duplicates.Any())
            {
                // Only the first duplicate language is named, even when several languages are
                // duplicated.
                throw new ValidationException("Es sind mehrere Mandanten mit der Sprache „" + duplicates.First().Key + "“ definiert. Jede Sprache darf nur einmal vergeben werden.", null);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form-Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.buttonNew2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.legalEntitiesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.legalEntitiesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.languageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currencyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.legalEntitiesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legalEntitiesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonNew2
            // 
            this.buttonNew2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonNew2.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew2.Appearance.Options.UseFont = true;
            this.buttonNew2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonNew2.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew2.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew2.Location = new System.Drawing.Point(0, 0);
            this.buttonNew2.Name = "buttonNew2";
            this.buttonNew2.Size = new System.Drawing.Size(120, 26);
            this.buttonNew2.TabIndex = 0;
            this.buttonNew2.Text = "Neuer Mandant";
            this.buttonNew2.WantDrawFocusRectangle = true;
            this.buttonNew2.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // legalEntitiesGridControl
            // 
            this.legalEntitiesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.legalEntitiesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridControl.Location = new System.Drawing.Point(0, 46);
            this.legalEntitiesGridControl.MainView = this.legalEntitiesGridView;
            this.legalEntitiesGridControl.Name = "legalEntitiesGridControl";
            this.legalEntitiesGridControl.Size = new System.Drawing.Size(522, 397);
            this.legalEntitiesGridControl.TabIndex = 1;
            this.legalEntitiesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.legalEntitiesGridView});
            // 
            // legalEntitiesGridView
            // 
            this.legalEntitiesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.legalEntitiesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.languageGridColumn,
            this.currencyGridColumn});
            this.legalEntitiesGridView.EmptyText = "Keine Elemente";
            this.legalEntitiesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.legalEntitiesGridView.GridControl = this.legalEntitiesGridControl;
            this.legalEntitiesGridView.GroupFormat = "[#image]{1} {2}";
            this.legalEntitiesGridView.Name = "legalEntitiesGridView";
            this.legalEntitiesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.legalEntitiesGridView.OptionsBehavior.Editable = false;
            this.legalEntitiesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.legalEntitiesGridView.OptionsCustomization.AllowFilter = false;
            this.legalEntitiesGridView.OptionsCustomization.AllowGroup = false;
            this.legalEntitiesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.legalEntitiesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.legalEntitiesGridView.OptionsSelection.MultiSelect = true;
            this.legalEntitiesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.legalEntitiesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.legalEntitiesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.legalEntitiesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.legalEntitiesGridView.OptionsView.ShowGroupPanel = false;
            this.legalEntitiesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.legalEntitiesGridView.OptionsView.ShowIndicator = false;
            this.legalEntitiesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.legalEntitiesGridView.WantHotTrack = true;
            this.legalEntitiesGridView.WantHoverMenuIcon = true;
            this.legalEntitiesGridView.NeedShowHoverMenu += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.NeedShowHoverMenuEventArgs>(this.legalEntitiesGridView_NeedShowHoverMenu);
            this.legalEntitiesGridView.SingleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.SingleClickEventArgs>(this.legalEntitiesGridView_SingleClick);
            this.legalEntitiesGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.legalEntitiesGridView_PopupMenuShowing);
            this.legalEntitiesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.legalEntitiesGridView_SelectionChanged);
            this.legalEntitiesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.legalEntitiesGridView_FocusedRowChanged);
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 152;
            // 
            // languageGridColumn
            // 
            this.languageGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.languageGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.languageGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.languageGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.languageGridColumn.Caption = "Sprache";
            this.languageGridColumn.FieldName = "LanguageCode";
            this.languageGridColumn.Name = "languageGridColumn";
            this.languageGridColumn.Visible = true;
            this.languageGridColumn.VisibleIndex = 1;
            // 
            // currencyGridColumn
            // 
            this.currencyGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.currencyGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.currencyGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.currencyGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.currencyGridColumn.Caption = "Währung";
            this.currencyGridColumn.FieldName = "CurrencyCode";
            this.currencyGridColumn.Name = "currencyGridColumn";
            this.currencyGridColumn.Visible = true;
            this.currencyGridColumn.VisibleIndex = 2;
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
            this.buttonDelete});
            this.barManager.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(522, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 443);
            this.barDockControlBottom.Size = new System.Drawing.Size(522, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 443);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(522, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 443);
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
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            // 
            // MainShopLegalEntitiesControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonNew2);
            this.Controls.Add(this.legalEntitiesGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainShopLegalEntitiesControl";
            this.Size = new System.Drawing.Size(522, 443);
            this.Load += new System.EventHandler(this.MainShopLegalEntitiesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.legalEntitiesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legalEntitiesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
