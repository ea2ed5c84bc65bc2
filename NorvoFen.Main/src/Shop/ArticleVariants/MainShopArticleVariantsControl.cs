/*
 * Shows one shop article's variants in a read-only, multi-select grid and lets the user create,
 * edit and delete them through dialog forms. Each change goes through a
 * ShopArticleVariantController and is mirrored in the article model's Variants list. After that,
 * fillGrid rebuilds the grid from the list and raises CountChanged. Initialize must supply the
 * article before the Load event, because loading fills the grid from it. Grid events funnel into
 * notifyNeedUpdateUI, which sets the Edit and Delete enabled states that the click and menu
 * handlers depend on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.Main.Shop.ArticleOptions;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Shop.ArticleVariants
{
    public class MainShopArticleVariantsControl
        : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// The article whose Variants and Options this panel reads and changes; it stays null until
        /// Initialize, and fillGrid dereferences it.
        /// </summary>
        private ShopArticleModel _model = null;

        private MySimpleButton buttonNew2;
        private MyGridControl articleVariantsGridControl;
        private MyGridView articleVariantsGridView;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonEdit;
        private BarButtonItem buttonDelete;
        /// <summary>
        /// Holds the Edit and Delete items and opens on a right-click on a row or from the grid's
        /// hover-menu icon.
        /// </summary>
        private MyPopupMenu contextPopupMenu;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private MyHyperLinkEdit manageOptionsLink;
        private System.ComponentModel.IContainer components = null;

        public MainShopArticleVariantsControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this.articleVariantsGridView.Init();
            }
        }

        /// <summary>
        /// Only stores the reference and loads nothing, so a call after the Load event leaves the
        /// grid showing the previous article until something calls fillGrid.
        /// </summary>
        public void Initialize(ShopArticleModel model)
        {
            this._model = model;
        }

        /// <summary>
        /// Always true; nothing in this panel can block storing.
        /// </summary>
        public bool CanStore => true;

        public event EventHandler CountChanged;

        /// <summary>
        /// Counts the rows bound to the view, so it is 0 when Variants is null and changes only
        /// when fillGrid rebinds.
        /// </summary>
        public int Count => this.articleVariantsGridView.DataRowCount;

        private void notifyCountChanged()
        {
            this.CountChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Flags the need for a UI update and then performs it at once, so button states match the
        /// current selection before the next handler reads them.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            this.NotifyNeedUpdateUI();
            this.PerformUpdateUI(null);
        }

        private void MainShopArticleVariantsControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                this.InitiallyFillLists();
                this.FillItemToControls();

                this.notifyNeedUpdateUI();
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Delete works on any number of selected rows and Edit on exactly one; with three
                // rows selected, Delete is enabled and Edit is not.
                this.buttonDelete.Enabled = this.articleVariantsGridView.SelectedRowsCount > 0;
                this.buttonEdit.Enabled = this.articleVariantsGridView.SelectedRowsCount == 1;
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.fillGrid();
        }

        private void fillGrid()
        {
            using (new GridViewSelectionPreserver(this.articleVariantsGridView))
            {
                // A null Variants list gives a null data source and an empty grid. Otherwise the
                // result is a new list, so it is separate from _model.Variants.
                List<ShopArticleVariantViewModel> list = this._model.Variants?.Select(m => m.ToViewModel(MainHost.Instance.ShopContext, true)).ToList();
                // Rows are ordered by their Options text using CompareNoCase, independent of the
                // order in Variants.
                list?.Sort((a, b) => a.Options.CompareNoCase(b.Options));

                this.articleVariantsGridControl.DataSource = list;
            }

            // Raised after every rebuild, including the first one at load, so listeners can read
            // the new Count.
            this.notifyCountChanged();
        }

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Takes the first selected row; Edit is enabled only with exactly one row selected,
            // which makes it the only one.
            int selectedRow = this.articleVariantsGridView.GetSelectedRows()[0];
            ShopArticleVariantViewModel shopArticleVariantViewModel = (ShopArticleVariantViewModel)this.articleVariantsGridView.GetRow(selectedRow);

            using (var form = new ShopArticleVariantEditForm())
            {
                form.Initialize(shopArticleVariantViewModel.Model);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The edited model is stored only when the dialog returns OK, inside
                    // ProtectStore.
                    ShopStoreHelper.ProtectStore(() => new ShopArticleVariantController(MainHost.Instance.ShopContext).Store(shopArticleVariantViewModel.Model));

                    // Rebuilds and re-sorts the grid, because an edit can change the Options text
                    // used for ordering.
                    this.fillGrid();

                    this.notifyNeedUpdateUI();
                }
            }
        }

        private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Button2, the No answer, is the default, so pressing Enter cancels the deletion.
            DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = "Möchten Sie die Variante wirklich endgültig löschen?",
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2,
            }
                .SetButtonText(DialogResult.Yes, "Variante löschen")
                .SetButtonText(DialogResult.No, Properties.Resources.CancelButton)
                );
            if (result == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    var controller = new ShopArticleVariantController(MainHost.Instance.ShopContext);
                    // Row handles stay valid throughout the loop because removing models from
                    // _model.Variants leaves the grid's own list untouched until fillGrid rebinds
                    // once at the end.
                    foreach (int selectedRow in this.articleVariantsGridView.GetSelectedRows())
                    {
                        ShopArticleVariantViewModel shopArticleVariantViewModel = (ShopArticleVariantViewModel)this.articleVariantsGridView.GetRow(selectedRow);
                        controller.Delete(shopArticleVariantViewModel.Model);
                        this._model.Variants.Remove(shopArticleVariantViewModel.Model);
                    }

                    this.fillGrid();
                }

                this.notifyNeedUpdateUI();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            ShopArticleVariantModel shopArticleVariantModel;

            // A null Options list counts as zero options.
            int optionsCount = this._model.Options?.Count ?? 0;
            if (optionsCount <= 0)
            {
                DialogResult result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = "Bitte erstellen Sie zuerst Optionen, bevor Sie Varianten erstellen.",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OKCancel,
                    Icon = MessageBoxIcon.Asterisk,
                    DefaultButton = MessageBoxDefaultButton.Button1,
                }
                    .SetButtonText(DialogResult.OK, "Jetzt Optionen erstellen")
                    .SetButtonText(DialogResult.Cancel, Properties.Resources.SR_Cancel)
                    );
                if (result == DialogResult.OK)
                {
                    // OK opens the options form immediately through the link's own handler,
                    // passing an empty link.
                    this.manageOptionsLink_OpenLink(this, new OpenLinkEventArgs(string.Empty));
                }

                // Whatever the answer, the link's centre is highlighted in screen coordinates, and
                // the method returns without opening the variant editor. For example, screen
                // bounds at 1354,302 sized 129×24 give the point 1418,314, because 129/2 truncates
                // to 64.
                Rectangle rc = this.manageOptionsLink.Parent.RectangleToScreen(this.manageOptionsLink.Bounds);
                Point pt = new Point(rc.Left + rc.Width / 2, rc.Top + rc.Height / 2);
                LocusEffectsHelper.ShowLocusEffect(this.FindForm(), pt, LocusEffectsHelper.TreeListLocusEffect);
                return;
            }

            using (var form = new ShopArticleVariantEditForm())
            {
                // The new variant is initialized against this article but is added to Variants
                // only after OK, so cancelling leaves the article unchanged.
                shopArticleVariantModel = new ShopArticleVariantModel().Initialize(this._model, MainHost.Instance.ShopContext);

                form.Initialize(shopArticleVariantModel);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Creates the list on demand for an article that has no variants yet.
                    this._model.Variants = this._model.Variants ?? new List<ShopArticleVariantModel>();
                    this._model.Variants.Add(shopArticleVariantModel);

                    // The variant is added to the in-memory list before it is stored, so fillGrid
                    // shows it either way.
                    ShopStoreHelper.ProtectStore(() => new ShopArticleVariantController(MainHost.Instance.ShopContext).Store(shopArticleVariantModel));

                    this.fillGrid();

                    this.notifyNeedUpdateUI();
                }
            }
        }

        private void articleVariantsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.notifyNeedUpdateUI();
        }

        private void articleVariantsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.notifyNeedUpdateUI();
        }

        /// <summary>
        /// A right-click on a row first narrows the selection to that row, so Edit and Delete act
        /// on it. A click outside the rows shows no menu.
        /// </summary>
        private void articleVariantsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = (GridView)sender;
            var hitInfo = view.CalcHitInfo(e.Point);
            if (hitInfo.InRow)
            {
                view.SafeSelectSingleRow(hitInfo.RowHandle);
                this.contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void articleVariantsGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // Updates the UI first so buttonEdit.Enabled reflects the selection after this click.
            // A single click opens the editor only when exactly one row is selected.
            this.notifyNeedUpdateUI();

            if (buttonEdit.Enabled) this.buttonEdit.PerformClick();
        }

        private void articleVariantsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            this.contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        private void manageOptionsLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the hyperlink editor from opening the link text
            // itself. buttonNew_Click also calls this handler directly.
            e.Handled = true;

            using (var form = new ShopArticleOptionsForm())
            {
                // Passes this same article instance, whose Options list buttonNew_Click checks.
                form.Initialize(this._model);
                form.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a read-only multi-select grid with an Options column and a fixed
        /// 120-pixel Price column, the New button at top left and the options link anchored top
        /// right. A bar manager owns the Edit and Delete items that contextPopupMenu shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonNew2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.articleVariantsGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.articleVariantsGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.contextPopupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu();
            this.manageOptionsLink = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.articleVariantsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleVariantsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageOptionsLink.Properties)).BeginInit();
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
            this.buttonNew2.TabIndex = 6;
            this.buttonNew2.Text = "Neue Variante";
            this.buttonNew2.WantDrawFocusRectangle = true;
            this.buttonNew2.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // articleVariantsGridControl
            // 
            this.articleVariantsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.articleVariantsGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridControl.Location = new System.Drawing.Point(0, 46);
            this.articleVariantsGridControl.MainView = this.articleVariantsGridView;
            this.articleVariantsGridControl.Name = "articleVariantsGridControl";
            this.articleVariantsGridControl.Size = new System.Drawing.Size(483, 405);
            this.articleVariantsGridControl.TabIndex = 7;
            this.articleVariantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.articleVariantsGridView});
            // 
            // articleVariantsGridView
            // 
            this.articleVariantsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articleVariantsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1});
            this.articleVariantsGridView.EmptyText = "Keine Elemente";
            this.articleVariantsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.articleVariantsGridView.ForbidGroupRowSelection = true;
            this.articleVariantsGridView.GridControl = this.articleVariantsGridControl;
            this.articleVariantsGridView.GroupFormat = "[#image]{1} {2}";
            this.articleVariantsGridView.Name = "articleVariantsGridView";
            this.articleVariantsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.articleVariantsGridView.OptionsBehavior.Editable = false;
            this.articleVariantsGridView.OptionsCustomization.AllowColumnMoving = false;
            this.articleVariantsGridView.OptionsCustomization.AllowFilter = false;
            this.articleVariantsGridView.OptionsCustomization.AllowGroup = false;
            this.articleVariantsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.articleVariantsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.articleVariantsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.articleVariantsGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.articleVariantsGridView.OptionsSelection.MultiSelect = true;
            this.articleVariantsGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.articleVariantsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.articleVariantsGridView.OptionsView.EnableAppearanceOddRow = true;
            this.articleVariantsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.articleVariantsGridView.OptionsView.ShowGroupPanel = false;
            this.articleVariantsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.articleVariantsGridView.OptionsView.ShowIndicator = false;
            this.articleVariantsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.articleVariantsGridView.WantHotTrack = true;
            this.articleVariantsGridView.WantHoverMenuIcon = true;
            this.articleVariantsGridView.NeedShowHoverMenu += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.NeedShowHoverMenuEventArgs>(this.articleVariantsGridView_NeedShowHoverMenu);
            this.articleVariantsGridView.SingleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.SingleClickEventArgs>(this.articleVariantsGridView_SingleClick);
            this.articleVariantsGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.articleVariantsGridView_PopupMenuShowing);
            this.articleVariantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articleVariantsGridView_SelectionChanged);
            this.articleVariantsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.articleVariantsGridView_FocusedRowChanged);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Optionen";
            this.gridColumn3.FieldName = "Options";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Preis";
            this.gridColumn1.FieldName = "Price";
            this.gridColumn1.MaxWidth = 120;
            this.gridColumn1.MinWidth = 120;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 100;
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
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(483, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 451);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(483, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 451);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(483, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 451);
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
            // manageOptionsLink
            // 
            this.manageOptionsLink.AllowAutoWidth = true;
            this.manageOptionsLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.manageOptionsLink.CausesValidation = false;
            this.manageOptionsLink.EditValue = "Optionen verwalten";
            this.manageOptionsLink.HoverColor = System.Drawing.Color.Empty;
            this.manageOptionsLink.Location = new System.Drawing.Point(354, 2);
            this.manageOptionsLink.Name = "manageOptionsLink";
            this.manageOptionsLink.Properties.AllowFocused = false;
            this.manageOptionsLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.manageOptionsLink.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.manageOptionsLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            this.manageOptionsLink.Properties.Appearance.Options.UseBackColor = true;
            this.manageOptionsLink.Properties.Appearance.Options.UseFont = true;
            this.manageOptionsLink.Properties.Appearance.Options.UseForeColor = true;
            this.manageOptionsLink.Properties.Appearance.Options.UseTextOptions = true;
            this.manageOptionsLink.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.manageOptionsLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.manageOptionsLink.Properties.ReadOnly = true;
            this.manageOptionsLink.Size = new System.Drawing.Size(129, 24);
            this.manageOptionsLink.TabIndex = 12;
            this.manageOptionsLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.manageOptionsLink_OpenLink);
            // 
            // MainShopArticleVariantsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.manageOptionsLink);
            this.Controls.Add(this.buttonNew2);
            this.Controls.Add(this.articleVariantsGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainShopArticleVariantsControl";
            this.Size = new System.Drawing.Size(483, 451);
            this.Load += new System.EventHandler(this.MainShopArticleVariantsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.articleVariantsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articleVariantsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageOptionsLink.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
} // namespace NorvoFen.Main.Shop.ArticleVariants
