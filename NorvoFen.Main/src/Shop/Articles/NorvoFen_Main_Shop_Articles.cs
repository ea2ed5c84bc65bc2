/*
 * A read-only WinForms selection control lists every shop article in a grid, with a check-mark
 * column for choosing rows and a text box for filtering. Articles come from a
 * ShopArticleController over the host's shared shop context and are mapped to view models. The
 * grid is filled on Load, or lazily the first time SelectedArticleId is read or written before
 * that. Typing in the filter box restarts a timer, and only its tick applies a LIKE filter to the
 * view. Rows of inactive articles are drawn in the skin's disabled text colour. A small
 * SortableBindingList subclass for category article view models follows the control.
 */
namespace NorvoFen.Main.Shop.Articles
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraEditors.Controls;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
    using System.Collections.Generic;
    using System.Linq;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Shop.Controllers;
    using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
    using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
    using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
    using NorvoFen.RuntimeGui.ExtendedGrid;
    using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
    
    
    /// <summary>
    /// Stellt Ansichten für ShopArticle-Objekte zur Auswahl dar.
    ///</summary>
    public class MainShopArticlesReadOnlySelectControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Guards the one-time attachment of the check-mark column, so refilling the grid does not
        /// shift the column indexes again.
        /// </summary>
        private bool _everAttachedChecks;
        /// <summary>
        /// Both colours are set only outside design mode, so in the designer they keep their
        /// default value.
        /// </summary>
        private readonly Color _grayForeColor;
        private readonly Color _normalForeColor;
        /// <summary>
        /// Holds the last trimmed, lower-cased text a timer tick acted on. It starts as null, so
        /// the first tick always applies the filter, even for empty text.
        /// </summary>
        private string _previousFilter;
        /// <summary>
        /// Only checkFillGrid sets this flag. InitiallyFillLists calls fillGrid directly and leaves
        /// it false.
        /// </summary>
        private bool _everFilledGrid;
        private IContainer components;
        private MyButtonEdit filterTextBox;
        private MyGridControl articlesGridControl;
        private MyGridView articlesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn numberGridColumn;
        private Timer filterTimer;
        private DevExpress.XtraGrid.Columns.GridColumn priceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn activeGridColumn;

        public MainShopArticlesReadOnlySelectControl()
        {
            _selection = new GridCheckMarksSelection();
            InitializeComponent();

            if (!DesignMode)
            {
                _grayForeColor = SkinHelper.DisabledTextColor;
                _normalForeColor = SkinHelper.DialogElementTextColor;
                articlesGridView.Init();
            }
        }

        private readonly GridCheckMarksSelection _selection;

        /// <summary>
        /// Each step is skipped in the designer, where the host and data context are not used.
        /// </summary>
        private void MainShopArticlesReadOnlySelectControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                _selection.SelectionChanged += selection_SelectionChanged;

                InitiallyFillLists();
                FillItemToControls();
                // Passes null information. DoUpdateUI then decides through
                // UuiController.ShouldProcess whether the base update runs.
                PerformUpdateUI(null);
            }
        }

        private void selection_SelectionChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips UI updates in the designer and while the host application is exiting.
            if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedArticleId
        {
            get
            {
                if (DesignMode)
                {
                    return 0;
                }

                // Fills the grid lazily, so the selection can be read before Load has run.
                checkFillGrid();

                // Only the first entry of the check-mark selection is read. The getter returns 0
                // when nothing is checked or when that article's Id is null.
                if (_selection.SelectedCount > 0)
                {
                    var row = (ShopArticleViewModel)_selection.GetSelectedRow(0);
                    return row.Model.Id.GetValueOrDefault();
                }

                return 0;
            }
            set
            {
                if (DesignMode)
                {
                    return;
                }

                checkFillGrid();

                // The data source must stay a List<ShopArticleViewModel>, as fillGrid builds it,
                // or this cast fails. The loop maps the list index to a grid row handle and
                // selects only the first matching article. An id that matches nothing changes
                // nothing, and 0 also matches an article whose Id is null.
                var rows = (List<ShopArticleViewModel>)articlesGridView.DataSource;
                for (var index = 0; index < rows.Count; index++)
                {
                    var row = rows[index];
                    if (row.Model.Id.GetValueOrDefault() == value)
                    {
                        var rowHandle = articlesGridView.GetRowHandle(index);
                        _selection.SelectRow(rowHandle, true, _selection.View);
                        return;
                    }
                }
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            fillGrid();
        }

        private void checkFillGrid()
        {
            if (_everFilledGrid)
            {
                return;
            }

            _everFilledGrid = true;
            fillGrid();
        }

        private void fillGrid()
        {
            // Runs once. The check column takes visible index 0 and the four data columns each
            // move up by one: Name 0→1, Nr. 1→2, Preis 2→3, Aktiv 3→4.
            if (!_everAttachedChecks)
            {
                _everAttachedChecks = true;

                _selection.Attach(articlesGridView);
                _selection.CheckMarkColumn.VisibleIndex = 0;

                nameGridColumn.VisibleIndex++;
                numberGridColumn.VisibleIndex++;
                priceGridColumn.VisibleIndex++;
                activeGridColumn.VisibleIndex++;
            }

            // The data source is replaced inside a GridViewSelectionPreserver scope, which is
            // disposed straight after the assignment.
            using (new GridViewSelectionPreserver(articlesGridView))
            {
                var controller = new ShopArticleController(MainHost.Instance.ShopContext);

                articlesGridControl.DataSource =
                    controller.GetAll()
                        .Select(m => m.ToViewModel(MainHost.Instance.ShopContext))
                        .ToList();
            }

            // Re-applies the current filter text to the freshly loaded rows.
            applyFilter();
        }

        private void applyFilter()
        {
            // An empty or whitespace-only text clears the filter and hides Buttons[0], the close
            // button added in InitializeComponent.
            var text = filterTextBox.Text.Trim();

            if (string.IsNullOrEmpty(text))
            {
                articlesGridView.ActiveFilterString = string.Empty;
                articlesGridView.ActiveFilterEnabled = false;
                filterTextBox.Properties.Buttons[0].Visible = false;
                return;
            }

            // Wraps % and _ in brackets so they match literally, and doubles single quotes for the
            // string literal. For example, 5%_a'b becomes the filter [FilterSearchString] LIKE
            // '%5[%][_]a''b%'.
            var escaped = text;
            escaped = escaped.Replace("%", "[%]");
            escaped = escaped.Replace("_", "[_]");
            escaped = escaped.Replace("'", "''");

            articlesGridView.ActiveFilterString = "[FilterSearchString] LIKE '%" + escaped + "%'";
            articlesGridView.ActiveFilterEnabled = true;
            filterTextBox.Properties.Buttons[0].Visible = true;
        }

        private void articlesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void articlesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// A right-click on a row makes that row the only selection before the context menu opens.
        /// </summary>
        private void articlesGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var view = (GridView)sender;
            GridHitInfo hitInfo = view.CalcHitInfo(e.Point);

            if (hitInfo.InRow)
            {
                view.SafeSelectSingleRow(hitInfo.RowHandle);
            }
        }

        private void articlesGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void articlesGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
        }

        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            // Stopping and starting again restarts the countdown, so the filter is applied only
            // after typing pauses. No Interval is set, so the WinForms default of 100 ms applies.
            filterTimer.Stop();
            filterTimer.Start();
        }

        private void filterTextBox_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Setting Text raises EditValueChanged, which starts the timer. The Stop after it
            // cancels that, and resetting _previousFilter makes a later tick with empty text a
            // no-op.
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;
            filterTimer.Stop();
            _previousFilter = string.Empty;
            applyFilter();
        }

        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // Stops the timer so each pause in typing gives one tick.
            filterTimer.Stop();

            // The lower-cased text is used only to compare with the last text. A change of letter
            // case alone therefore does not re-apply the filter.
            var filter = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != filter)
            {
                _previousFilter = filter;

                SuspendLayout();
                applyFilter();
                ResumeLayout(false);
            }
        }

        private void articlesGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The row handle is resolved to its view model, and IsActive chooses the colour for
            // every cell of the row.
            var row = (ShopArticleViewModel)articlesGridView.GetRow(e.RowHandle);
            e.Appearance.ForeColor = row.Model.IsActive ? _normalForeColor : _grayForeColor;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns filterTimer, so disposing it disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the filter box under the grid with a close button, and binds the four columns to
        /// Name, Number, Price and IsActive.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.filterTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            this.articlesGridControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridControl();
            this.articlesGridView = new NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.MyGridView();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.numberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(0, 298);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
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
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true)});
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_Properties_ButtonClick);
            this.filterTextBox.Size = new System.Drawing.Size(429, 30);
            this.filterTextBox.TabIndex = 1;
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // articlesGridControl
            // 
            this.articlesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.articlesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridControl.Location = new System.Drawing.Point(0, 0);
            this.articlesGridControl.MainView = this.articlesGridView;
            this.articlesGridControl.Name = "articlesGridControl";
            this.articlesGridControl.Size = new System.Drawing.Size(429, 291);
            this.articlesGridControl.TabIndex = 0;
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
            this.articlesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.articlesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameGridColumn,
            this.numberGridColumn,
            this.priceGridColumn,
            this.activeGridColumn});
            this.articlesGridView.EmptyText = "Keine Elemente";
            this.articlesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.articlesGridView.GridControl = this.articlesGridControl;
            this.articlesGridView.GroupFormat = "[#image]{1} {2}";
            this.articlesGridView.Name = "articlesGridView";
            this.articlesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.articlesGridView.OptionsBehavior.Editable = false;
            this.articlesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.articlesGridView.OptionsCustomization.AllowFilter = false;
            this.articlesGridView.OptionsCustomization.AllowGroup = false;
            this.articlesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.articlesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.articlesGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.articlesGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.articlesGridView.OptionsView.EnableAppearanceOddRow = true;
            this.articlesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.articlesGridView.OptionsView.ShowGroupPanel = false;
            this.articlesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesGridView.OptionsView.ShowIndicator = false;
            this.articlesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.articlesGridView.NeedShowHoverMenu += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.NeedShowHoverMenuEventArgs>(this.articlesGridView_NeedShowHoverMenu);
            this.articlesGridView.SingleClick += new System.EventHandler<NorvoFen.ExtendedControls.Core.Skinning.CustomGrid.SingleClickEventArgs>(this.articlesGridView_SingleClick);
            this.articlesGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.articlesGridView_RowCellStyle);
            this.articlesGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.articlesGridView_PopupMenuShowing);
            this.articlesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.articlesGridView_SelectionChanged);
            this.articlesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.articlesGridView_FocusedRowChanged);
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
            // numberGridColumn
            // 
            this.numberGridColumn.Caption = "Nr.";
            this.numberGridColumn.FieldName = "Number";
            this.numberGridColumn.MinWidth = 10;
            this.numberGridColumn.Name = "numberGridColumn";
            this.numberGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.numberGridColumn.Visible = true;
            this.numberGridColumn.VisibleIndex = 1;
            this.numberGridColumn.Width = 100;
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
            this.priceGridColumn.OptionsColumn.FixedWidth = true;
            this.priceGridColumn.Visible = true;
            this.priceGridColumn.VisibleIndex = 2;
            this.priceGridColumn.Width = 100;
            // 
            // activeGridColumn
            // 
            this.activeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.activeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.activeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activeGridColumn.Caption = "Aktiv";
            this.activeGridColumn.FieldName = "IsActive";
            this.activeGridColumn.Name = "activeGridColumn";
            this.activeGridColumn.OptionsColumn.FixedWidth = true;
            this.activeGridColumn.Visible = true;
            this.activeGridColumn.VisibleIndex = 3;
            // 
            // MainShopArticlesReadOnlySelectControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.articlesGridControl);
            this.Name = "MainShopArticlesReadOnlySelectControl";
            this.Size = new System.Drawing.Size(429, 328);
            this.Load += new System.EventHandler(this.MainShopArticlesReadOnlySelectControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.articlesGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
    
    /// <summary>
    /// Provides a binding list that supports sortierung through the underlying collection. Damit kann man den Grid steuern.
    ///</summary>
    public sealed class ShopArticleForCategoryViewModelCollection : SortableBindingList<ShopArticleForCategoryViewModel>
    {
        /// <summary>
        /// Hands the given list directly to the SortableBindingList base, which provides the
        /// sorting.
        /// </summary>
        public ShopArticleForCategoryViewModelCollection(IList<ShopArticleForCategoryViewModel> collection) : base(collection)
        {
        }
    }
}
