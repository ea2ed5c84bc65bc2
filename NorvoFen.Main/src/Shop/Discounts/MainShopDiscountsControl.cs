/*
 * Lists shop discount vouchers in a DevExpress grid and lets the user create, edit, delete and
 * toggle them as active or inactive. On load the grid is filled from ShopDiscountController, with
 * each model mapped to a ShopDiscountViewModel. Each change is stored through a new controller,
 * then the whole grid is reloaded and PerformUpdateUI runs, so the button states always follow the
 * current selection. Edit needs exactly one selected row, while delete and toggle need at least
 * one. Inactive discounts are drawn in the skin's disabled text color.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using EltaTor.WinForms.Common;

#endregion

namespace NorvoFen.Main.Shop.Discounts
{
    public class MainShopDiscountsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Both colors are read once from the current skin in the constructor, and RowCellStyle
        /// picks between them for each row; in design mode they stay at their default value.
        /// </summary>
        private readonly Color _grayForeColor;
        private readonly Color _normalForeColor;

        public MainShopDiscountsControl()
        {
            InitializeComponent();

            // The skin manager, popup helper and grid initialisation are skipped in the designer,
            // where the runtime host is not available.
            if (!DesignModeHelper.IsDesignMode)
            {
                _grayForeColor =
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                _normalForeColor =
                    ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

                new PopupMenuCloseHelper(contextPopupMenu);

                discountsGridView.Init();
            }
        }

        private void MainShopDiscountsControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // The lists are filled before FillItemToControls and PerformUpdateUI, so the
                // button states are computed against the loaded grid rather than an empty one.
                InitiallyFillLists();

                FillItemToControls();

                PerformUpdateUI();
            }
        }

        #region handhabung interface

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing happens while the host is exiting or when UuiController declines this
            // update, so the grid is never queried during shutdown.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // For example, with three rows selected, delete and toggle are enabled and edit is
                // disabled; SingleClick relies on these same flags to decide whether to open the
                // editor.
                buttonDelete.Enabled = discountsGridView.SelectedRowsCount > 0;
                buttonSetActiveInactive.Enabled = discountsGridView.SelectedRowsCount > 0;
                buttonEdit.Enabled = discountsGridView.SelectedRowsCount == 1;
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fillGrid();
        }

        /// <summary>
        /// Replaces the data source with a fresh list of view models built from every stored
        /// discount; the GridViewSelectionPreserver scope spans the whole data source swap.
        /// </summary>
        private void fillGrid()
        {
            using (new GridViewSelectionPreserver(discountsGridView))
            {
                var discountController = new ShopDiscountController(MainHost.Instance.ShopContext);
                discountsGridControl.DataSource =
                    discountController.GetAll().Select(m => m.ToViewModel(MainHost.Instance.ShopContext)).ToList();
            }
        }

        #region event handler

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Takes only the first selected row; this relies on buttonEdit being enabled only when
            // exactly one row is selected.
            var selectedRow = discountsGridView.GetSelectedRows()[0];
            var selectedDiscount = (ShopDiscountViewModel)discountsGridView.GetRow(selectedRow);

            using (var form = new ShopDiscountEditForm())
            {
                // The same model object that is given to the form is the one stored on OK; on
                // cancel nothing is stored and the grid is not reloaded.
                form.Initialize(selectedDiscount.Model);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    var discountController = new ShopDiscountController(MainHost.Instance.ShopContext);
                    discountController.Store(selectedDiscount.Model);

                    fillGrid();
                    PerformUpdateUI();
                }
            }
        }

        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The confirmation defaults to the No button (Button2), so pressing Enter cancels
            // instead of deleting.
            var result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = "Möchten Sie den Gutschein wirklich endgültig löschen?",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2
                }
                .SetButtonText(DialogResult.Yes, "Gutschein löschen")
                .SetButtonText(DialogResult.No, Resources.CancelButton));
            if (result == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    var discountController = new ShopDiscountController(MainHost.Instance.ShopContext);
                    // All selected rows are deleted before the grid is reloaded once, so the row
                    // handles from GetSelectedRows still refer to the rows the user picked while
                    // the loop runs.
                    foreach (var rowHandle in discountsGridView.GetSelectedRows())
                    {
                        var selectedDiscount = (ShopDiscountViewModel)discountsGridView.GetRow(rowHandle);
                        discountController.Delete(selectedDiscount.Model);
                    }

                    fillGrid();
                }
                // Runs after the wait cursor scope ends and refreshes the button states for the
                // now smaller, reloaded list.
                PerformUpdateUI();
            }
        }

        private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e)
        {
            var discountController = new ShopDiscountController(MainHost.Instance.ShopContext);
            // Each row is flipped on its own rather than all being set to one state: with one
            // active and one inactive row selected, the first becomes inactive and the second
            // becomes active.
            foreach (var rowHandle in discountsGridView.GetSelectedRows())
            {
                var selectedDiscount = (ShopDiscountViewModel)discountsGridView.GetRow(rowHandle);
                selectedDiscount.Model.IsActive = !selectedDiscount.Model.IsActive;
                discountController.Store(selectedDiscount.Model);
            }

            fillGrid();
            PerformUpdateUI();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            using (var form = new ShopDiscountEditForm())
            {
                // A new model is initialised with the shop context and persisted only if the
                // dialog returns OK; otherwise it is dropped with the form.
                var model = new ShopDiscountModel().Initialize(MainHost.Instance.ShopContext);
                form.Initialize(model);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    var discountController = new ShopDiscountController(MainHost.Instance.ShopContext);
                    discountController.Store(model);

                    fillGrid();
                    PerformUpdateUI();
                }
            }
        }

        private void discountsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void discountsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void discountsGridView_PopupMenuShowing(object sender,
            DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            var gridView = (GridView)sender;
            var info = gridView.CalcHitInfo(e.Point);
            // The menu opens only when the right-click hits a row; that row becomes the single
            // selection first, so the menu actions act on the clicked row and not on an earlier
            // multi-selection.
            if (info.InRow)
            {
                gridView.SafeSelectSingleRow(info.RowHandle);
                contextPopupMenu.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Called for each cell, so every cell of an inactive discount gets the gray color and
        /// every cell of an active one gets the normal text color.
        /// </summary>
        private void discountsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var discount =
                (ShopDiscountViewModel)discountsGridView.GetRow(e.RowHandle);

            e.Appearance.ForeColor = discount.Model.IsActive ? _normalForeColor : _grayForeColor;
        }

        private void discountsGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // The UI is updated before checking buttonEdit.Enabled, so the check sees the
            // selection produced by this click and opens the editor only when exactly one row is
            // selected.
            PerformUpdateUI();
            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        /// <summary>
        /// This event comes from the hover menu icon enabled by WantHoverMenuIcon, and it opens the
        /// same context menu at the screen position the event supplies.
        /// </summary>
        private void discountsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // barManager and contextPopupMenu are constructed with this container in
            // InitializeComponent, so disposing the container here also releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            discountsGridControl = new MyGridControl();
            discountsGridView = new MyGridView();
            codeGridColumn = new GridColumn();
            fromGridColumn = new GridColumn();
            untilGridColumn = new GridColumn();
            amountGridColumn = new GridColumn();
            activeGridColumn = new GridColumn();
            buttonEdit = new BarButtonItem();
            buttonDelete = new BarButtonItem();
            buttonSetActiveInactive = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            contextPopupMenu = new MyPopupMenu(components);
            buttonNew2 = new MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(discountsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(discountsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(contextPopupMenu)).BeginInit();
            SuspendLayout();
            // 
            // discountsGridControl
            // 
            discountsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            discountsGridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridControl.Location = new Point(0, 46);
            discountsGridControl.MainView = discountsGridView;
            discountsGridControl.Name = "discountsGridControl";
            discountsGridControl.Size = new Size(444, 334);
            discountsGridControl.TabIndex = 1;
            discountsGridControl.ViewCollection.AddRange(new BaseView[] { discountsGridView });
            // 
            // discountsGridView
            // 
            discountsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            discountsGridView.Columns.AddRange(new GridColumn[] { codeGridColumn, fromGridColumn, untilGridColumn, amountGridColumn, activeGridColumn });
            discountsGridView.EmptyText = "Keine Elemente";
            discountsGridView.FocusRectStyle = DrawFocusRectStyle.None;
            discountsGridView.GridControl = discountsGridControl;
            discountsGridView.GroupFormat = "[#image]{1} {2}";
            discountsGridView.Name = "discountsGridView";
            discountsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            discountsGridView.OptionsBehavior.Editable = false;
            discountsGridView.OptionsCustomization.AllowColumnMoving = false;
            discountsGridView.OptionsCustomization.AllowFilter = false;
            discountsGridView.OptionsCustomization.AllowGroup = false;
            discountsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            discountsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            discountsGridView.OptionsSelection.UseIndicatorForSelection = false;
            discountsGridView.OptionsView.EnableAppearanceEvenRow = true;
            discountsGridView.OptionsView.EnableAppearanceOddRow = true;
            discountsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            discountsGridView.OptionsView.ShowGroupPanel = false;
            discountsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            discountsGridView.OptionsView.ShowIndicator = false;
            discountsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            discountsGridView.WantHotTrack = true;
            discountsGridView.WantHoverMenuIcon = true;
            discountsGridView.NeedShowHoverMenu += discountsGridView_NeedShowHoverMenu;
            discountsGridView.SingleClick += discountsGridView_SingleClick;
            discountsGridView.RowCellStyle += discountsGridView_RowCellStyle;
            discountsGridView.PopupMenuShowing += discountsGridView_PopupMenuShowing;
            discountsGridView.SelectionChanged += discountsGridView_SelectionChanged;
            discountsGridView.FocusedRowChanged += discountsGridView_FocusedRowChanged;
            // 
            // codeGridColumn
            // 
            codeGridColumn.Caption = "Code";
            codeGridColumn.FieldName = "Code";
            codeGridColumn.Name = "codeGridColumn";
            codeGridColumn.Visible = true;
            codeGridColumn.VisibleIndex = 0;
            codeGridColumn.Width = 148;
            // 
            // fromGridColumn
            // 
            fromGridColumn.Caption = "Von";
            fromGridColumn.FieldName = "From";
            fromGridColumn.Name = "fromGridColumn";
            fromGridColumn.OptionsColumn.FixedWidth = true;
            fromGridColumn.Visible = true;
            fromGridColumn.VisibleIndex = 1;
            fromGridColumn.Width = 90;
            // 
            // untilGridColumn
            // 
            untilGridColumn.Caption = "Bis";
            untilGridColumn.FieldName = "Until";
            untilGridColumn.Name = "untilGridColumn";
            untilGridColumn.OptionsColumn.FixedWidth = true;
            untilGridColumn.Visible = true;
            untilGridColumn.VisibleIndex = 2;
            untilGridColumn.Width = 90;
            // 
            // amountGridColumn
            // 
            amountGridColumn.AppearanceCell.Options.UseTextOptions = true;
            amountGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            amountGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            amountGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            amountGridColumn.Caption = "Wert";
            amountGridColumn.FieldName = "AmountIntelli";
            amountGridColumn.MinWidth = 10;
            amountGridColumn.Name = "amountGridColumn";
            amountGridColumn.Visible = true;
            amountGridColumn.VisibleIndex = 3;
            amountGridColumn.Width = 80;
            // 
            // activeGridColumn
            // 
            activeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            activeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            activeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            activeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            activeGridColumn.Caption = "Aktiv";
            activeGridColumn.FieldName = "IsActive";
            activeGridColumn.Name = "activeGridColumn";
            activeGridColumn.OptionsColumn.FixedWidth = true;
            activeGridColumn.Visible = true;
            activeGridColumn.VisibleIndex = 4;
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
            // buttonSetActiveInactive
            // 
            buttonSetActiveInactive.Caption = "Aktiv/inaktiv setzen";
            buttonSetActiveInactive.Id = 17;
            buttonSetActiveInactive.Name = "buttonSetActiveInactive";
            buttonSetActiveInactive.ItemClick += buttonSetActiveInactive_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonEdit, buttonDelete, buttonSetActiveInactive });
            barManager.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(444, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 380);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(444, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 380);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(444, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 380);
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(buttonEdit), new LinkPersistInfo(buttonDelete), new LinkPersistInfo(buttonSetActiveInactive, true) });
            contextPopupMenu.Manager = barManager;
            contextPopupMenu.Name = "contextPopupMenu";
            // 
            // buttonNew2
            // 
            buttonNew2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonNew2.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonNew2.Appearance.Options.UseFont = true;
            buttonNew2.ImeMode = ImeMode.NoControl;
            buttonNew2.InternalCaptionOffset = new Point(0, 0);
            buttonNew2.InternalImageOffset = new Point(0, 0);
            buttonNew2.Location = new Point(0, 0);
            buttonNew2.Name = "buttonNew2";
            buttonNew2.Size = new Size(130, 26);
            buttonNew2.TabIndex = 0;
            buttonNew2.Text = "Neuer Gutschein";
            buttonNew2.WantDrawFocusRectangle = true;
            buttonNew2.Click += buttonNew_Click;
            // 
            // MainShopDiscountsControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonNew2);
            Controls.Add(discountsGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "MainShopDiscountsControl";
            Size = new Size(444, 380);
            Load += MainShopDiscountsControl_Load;
            ((System.ComponentModel.ISupportInitialize)(discountsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(discountsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(contextPopupMenu)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #endregion

        /// <summary>
        /// Created in InitializeComponent and passed to the bar manager and popup menu
        /// constructors; it stays null only if InitializeComponent has not run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn codeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn amountGridColumn;
        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private MyGridControl discountsGridControl;
        /// <summary>
        /// The selection in this view drives the enabled buttons and which models the edit, delete
        /// and toggle handlers act on.
        /// </summary>
        private MyGridView discountsGridView;
        private BarButtonItem buttonEdit;
        private BarButtonItem buttonDelete;
        private BarButtonItem buttonSetActiveInactive;
        private MyPopupMenu contextPopupMenu;
        private DevExpress.XtraGrid.Columns.GridColumn activeGridColumn;
        private MySimpleButton buttonNew2;
        private DevExpress.XtraGrid.Columns.GridColumn fromGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn untilGridColumn;
    }
}
