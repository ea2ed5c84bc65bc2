/*
 * Lists the price-based entries of one shipment cost set in a DevExpress grid, where they can be
 * added, edited, deleted and switched between active and inactive. Initialize holds the set, and
 * Load fills the grid with view models built from those of the set's entries whose kind matches
 * Kind, which a derived class can override. Edit, Delete and the active toggle sit in a context
 * menu that opens on a right-click on a row or from the hover menu icon; a single click on one row
 * runs Edit. Each command changes the entries in the set and writes them through a
 * ShopShipmentCostController, then rebuilds the grid and refreshes the buttons through DoUpdateUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using JetBrains.Annotations;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.RuntimeBase.Configuration;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
    public class MainShopShipmentCostsPriceBasedControl : DevExpressXtraUserControlBase
    {
        #region Constructor

        public MainShopShipmentCostsPriceBasedControl()
        {
            InitializeComponent();

            // Skin colors and grid setup need the running application's skin manager, which is not
            // available in the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                _grayForeColor =
                    SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                _normalForeColor =
                    SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
                PopupMenuCloseHelper popupMenuCloseHelper = new PopupMenuCloseHelper(contextPopupMenu);

                shipmentCostsGridView.Init();
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// In the designer both colors keep their default value, because the constructor reads the
        /// skin only at run time.
        /// </summary>
        private readonly Color _grayForeColor;
        private readonly Color _normalForeColor;

        /// <summary>
        /// Read by fillGrid and the new and delete handlers; buttonNew_Click may store it and
        /// attach new entries to it.
        /// </summary>
        private ShopShipmentCostSetModel _model;

        private MySimpleButton buttonNew2;
        private MyGridControl shipmentCostsGridControl;
        private MyGridView shipmentCostsGridView;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonEdit;
        private BarButtonItem buttonDelete;
        private MyPopupMenu contextPopupMenu;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private BarButtonItem buttonSetActiveInactive;
        private GridColumn gridColumn4;
        private IContainer components = null;

        #endregion

        /// <summary>
        /// Must be called before the control loads, because Load fills the grid from this model.
        /// </summary>
        /// <summary>The kind of shipment costs the control lists and adds.</summary>
        protected virtual ShopShipmentCostKind Kind => ShopShipmentCostKind.PriceBased;

        /// <summary>
        /// Only holds the set; the grid is filled on Load, so a call after Load shows the new set
        /// only once InitiallyFillLists runs again.
        /// </summary>
        public void Initialize([NotNull] ShopShipmentCostSetModel model)
        {
            _model = model;
        }

        /// <summary>
        /// Always true: every change is written as it is made, so the hosting dialog has nothing
        /// left to check.
        /// </summary>
        public bool CanStore
        {
            get { return true; }
        }

        /// <summary>
        /// Marks the UI as needing an update and then runs the update straight away.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI();
        }

        #region Events

        /// <summary>
        /// Fills the grid, copies the model to the controls, then updates button states, so the
        /// buttons start out matching the empty selection.
        /// </summary>
        private void MainShopShipmentCostsControl_Load(object sender, EventArgs e)
        {
            // Filling needs the application host and a set from Initialize, neither of which
            // exists in the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        #endregion

        #region Overrides

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped in the designer, while the application shuts down, or when the update
            // controller rejects this request.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting ||
                !UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Delete works on any number of selected rows, Edit only on a single one; SingleClick
            // and the context menu check these flags.
            buttonDelete.Enabled = shipmentCostsGridView.SelectedRowsCount > 0;
            buttonEdit.Enabled = shipmentCostsGridView.SelectedRowsCount == 1;

            // Passes the update request on to dependent UI after this control has refreshed its
            // own buttons.
            NotifyNeedUpdateUI();
        }

        /// <summary>
        /// Adds the grid fill to the base initial fill; Load calls this first.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fillGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The bound list is rebuilt on every call, so edits to the set's entries show only after
        /// fillGrid runs again. For example, a set with three entries of which two are price-based
        /// shows two rows.
        /// </summary>
        private void fillGrid()
        {
            // Keeps the user's row selection across the rebind, and shows only price-based
            // entries; a null ShipmentCosts list binds an empty list so the grid shows its empty
            // text instead of failing.
            using (new GridViewSelectionPreserver(shipmentCostsGridView))
                shipmentCostsGridControl.DataSource =
                    _model.ShipmentCosts?.Where(m => m.Kind == Kind)
                        .Select(m => m.ToViewModel(MainHost.Instance.Project)).ToList() ??
                    new List<ShopShipmentCostViewModel>();
        }

        #endregion

        #region Control-Events

        /// <summary>
        /// Reached from the context menu or through SingleClick's PerformClick, both of which come
        /// after DoUpdateUI has set Enabled.
        /// </summary>
        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Relies on DoUpdateUI enabling this button only when exactly one row is selected, so
            // index 0 exists.
            int rowHandle = shipmentCostsGridView.GetSelectedRows()[0];
            var viewModel = (ShopShipmentCostViewModel) shipmentCostsGridView.GetRow(rowHandle);

            using (ShopShipmentCostPriceBasedEditForm frm = new ShopShipmentCostPriceBasedEditForm())
            {
                // The form edits the model instance held by the view model; after OK, that same
                // instance is stored and the grid is rebuilt from the set.
                frm.Initialize(viewModel.Model);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Stored only on OK, inside ProtectStore; the grid is then rebuilt so the new
                    // values show.
                    ShopStoreHelper.ProtectStore(() => new ShopShipmentCostController(MainHost.Instance.ShopContext)
                        .Store(viewModel.Model));

                    fillGrid();
                    PerformUpdateUI();
                }
            }
        }

        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the application's message box so the Yes button can read "Versandkosten
            // löschen" and No can use the shared cancel caption.
            DialogResult dlgRes = MainHost.Instance.MessageBoxShow(
                new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = @"Möchten Sie die Versandkosten wirklich endgültig löschen?",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }.SetButtonText(DialogResult.Yes, @"Versandkosten löschen")
                    .SetButtonText(DialogResult.No, Resources.CancelButton)
            );

            // Only an explicit Yes deletes; the dialog's default button is No.
            if (dlgRes != DialogResult.Yes)
                return;

            // Shows the wait cursor for all deletes and the refill, and restores it when the using
            // block ends.
            using (new WaitCursor(this))
            {
                var shopShipmentCostController =
                    new ShopShipmentCostController(MainHost.Instance.ShopContext);

                // Row handles are read once before the loop; removing models from
                // _model.ShipmentCosts does not rebind the grid until fillGrid below, so the
                // handles stay valid throughout.
                int[] rows = shipmentCostsGridView.GetSelectedRows();
                // With MultiSelect on, every selected row is deleted: three selected rows mean
                // three controller deletes and three removals, then one refill.
                foreach (int row in rows)
                {
                    var viewModel = (ShopShipmentCostViewModel) shipmentCostsGridView.GetRow(row);
                    // The data store is deleted from first, then the in-memory list, so the grid
                    // refresh below no longer shows the removed entries.
                    shopShipmentCostController.Delete(viewModel.Model);
                    _model.ShipmentCosts.Remove(viewModel.Model);
                }

                fillGrid();
            }

            // The deleted rows are gone after the refill, so Edit and Delete are re-evaluated
            // against what is still selected.
            PerformUpdateUI();
        }

        /// <summary>
        /// Reads the selected rows inside a single ProtectStore call. For example, with one active
        /// and one inactive row selected, the first becomes inactive and the second active, and
        /// each is stored right after it flips.
        /// </summary>
        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
            var shopShipmentCostController = new ShopShipmentCostController(MainHost.Instance.ShopContext);

            // Each selected row flips its own flag, so a mixed selection swaps states per row
            // rather than setting them all to one value.
            ShopStoreHelper.ProtectStore(() =>
            {
                int[] rows = shipmentCostsGridView.GetSelectedRows();
                foreach (int row in rows)
                {
                    var viewModel = (ShopShipmentCostViewModel) shipmentCostsGridView.GetRow(row);
                    viewModel.Model.IsActive = !viewModel.Model.IsActive;
                    shopShipmentCostController.Store(viewModel.Model);
                }
            });

            // The refill redraws the rows, so RowCellStyle paints the flipped entries in their new
            // colors.
            fillGrid();
            PerformUpdateUI();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            ShopShipmentCostModel model;

            using (ShopShipmentCostPriceBasedEditForm frm = new ShopShipmentCostPriceBasedEditForm())
            {
                // A set without a positive Id is stored first, so the new cost entry is
                // initialized against a saved set; a null Id counts as zero and triggers this
                // store.
                if (!(_model.Id.GetValueOrDefault() > 0))
                    ShopStoreHelper.ProtectStore(() =>
                        new ShopShipmentCostSetController(MainHost.Instance.ShopContext).Store(_model));

                // Ties the new entry to this control's Kind, the now-stored set and the current
                // project before the form shows it.
                model = new ShopShipmentCostModel().Initialize(Kind, _model,
                    MainHost.Instance.Project);
                frm.Initialize(model);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The entry is added to the in-memory set only after the dialog returns OK, so
                    // a cancelled dialog leaves the set and the data store untouched.
                    if (_model.ShipmentCosts == null)
                        _model.ShipmentCosts = new List<ShopShipmentCostModel> {model};
                    else
                        _model.ShipmentCosts.Add(model);

                    // Stored after being added to the list, so fillGrid below already sees the new
                    // row.
                    ShopStoreHelper.ProtectStore(() => new ShopShipmentCostController(MainHost.Instance.ShopContext)
                        .Store(model));

                    fillGrid();
                    PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Focus and selection changes both refresh Edit and Delete, so the context menu always
        /// matches the current rows.
        /// </summary>
        private void shipmentCostsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void shipmentCostsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void shipmentCostsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var gridView = (GridView) sender;

            // Maps the click point to grid coordinates to find whether a row lies under it.
            GridHitInfo gridHitInfo = gridView.CalcHitInfo(e.Point);
            if (!gridHitInfo.InRow)
                return;

            // A right-click on a row makes it the only selection, so the menu commands act on the
            // row under the pointer; clicks outside rows show no menu.
            gridView.SafeSelectSingleRow(gridHitInfo.RowHandle);
            // Uses the screen mouse position, since e.Point is in grid coordinates.
            contextPopupMenu.ShowPopup(Control.MousePosition);
        }

        private void shipmentCostsGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // Refreshes the button states first so Edit reflects the current selection; a single
            // click opens the editor only when exactly one row is selected.
            PerformUpdateUI();

            // PerformClick runs buttonEdit_ItemClick, which reads the single selected row.
            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        private void shipmentCostsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // Shows the same context menu at the hover icon's screen position, with the selection
            // left as it is.
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        /// <summary>
        /// Inactive entries are drawn in the skin's disabled text color.
        /// </summary>
        private void discountsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Runs for each cell as it is drawn and colors it from the entry's own IsActive flag.
            var viewModel =
                (ShopShipmentCostViewModel) shipmentCostsGridView.GetRow(e.RowHandle);

            e.Appearance.ForeColor = viewModel.Model.IsActive ? _normalForeColor : _grayForeColor;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the new button at the top, and the grid 46 pixels below it, anchored on
        /// all sides, read-only and with multi-select. The grid's columns are Name, Value, Amount
        /// and IsActive. The context menu holds Edit, Delete and the active toggle, with the toggle
        /// starting a new group. Here the event handlers for the grid view, the bar items and Load
        /// are also hooked up.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            buttonNew2 = new MySimpleButton();
            shipmentCostsGridControl = new MyGridControl();
            shipmentCostsGridView = new MyGridView();
            gridColumn4 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonEdit = new BarButtonItem();
            buttonDelete = new BarButtonItem();
            buttonSetActiveInactive = new BarButtonItem();
            contextPopupMenu = new MyPopupMenu(components);
            ((ISupportInitialize) shipmentCostsGridControl).BeginInit();
            ((ISupportInitialize) shipmentCostsGridView).BeginInit();
            ((ISupportInitialize) barManager).BeginInit();
            ((ISupportInitialize) contextPopupMenu).BeginInit();
            SuspendLayout();
            // 
            // buttonNew2
            // 
            buttonNew2.AllowGlyphSkinning = DefaultBoolean.True;
            buttonNew2.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonNew2.Appearance.Options.UseFont = true;
            buttonNew2.ImeMode = ImeMode.NoControl;
            buttonNew2.InternalCaptionOffset = new Point(0, 0);
            buttonNew2.InternalImageOffset = new Point(0, 0);
            buttonNew2.Location = new Point(0, 0);
            buttonNew2.Name = "buttonNew2";
            buttonNew2.Size = new Size(209, 26);
            buttonNew2.TabIndex = 0;
            buttonNew2.Text = "Neuer preisbasierter Bereich";
            buttonNew2.WantDrawFocusRectangle = true;
            buttonNew2.Click += new EventHandler(buttonNew_Click);
            // 
            // shipmentCostsGridControl
            // 
            shipmentCostsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |
                                              AnchorStyles.Right;
            shipmentCostsGridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridControl.Location = new Point(0, 46);
            shipmentCostsGridControl.MainView = shipmentCostsGridView;
            shipmentCostsGridControl.Name = "shipmentCostsGridControl";
            shipmentCostsGridControl.Size = new Size(494, 399);
            shipmentCostsGridControl.TabIndex = 1;
            shipmentCostsGridControl.ViewCollection.AddRange(new BaseView[] {shipmentCostsGridView});
            // 
            // shipmentCostsGridView
            // 
            shipmentCostsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            shipmentCostsGridView.Columns.AddRange(new GridColumn[]
            {
                gridColumn4,
                gridColumn1,
                gridColumn2,
                gridColumn3
            });
            shipmentCostsGridView.EmptyText = "Keine Elemente";
            shipmentCostsGridView.FocusRectStyle = DrawFocusRectStyle.None;
            shipmentCostsGridView.GridControl = shipmentCostsGridControl;
            shipmentCostsGridView.GroupFormat = "[#image]{1} {2}";
            shipmentCostsGridView.Name = "shipmentCostsGridView";
            shipmentCostsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            shipmentCostsGridView.OptionsBehavior.Editable = false;
            shipmentCostsGridView.OptionsCustomization.AllowColumnMoving = false;
            shipmentCostsGridView.OptionsCustomization.AllowFilter = false;
            shipmentCostsGridView.OptionsCustomization.AllowGroup = false;
            shipmentCostsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            shipmentCostsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            shipmentCostsGridView.OptionsSelection.MultiSelect = true;
            shipmentCostsGridView.OptionsSelection.UseIndicatorForSelection = false;
            shipmentCostsGridView.OptionsView.EnableAppearanceEvenRow = true;
            shipmentCostsGridView.OptionsView.EnableAppearanceOddRow = true;
            shipmentCostsGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            shipmentCostsGridView.OptionsView.ShowGroupPanel = false;
            shipmentCostsGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            shipmentCostsGridView.OptionsView.ShowIndicator = false;
            shipmentCostsGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            shipmentCostsGridView.WantHotTrack = true;
            shipmentCostsGridView.WantHoverMenuIcon = true;
            shipmentCostsGridView.NeedShowHoverMenu +=
                new EventHandler<NeedShowHoverMenuEventArgs>(shipmentCostsGridView_NeedShowHoverMenu);
            shipmentCostsGridView.SingleClick +=
                new EventHandler<SingleClickEventArgs>(shipmentCostsGridView_SingleClick);
            shipmentCostsGridView.RowCellStyle += new RowCellStyleEventHandler(discountsGridView_RowCellStyle);
            shipmentCostsGridView.PopupMenuShowing +=
                new PopupMenuShowingEventHandler(shipmentCostsGridView_PopupMenuShowing);
            shipmentCostsGridView.SelectionChanged +=
                new SelectionChangedEventHandler(shipmentCostsGridView_SelectionChanged);
            shipmentCostsGridView.FocusedRowChanged +=
                new FocusedRowChangedEventHandler(shipmentCostsGridView_FocusedRowChanged);
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Name";
            gridColumn4.FieldName = "Name";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 239;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Bereich";
            gridColumn1.FieldName = "Value";
            gridColumn1.MinWidth = 150;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn2.Caption = "Betrag";
            gridColumn2.FieldName = "Amount";
            gridColumn2.MinWidth = 100;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.Caption = "Aktiv";
            gridColumn3.FieldName = "IsActive";
            gridColumn3.MinWidth = 60;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 60;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[]
            {
                buttonEdit,
                buttonDelete,
                buttonSetActiveInactive
            });
            barManager.MaxItemId = 19;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(494, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 445);
            barDockControlBottom.Size = new Size(494, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 445);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(494, 0);
            barDockControlRight.Size = new Size(0, 445);
            // 
            // buttonEdit
            // 
            buttonEdit.Caption = "Bearbeiten";
            buttonEdit.Id = 15;
            buttonEdit.Name = "buttonEdit";
            buttonEdit.ItemClick += new ItemClickEventHandler(buttonEdit_ItemClick);
            // 
            // buttonDelete
            // 
            buttonDelete.Caption = "Löschen";
            buttonDelete.Id = 16;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ItemClick += new ItemClickEventHandler(buttonDelete_ItemClick);
            // 
            // buttonSetActiveInactive
            // 
            buttonSetActiveInactive.Caption = "Aktiv/inaktiv setzen";
            buttonSetActiveInactive.Id = 18;
            buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            buttonSetActiveInactive.ItemClick += new ItemClickEventHandler(buttonSetActiveInactive_ItemClick);
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(buttonEdit),
                new LinkPersistInfo(buttonDelete),
                new LinkPersistInfo(buttonSetActiveInactive, true)
            });
            contextPopupMenu.Manager = barManager;
            contextPopupMenu.Name = "contextPopupMenu";
            // 
            // MainShopShipmentCostsPriceBasedControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonNew2);
            Controls.Add(shipmentCostsGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "MainShopShipmentCostsPriceBasedControl";
            Size = new Size(494, 445);
            Load += new EventHandler(MainShopShipmentCostsControl_Load);
            ((ISupportInitialize) shipmentCostsGridControl).EndInit();
            ((ISupportInitialize) shipmentCostsGridView).EndInit();
            ((ISupportInitialize) barManager).EndInit();
            ((ISupportInitialize) contextPopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
