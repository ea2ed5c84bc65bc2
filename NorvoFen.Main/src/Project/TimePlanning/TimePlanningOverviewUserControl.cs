/*
 * Shows time-planning items in a DevExpress grid with a context menu that offers Goto and Delete.
 * InitiallyFillLists loads the rows from TimePlanningOverviewViewController.GetAll. Selection,
 * focus, single-click and in-row right-click events call notifyNeedUpdateUI, which reruns
 * DoUpdateUI to enable or disable the two buttons. Goto stores the selected row in ModelToGoTo and
 * closes the hosting form with OK. Delete asks for confirmation, removes the reminder by ID and
 * reloads the grid. Rows in the Due state are drawn in red, and the two date columns sort by their
 * underlying values.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General;
using DevExpress.XtraGrid.Columns;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.Main.Properties;
using System;

namespace NorvoFen.Main.Project.TimePlanning
{
    public class TimePlanningOverviewUserControl : DevExpressXtraUserControlBase
    {
        MyGridControl itemsGridControl;
        MyGridView itemsGridView;
        /// <summary>
        /// The column numbers do not follow display order: gridColumn3 shows Title, gridColumn1
        /// TypeFormatted, gridColumn2 ValidFromFormatted and gridColumn4 ValidToFormatted,
        /// displayed in that order.
        /// </summary>
        GridColumn gridColumn3;
        GridColumn gridColumn1;
        MyPopupMenu contextPopupMenu;
        BarButtonItem buttonGoto;
        BarButtonItem buttonDelete;
        MyBarManager barManager;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        GridColumn gridColumn2;
        GridColumn gridColumn4;
        /// <summary>
        /// Owns the popup menu and bar manager, which are created with it in InitializeComponent
        /// and released in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        public TimePlanningOverviewUserControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // Init runs only at runtime and only after InitializeComponent has created and
                // configured the view.
                itemsGridView.Init();
            }
        }

        /// <summary>
        /// This marks the UI as stale and then processes the update at once with null information,
        /// so the button states follow the selection without waiting for a later update pass.
        /// </summary>
        void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // The update is skipped in design mode, while the application is exiting, or when
            // UuiController declines this information; otherwise the base update runs before the
            // button states are set.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
                if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Goto needs exactly one selected row, Delete at least one. Both must be set
                // before the reminder check below, which can only narrow Delete further.
                buttonDelete.Enabled = itemsGridView.SelectedRowsCount > 0;
                buttonGoto.Enabled = itemsGridView.SelectedRowsCount == 1;

                if (buttonGoto.Enabled || buttonDelete.Enabled)
                {
                    // With an empty selection both buttons are already off, so
                    // GetSelectedRows()[0] is never read on an empty array.
                    if (buttonDelete.Enabled)
                    {
                        // Delete is enabled only when the first selected row is a reminder; the
                        // other selected rows are not checked, so a multi-selection whose first
                        // row is a reminder keeps Delete enabled.
                        var rowHandle = itemsGridView.GetSelectedRows()[0];
                        // GetRow returns the bound object for the handle, cast to the view model
                        // type that fillGrid supplies.
                        var generalItemView = (TimePlanningGeneralItemViewModel)itemsGridView.GetRow(rowHandle);

                        buttonDelete.Enabled = generalItemView.Type ==
                                               TimePlanningGeneralItemType.Reminder;
                    }
                }
            }
        }

        private void itemsGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // The date columns show formatted text, so the default string sort would order them by
            // characters rather than by date. This compares the underlying ValidFrom/ValidTo
            // values. Both columns must keep SortMode set to Custom, or this handler is never
            // called for them.
            switch (e.Column.FieldName)
            {
                case nameof(TimePlanningGeneralItemViewModel.ValidFromFormatted):
                    // The compared rows come with the event args.
                    var viewmodel1 = (TimePlanningGeneralItemViewModel)e.RowObject1;
                    var viewmodel2 = (TimePlanningGeneralItemViewModel)e.RowObject2;

                    // Handled must be true, otherwise the grid ignores Result and falls back to
                    // its own comparison.
                    e.Handled = true;
                    // CompareTo gives a negative Result when the first row's ValidFrom is earlier,
                    // so in ascending order that row comes first.
                    e.Result = viewmodel1.ValidFrom.CompareTo(viewmodel2.ValidFrom);

                    break;
                // Any other column leaves Handled false and keeps the grid's default comparison.
                case nameof(TimePlanningGeneralItemViewModel.ValidToFormatted):
                    viewmodel1 = (TimePlanningGeneralItemViewModel)e.RowObject1;
                    viewmodel2 = (TimePlanningGeneralItemViewModel)e.RowObject2;

                    e.Handled = true;
                    e.Result = viewmodel1.ValidTo.CompareTo(viewmodel2.ValidTo);

                    break;
            }
        }

        /// <summary>
        /// Stays null until Goto is clicked; after that it holds the last row chosen, even if the
        /// form did not close.
        /// </summary>
        public TimePlanningGeneralItemViewModel ModelToGoTo { get; private set; }

        public override void InitiallyFillLists()
        {
            // The base initialisation runs before the grid is filled.
            base.InitiallyFillLists();

            fillGrid();
        }

        void fillGrid()
        {
            // The selection preserver wraps the data source swap so the selection is restored
            // after a refresh, for example after a delete.
            using (new GridViewSelectionPreserver(itemsGridView))
            {
                // ToList copies the current items into a list, so later changes to the data appear
                // only after fillGrid runs again.
                itemsGridControl.DataSource = TimePlanningOverviewViewController.GetAll().ToList();
            }
        }

        void buttonGoto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This assumes exactly one selected row, which DoUpdateUI enforces by enabling Goto
            // only for a single selection.
            var rowHandle = itemsGridView.GetSelectedRows()[0];
            ModelToGoTo = (TimePlanningGeneralItemViewModel)itemsGridView.GetRow(rowHandle);

            // The chosen item is handed to the hosting form through ModelToGoTo plus
            // DialogResult.OK. If the control is not on a form, ModelToGoTo is set but nothing
            // closes.
            var form = FindForm();
            if (form != null)
            {
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }

        void buttonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The No button is the default, so pressing Enter on the dialog does not delete
            // anything.
            var result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                                                          {
                                                              Owner = this,

                                                              Text =
                                                                  "Möchten Sie die Erinnerung wirklich löschen?",

                                                              Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                              Buttons = MessageBoxButtons.YesNo,
                                                              Icon = MessageBoxIcon.Question,
                                                              DefaultButton = MessageBoxDefaultButton.Button2
                                                          }
                                                          .SetButtonText(DialogResult.Yes, ("Erinnerung löschen"))
                                                          .SetButtonText(DialogResult.No, (Resources.CancelButton)));

            // Any answer other than Yes leaves the data and the grid unchanged.
            if (result == DialogResult.Yes)
            {
                using (new WaitCursor(this))
                {
                    // Only the first selected row is deleted, even when several rows are selected.
                    var rowHandle = itemsGridView.GetSelectedRows()[0];
                    var generalItem = (TimePlanningGeneralItemViewModel)itemsGridView.GetRow(rowHandle);

                    // A new controller is created from the current project for each delete.
                    var reminderController =
                        new TimePlanningReminderController(MainHost.Instance.Project);

                    reminderController.DeleteReminderByID(generalItem.ID);
                    // The grid is reloaded after the delete so the removed reminder disappears.
                    // The UI update runs after the wait cursor is released.
                    fillGrid();
                }

                notifyNeedUpdateUI();
            }
        }

        /// <summary>
        /// Focus and selection changes each rerun the button update immediately, so the menu always
        /// reflects the current rows.
        /// </summary>
        private void itemsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void itemsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            notifyNeedUpdateUI();
        }

        private void itemsGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The cast relies on this handler being attached only to a GridView, here
            // itemsGridView.
            var view = (GridView)sender;

            // CalcHitInfo turns the point, given in view coordinates, into hit details such as
            // whether a row was hit and its handle.
            var info = view.CalcHitInfo(e.Point);

            if (info.InRow)
            {
                // Right-clicking a row selects only that row before the menu opens, so the buttons
                // act on the clicked row. Clicks outside a row show no menu.
                view.SafeSelectSingleRow(info.RowHandle);
                // The button states are refreshed before ShowPopup so the menu appears with the
                // correct items enabled.
                notifyNeedUpdateUI();
                // MousePosition is the cursor's screen position, which ShowPopup needs; e.Point is
                // in grid coordinates.
                contextPopupMenu.ShowPopup(MousePosition);
            }
        }

        void itemsGridView_SingleClick(object sender, SingleClickEventArgs e)
        {
            // A plain click can leave the selection as it was, so the update is forced here as
            // well.
            notifyNeedUpdateUI();
        }

        void itemsGridView_NeedShowHoverMenu(object sender, NeedShowHoverMenuEventArgs e)
        {
            // The hover menu opens without changing the selection or refreshing the buttons, so it
            // uses the states from the last update.
            contextPopupMenu.ShowPopup(e.ScreenPosition);
        }

        void itemsGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // At design time there are no view models, so styling is skipped.
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            if (itemsGridView != null)
            {
                // The handle passed with the event can belong to any row being drawn, not only
                // selected ones.
                var model = (TimePlanningGeneralItemViewModel)itemsGridView.GetRow(e.RowHandle);

                // GetRow can return null for handles that are not data rows, so the null check
                // guards the cast result.
                if (model != null && model.State == TimePlanningGeneralStateType.Due)
                {
                    // Only the text colour changes; other appearance settings come from the view's
                    // defaults.
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components held by the container are released here; the base class
            // disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid fills the control, the two date columns get SortMode Custom
        /// so itemsGridView_CustomColumnSort handles them, the view events are hooked up, and the
        /// four zero-size dock controls let the bar manager host the popup menu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            itemsGridControl = new MyGridControl();
            itemsGridView = new MyGridView();
            gridColumn3 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn4 = new GridColumn();
            contextPopupMenu = new MyPopupMenu(components);
            buttonGoto = new BarButtonItem();
            buttonDelete = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)itemsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contextPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            SuspendLayout();
            // 
            // itemsGridControl
            // 
            itemsGridControl.Dock = DockStyle.Fill;
            itemsGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridControl.Location = new System.Drawing.Point(0, 0);
            itemsGridControl.MainView = itemsGridView;
            itemsGridControl.Name = "itemsGridControl";
            itemsGridControl.Size = new System.Drawing.Size(520, 421);
            itemsGridControl.TabIndex = 8;
            itemsGridControl.ViewCollection.AddRange(new BaseView[] { itemsGridView });
            // 
            // itemsGridView
            // 
            itemsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            itemsGridView.Columns.AddRange(new GridColumn[] { gridColumn3, gridColumn1, gridColumn2, gridColumn4 });
            itemsGridView.EmptyText = "Keine Elemente";
            itemsGridView.FocusRectStyle = DrawFocusRectStyle.None;
            itemsGridView.GridControl = itemsGridControl;
            itemsGridView.GroupFormat = "[#image]{1} {2}";
            itemsGridView.Name = "itemsGridView";
            itemsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            itemsGridView.OptionsBehavior.Editable = false;
            itemsGridView.OptionsCustomization.AllowColumnMoving = false;
            itemsGridView.OptionsCustomization.AllowFilter = false;
            itemsGridView.OptionsCustomization.AllowGroup = false;
            itemsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            itemsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            itemsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            itemsGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            itemsGridView.OptionsSelection.UseIndicatorForSelection = false;
            itemsGridView.OptionsView.EnableAppearanceEvenRow = true;
            itemsGridView.OptionsView.EnableAppearanceOddRow = true;
            itemsGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            itemsGridView.OptionsView.ShowGroupPanel = false;
            itemsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            itemsGridView.OptionsView.ShowIndicator = false;
            itemsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            itemsGridView.WantHoverMenuIcon = true;
            itemsGridView.NeedShowHoverMenu += itemsGridView_NeedShowHoverMenu;
            itemsGridView.SingleClick += itemsGridView_SingleClick;
            itemsGridView.RowStyle += itemsGridView_RowStyle;
            itemsGridView.PopupMenuShowing += itemsGridView_PopupMenuShowing;
            itemsGridView.SelectionChanged += itemsGridView_SelectionChanged;
            itemsGridView.FocusedRowChanged += itemsGridView_FocusedRowChanged;
            itemsGridView.CustomColumnSort += itemsGridView_CustomColumnSort;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Titel";
            gridColumn3.FieldName = "Title";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 0;
            gridColumn3.Width = 212;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Typ";
            gridColumn1.FieldName = "TypeFormatted";
            gridColumn1.MinWidth = 10;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Gültig von";
            gridColumn2.FieldName = "ValidFromFormatted";
            gridColumn2.MaxWidth = 130;
            gridColumn2.MinWidth = 130;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 130;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Gültig bis / fällig";
            gridColumn4.FieldName = "ValidToFormatted";
            gridColumn4.MaxWidth = 130;
            gridColumn4.MinWidth = 130;
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 130;
            // 
            // contextPopupMenu
            // 
            contextPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(buttonGoto),
                new LinkPersistInfo(buttonDelete)
            });
            contextPopupMenu.Manager = barManager;
            contextPopupMenu.Name = "contextPopupMenu";
            // 
            // buttonGoto
            // 
            buttonGoto.Caption = "Gehe zu";
            buttonGoto.Id = 15;
            buttonGoto.Name = "buttonGoto";
            buttonGoto.ItemClick += buttonGoto_ItemClick;
            // 
            // buttonDelete
            // 
            buttonDelete.Caption = "Löschen";
            buttonDelete.Id = 16;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.ItemClick += buttonDelete_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonGoto, buttonDelete });
            barManager.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new System.Drawing.Size(520, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 421);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new System.Drawing.Size(520, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 421);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(520, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new System.Drawing.Size(0, 421);
            // 
            // TimePlanningOverviewUserControl
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(itemsGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "TimePlanningOverviewUserControl";
            Size = new System.Drawing.Size(520, 421);
            ((System.ComponentModel.ISupportInitialize)itemsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)contextPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
