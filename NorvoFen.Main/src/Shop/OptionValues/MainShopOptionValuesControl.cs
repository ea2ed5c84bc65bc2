/*
 * Shows the option values of one shop category in a read-only DevExpress grid and lets the user
 * edit one row at a time through a dialog chosen by the value's kind. Initialize stores the
 * category and fills the grid. The first fill also takes a JSON snapshot that
 * DidUserChangeSomething later compares against. DoUpdateUI enables the edit button only for a
 * single selected row; a click, the context menu and the hover menu all reach
 * buttonEdit_ItemClick, which stores the edited model and refills the grid. A debounce timer
 * drives the text filter, but while ShowFilter is false the filter box is hidden and the grid
 * fills the control.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper.Validation;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Shop.OptionValues
{
    /// <summary>
    /// Overrides FillControlsToItem, ValidateItem and DoUpdateUI of the skinned base control to add
    /// option-value validation and the edit-button state.
    /// </summary>
    public class MainShopOptionValuesControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Both colors are read from the current skin in the constructor and used only by
        /// textsGridView_RowCellStyle to color value cells.
        /// </summary>
        private readonly Color _grayForeColor;
        private readonly Color _normalForeColor;

        /// <summary>
        /// Holds the last trimmed, lowercased filter text that filterTimer_Tick applied. It starts
        /// null, so the first tick applies the filter even for empty text; the clear button resets
        /// it to empty.
        /// </summary>
        private string _previousFilter;

        private ShopEnrichedSettingsModel _model;

        /// <summary>
        /// Set by Initialize and compared, ignoring case, with each option value's category id
        /// whenever fillGrid runs.
        /// </summary>
        private string _categoryId;

        /// <summary>
        /// JSON of the list built by the first fillGrid call. Once set it is never overwritten,
        /// because a serialized list is never an empty string.
        /// </summary>
        private string _initialValues;

        private MyGridControl textsGridControl;
        private MyGridView textsGridView;
        private GridColumn nameGridColumn;
        private GridColumn valueGridColumn;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private MyPopupMenu contextPopupMenu;
        /// <summary>
        /// InitializeComponent sets no Interval, so the debounce delay is the Windows Forms Timer
        /// default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer filterTimer;
        private BarButtonItem buttonEdit;
        private MyButtonEdit filterTextBox;

        /// <summary>
        /// The filter box stays hidden while this is false, and the grid fills the whole control
        /// instead.
        /// </summary>
        private static bool ShowFilter => false;

        /// <summary>
        /// Owns the bar manager, popup menu and filter timer created in InitializeComponent;
        /// Dispose releases them through it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the run-time setup below uses the popup
        /// menu, filter box and grid that it creates.
        /// </summary>
        public MainShopOptionValuesControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                // Skin colors are read only at run time; in the designer both colors keep their
                // default values.
                _grayForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
                _normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
                new PopupMenuCloseHelper(contextPopupMenu);
                if (!ShowFilter)
                {
                    filterTextBox.Visible = false;
                    textsGridControl.Dock = DockStyle.Fill;
                }
                textsGridView.Init();
            }
        }

        /// <summary>
        /// Must be called before the grid is shown; the category id selects which option values are
        /// listed, compared without regard to case.
        /// </summary>
        public void Initialize(ShopEnrichedSettingsModel model, string categoryId)
        {
            _model = model;
            _categoryId = categoryId;

            fillGrid();
        }

        /// <summary>
        /// Always true, so a host that asks this control can always store its contents.
        /// </summary>
        public bool CanStore => true;

        /// <summary>
        /// Marks the UI as needing an update and then processes it at once.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Validates after the base copies control values to the item, so a failure leaves the
        /// caller with the filled item but an exception.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            ValidateItem();
        }

        /// <summary>
        /// Runs the shop-wide option-value validation and throws a ValidationException carrying all
        /// error messages if any rule fails.
        /// </summary>
        public override void ValidateItem()
        {
            base.ValidateItem();
            
            // The validation input carries no rows from this grid, only the shared shop context
            // and a null Cancelable, so the result depends on what is in that context.
            ShopOptionValueValidationController c = new ShopOptionValueValidationController(MainHost.Instance.ShopContext);
            ShopOptionValueValidationResult validationResult = c.Validate(new ShopOptionValueValidationInformation { Cancelable = null });

            if (validationResult.HasErrors())
            {
                throw new ValidationException(validationResult.GetCumulatedErrorMessage(), null);
            }
        }

        /// <summary>
        /// Each edit is stored immediately in buttonEdit_ItemClick, so this returns true after any
        /// stored edit, even though that edit is already saved.
        /// </summary>
        public bool DidUserChangeSomething()
        {
            // Change detection compares JSON of the current data source with the first-fill
            // snapshot, so any serialized property difference, including the "–" placeholder,
            // counts as a change.
            string values = JsonConvert.SerializeObject(textsGridControl.DataSource);
            return values != _initialValues;
        }

        /// <summary>
        /// The base fill runs before the UI update, so the first button state is computed for the
        /// grid as it has been filled.
        /// </summary>
        private void MainShopOptionValuesControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();

                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Three guards apply in turn: nothing happens in the designer, nothing while the host is
        /// exiting, and nothing for requests UuiController rejects.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                if (!MainHost.Instance.IsExiting)
                {
                    // Skips updates the controller decides not to process, so the button state is
                    // only refreshed for accepted requests.
                    if (UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);

                        // MultiSelect is on, so selecting two rows, or none, disables the button
                        // and, with it, the single-click edit and the context-menu edit.
                        buttonEdit.Enabled = textsGridView.SelectedRowsCount == 1;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the data source from a fresh controller query each time. Only values flagged
        /// VisibleInAutomaticPropertyGrid and belonging to _categoryId are kept, so a refill picks
        /// up values stored since the last fill.
        /// </summary>
        private void fillGrid()
        {
            // Keeps the user's row selection across the data-source replacement.
            using (new GridViewSelectionPreserver(textsGridView))
            {
                List<ShopOptionValueViewModel> lstDatasource = new ShopOptionValueController(MainHost.Instance.ShopContext).GetAllOptionValues()
                    .Where(ov => ov.Info.VisibleInAutomaticPropertyGrid && ov.Info.Category.Id.EqualsNoCase(_categoryId))
                    .Select(ov =>
                    {
                        // Empty excerpts are shown as a dash; this happens before the snapshot is
                        // taken, so the snapshot and later serializations contain the same
                        // placeholder.
                        if (string.IsNullOrEmpty(ov.ValueExcerpt))
                            ov.ValueExcerpt = "–";

                        return ov;
                    }).ToList();

                // The snapshot is taken only on the first fill, so refills after each edit compare
                // against the original state; DidUserChangeSomething depends on this staying the
                // baseline.
                if (string.IsNullOrEmpty(_initialValues))
                    _initialValues = JsonConvert.SerializeObject(lstDatasource);

                // Replacing the data source inside the preserver lets it restore the previous
                // selection against the new rows.
                textsGridControl.DataSource = lstDatasource;
            }

            // Reapplied after every refill so the new data source is shown filtered by the current
            // text.
            applyFilter();
        }

        private void applyFilter()
        {
            // Whitespace-only text counts as empty: it turns the filter off and hides the clear
            // button.
            string filterString = filterTextBox.Text.Trim();
            if (string.IsNullOrEmpty(filterString))
            {
                textsGridView.ActiveFilterString = string.Empty;
                textsGridView.ActiveFilterEnabled = false;
                filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                string input = filterString;
                // Escapes the LIKE wildcards % and _ as bracketed literals so typed text matches
                // itself; for example "10%_off" becomes "10[%][_]off" before the surrounding %
                // wildcards are added.
                input = input.Replace("%", "[%]");
                input = input.Replace("_", "[_]");
                // Doubles single quotes because the input is embedded in a quoted filter-string
                // literal; an unescaped quote would end the literal and break the filter
                // expression.
                input = input.Replace("'", "''");
                // A row matches when its FilterSearchString field contains the input anywhere; for
                // example "abc" becomes [FilterSearchString] LIKE '%abc%'.
                textsGridView.ActiveFilterString = "[FilterSearchString] LIKE '%" + input + "%'";
                textsGridView.ActiveFilterEnabled = true;
                filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }

        private void buttonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only runs when exactly one row is selected, since DoUpdateUI enables the button only
            // then; the first selected row is the one edited.
            int idx = textsGridView.GetSelectedRows()[0];
            // Reads the view model behind the grid handle. The dialog edits this object, which
            // also supplies the model stored after the switch.
            ShopOptionValueViewModel ov = (ShopOptionValueViewModel)textsGridView.GetRow(idx);

            // Every case follows the same pattern: build the dialog, hand it the row, show it
            // modally, and leave the method on anything but OK. Each dialog is disposed when its
            // block ends.
            switch (ov.Info.Kind)
            {
                case ShopOptionValueKind.SelectList:
                    using (MainShopOptionValueEditSelectListForm form = new MainShopOptionValueEditSelectListForm())
                    {
                        form.Initialize(ov);
                        // A cancelled dialog returns before Store, so nothing is saved and the
                        // grid is not refilled.
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.TextSingleLine:
                    using (MainShopOptionValueEditSingleLineForm form = new MainShopOptionValueEditSingleLineForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.Integer:
                    using (MainShopOptionValueEditIntegerForm form = new MainShopOptionValueEditIntegerForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.TextMultiLinePlain:
                    using (MainShopOptionValueEditMultiLinePlainTextForm form = new MainShopOptionValueEditMultiLinePlainTextForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.TextMultiLineHtml:
                    using (MainShopOptionValueEditMultiLineHtmlSourceForm form = new MainShopOptionValueEditMultiLineHtmlSourceForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.ImageAsset:
                    using (MainShopOptionValueEditImageAssetSelectForm form = new MainShopOptionValueEditImageAssetSelectForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.Password:
                    using (MainShopOptionValueEditPasswordForm form = new MainShopOptionValueEditPasswordForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                case ShopOptionValueKind.Boolean:
                    using (MainShopOptionValueEditBooleanForm form = new MainShopOptionValueEditBooleanForm())
                    {
                        form.Initialize(ov);
                        if (form.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                    break;

                default:
                    // Any kind without a matching dialog throws here rather than storing an
                    // unedited value.
                    throw new ArgumentOutOfRangeException();
            }

            // The dialogs change ov in place; storing ov.Model here and refilling afterwards makes
            // the grid show the saved excerpt.
            new ShopOptionValueController(MainHost.Instance.ShopContext).Store(ov.Model);

            // The refill reloads the values from the controller, so the grid shows what was
            // stored. The selection preserver inside fillGrid keeps the edited row selected.
            fillGrid();
            // Recomputes the edit-button state for the refreshed rows.
            PerformUpdateUI(null);
        }

        private void textsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void textsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void textsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The sender is cast to GridView so the hit test uses the view that raised the event.
            GridView view = (GridView)sender;
            GridHitInfo info = view.CalcHitInfo(e.Point);
            if (info.InRow)
            {
                // Selects only the row under the cursor so the context menu's edit button acts on
                // that row.
                view.SafeSelectSingleRow(info.RowHandle);
                // The popup is placed at the screen-based MousePosition rather than at e.Point,
                // which is relative to the grid.
                contextPopupMenu.ShowPopup(MousePosition);
            }
        }

        private void textsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The row is read before the column check, although only the value column uses it.
            ShopOptionValueViewModel row = (ShopOptionValueViewModel)textsGridView.GetRow(e.RowHandle);
            if (e.Column == valueGridColumn)
            {
                // Grays the value cell when nothing is stored in the database, which also covers
                // rows showing the dash placeholder.
                e.Appearance.ForeColor = string.IsNullOrEmpty(row.ValueFromDB) ? _grayForeColor : _normalForeColor;
            }
        }

        private void textsGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // Refreshes the button state first so the click is evaluated against the selection
            // just made by this click.
            PerformUpdateUI(null);

            // If this click left zero or several rows selected, the button stays disabled and no
            // dialog opens.
            if (buttonEdit.Enabled)
                buttonEdit.PerformClick();
        }

        private void textsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // The hover menu uses the screen position supplied by the event, and its single edit
            // item acts on the current selection.
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Restarting the timer debounces typing: the filter is applied only once input has
            // paused for one interval.
            filterTimer.Stop();
            filterTimer.Start();
        }

        private void filterTextBox_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Setting Text raises EditValueChanged, which restarts the timer; the Stop call below
            // cancels that restart.
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;
            // Stops a pending debounce so it does not reapply the old text after the box has been
            // cleared.
            filterTimer.Stop();
            // Resetting the stored text makes a later tick with an empty box be skipped as
            // unchanged, because the filter is already cleared here.
            _previousFilter = string.Empty;
            applyFilter();
        }

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot per pause; without stopping it here the filter would be
            // reapplied on every tick.
            filterTimer.Stop();

            // Lowercasing serves only this change check. applyFilter reads and escapes the box
            // text itself, without lowercasing it.
            string filter = filterTextBox.Text.Trim().ToLowerInvariant();
            // Skips refiltering when the trimmed, lowercased text is unchanged, such as after
            // adding only trailing spaces.
            if (_previousFilter != filter)
            {
                _previousFilter = filter;
                // Layout is suspended while the filter is swapped, and ResumeLayout(false) resumes
                // it without forcing an immediate layout pass.
                SuspendLayout();
                applyFilter();
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Releases the container-owned components before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hooks up every event handler used above. The grid is read-only
        /// with multi-select on; the columns bind to Name and ValueExcerpt; the context menu holds
        /// only buttonEdit, so it edits through the same handler as a click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.Utils.SerializableAppearanceObject buttonAppearanceNormal = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject buttonAppearanceHovered = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject buttonAppearancePressed = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject buttonAppearanceDisabled = new DevExpress.Utils.SerializableAppearanceObject();
            textsGridControl = new MyGridControl();
            textsGridView = new MyGridView();
            nameGridColumn = new GridColumn();
            valueGridColumn = new GridColumn();
            buttonEdit = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            contextPopupMenu = new MyPopupMenu(components);
            filterTimer = new System.Windows.Forms.Timer(components);
            filterTextBox = new MyButtonEdit();
            ((ISupportInitialize)textsGridControl).BeginInit();
            ((ISupportInitialize)textsGridView).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)contextPopupMenu).BeginInit();
            ((ISupportInitialize)filterTextBox).BeginInit();
            ((ISupportInitialize)filterTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // textsGridControl
            // 
            textsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textsGridControl.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridControl.Location = new Point(0, 0);
            textsGridControl.MainView = textsGridView;
            textsGridControl.Name = "textsGridControl";
            textsGridControl.Size = new Size(441, 285);
            textsGridControl.TabIndex = 0;
            textsGridControl.ViewCollection.AddRange(new BaseView[] { textsGridView });
            // 
            // textsGridView
            // 
            textsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.Row.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            textsGridView.Columns.AddRange(new GridColumn[] { nameGridColumn, valueGridColumn });
            textsGridView.EmptyText = "Keine Elemente";
            textsGridView.FocusRectStyle = DrawFocusRectStyle.None;
            textsGridView.GridControl = textsGridControl;
            textsGridView.GroupFormat = "[#image]{1} {2}";
            textsGridView.Name = "textsGridView";
            textsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            textsGridView.OptionsBehavior.Editable = false;
            textsGridView.OptionsCustomization.AllowColumnMoving = false;
            textsGridView.OptionsCustomization.AllowFilter = false;
            textsGridView.OptionsCustomization.AllowGroup = false;
            textsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            textsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            textsGridView.OptionsSelection.MultiSelect = true;
            textsGridView.OptionsSelection.UseIndicatorForSelection = false;
            textsGridView.OptionsView.EnableAppearanceEvenRow = true;
            textsGridView.OptionsView.EnableAppearanceOddRow = true;
            textsGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            textsGridView.OptionsView.ShowGroupPanel = false;
            textsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            textsGridView.OptionsView.ShowIndicator = false;
            textsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            textsGridView.WantHotTrack = true;
            textsGridView.NeedShowHoverMenu += textsGridView_NeedShowHoverMenu;
            textsGridView.SingleClick += textsGridView_SingleClick;
            textsGridView.RowCellStyle += textsGridView_RowCellStyle;
            textsGridView.PopupMenuShowing += textsGridView_PopupMenuShowing;
            textsGridView.SelectionChanged += textsGridView_SelectionChanged;
            textsGridView.FocusedRowChanged += textsGridView_FocusedRowChanged;
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 70;
            // 
            // valueGridColumn
            // 
            valueGridColumn.Caption = "Wert";
            valueGridColumn.FieldName = "ValueExcerpt";
            valueGridColumn.MinWidth = 10;
            valueGridColumn.Name = "valueGridColumn";
            valueGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            valueGridColumn.Visible = true;
            valueGridColumn.VisibleIndex = 1;
            valueGridColumn.Width = 100;
            // 
            // buttonEdit
            // 
            buttonEdit.Caption = "Bearbeiten";
            buttonEdit.Id = 18;
            buttonEdit.Name = "buttonEdit";
            buttonEdit.ItemClick += buttonEdit_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonEdit });
            barManager.MaxItemId = 19;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(441, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 322);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(441, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 322);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(441, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 322);
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(buttonEdit) });
            contextPopupMenu.Manager = barManager;
            contextPopupMenu.Name = "contextPopupMenu";
            // 
            // filterTimer
            // 
            filterTimer.Tick += filterTimer_Tick;
            // 
            // filterTextBox
            // 
            filterTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            filterTextBox.CueText = "Filter";
            filterTextBox.Location = new Point(0, 292);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            filterTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            filterTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            filterTextBox.Properties.Appearance.Options.UseFont = true;
            filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            filterTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            filterTextBox.Properties.AutoHeight = false;
            buttonAppearanceNormal.ForeColor = Color.FromArgb(54, 59, 67);
            buttonAppearanceNormal.Options.UseForeColor = true;
            buttonAppearanceNormal.Options.UseTextOptions = true;
            buttonAppearanceHovered.ForeColor = Color.FromArgb(54, 59, 67);
            buttonAppearanceHovered.Options.UseForeColor = true;
            buttonAppearanceHovered.Options.UseTextOptions = true;
            buttonAppearancePressed.ForeColor = Color.FromArgb(54, 59, 67);
            buttonAppearancePressed.Options.UseForeColor = true;
            buttonAppearancePressed.Options.UseTextOptions = true;
            buttonAppearanceDisabled.ForeColor = Color.FromArgb(54, 59, 67);
            buttonAppearanceDisabled.Options.UseForeColor = true;
            buttonAppearanceDisabled.Options.UseTextOptions = true;
            filterTextBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(Keys.None), buttonAppearanceNormal, buttonAppearanceHovered, buttonAppearancePressed, buttonAppearanceDisabled, "", null, null, true)
            });
            filterTextBox.Properties.NullValuePrompt = null;
            filterTextBox.Properties.ButtonClick += filterTextBox_Properties_ButtonClick;
            filterTextBox.Size = new Size(441, 30);
            filterTextBox.TabIndex = 1;
            filterTextBox.EditValueChanged += filterTextBox_EditValueChanged;
            // 
            // MainShopOptionValuesControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(filterTextBox);
            Controls.Add(textsGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "MainShopOptionValuesControl";
            Size = new Size(441, 322);
            Load += MainShopOptionValuesControl_Load;
            ((ISupportInitialize)textsGridControl).EndInit();
            ((ISupportInitialize)textsGridView).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)contextPopupMenu).EndInit();
            ((ISupportInitialize)filterTextBox.Properties).EndInit();
            ((ISupportInitialize)filterTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
