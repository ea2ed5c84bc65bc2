/*
 * Lets users reorder the articles of one category by dragging a row within the same grid view. A
 * DragDropBehavior attached to the view refuses drags in all-categories mode, sets the drag-over
 * result itself and hands drops to moveRow. moveRow gives the dragged row a floating order
 * position next to the drop target, stores it, re-sorts the bound collection and refocuses the
 * moved row by its new position. ctorDragDrop must run before initializeDragDrop.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraGrid.Views.Grid;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBehaviors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Articles;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    public partial class CoreArticlesControl
    {
        /// <summary>
        /// Created on the components container, which the control's Dispose disposes.
        /// </summary>
        private MyBehaviorManager _behaviorManager;

        private void ctorDragDrop()
        {
            // http://documentation.devexpress.com/winforms/113459/Controls-and-Libraries/Data-Grid/Drag-and-Drop/Managing-Row-Order-via-Drag-and-Drop
            _behaviorManager = new MyBehaviorManager(components);
        }

        private void initializeDragDrop()
        {
            // Enables dropping, the insertion indicator and the drag preview, and wires the three
            // handlers below.
            _behaviorManager.Attach<DragDropBehavior>(articlesGridView, behavior =>
            {
                behavior.Properties.AllowDrop = true;
                behavior.Properties.InsertIndicatorVisible = true;
                behavior.Properties.PreviewVisible = true;

                behavior.BeginDragDrop += articlesGridView_BehaviorBeginDragDrop;
                behavior.DragOver += articlesGridView_BehaviorDragOver;
                behavior.DragDrop += articlesGridView_BehaviorDragDrop;
            });
        }

        private void articlesGridView_BehaviorBeginDragDrop(object sender, BeginDragDropEventArgs e)
        {
            // Drags never start in all-categories mode, where the grid does not list a single
            // category.
            if (_isFilterNodeSelected)
                e.Cancel = true;
        }

        private void articlesGridView_BehaviorDragOver(object sender, DragOverEventArgs e)
        {
            DragOverGridEventArgs args = DragOverGridEventArgs.GetDragOverGridEventArgs(e);

            // In all-categories mode no insertion point or action is offered, and the cursor stays
            // the default one.
            if (_isFilterNodeSelected)
            {
                args.Handled = true;
                e.InsertType = InsertType.None;
                args.Action = DragDropActions.None;
                args.Cursor = Cursors.Default;
            }
            else
            {
                // The grid's default drag-over values are computed first and then adjusted.
                e.Default();

                if (args.Action.HasFlag(DragDropActions.None) || args.Action.HasFlag(DragDropActions.Scroll))
                {
                    args.Action = DragDropActions.Move;
                    args.Cursor = Cursors.Arrow;
                }

                // The grid values are copied back to the behavior's event arguments and marked
                // handled, so the behavior uses these values.
                e.InsertType = args.InsertType;
                e.InsertIndicatorLocation = args.InsertIndicatorLocation;
                e.Action = args.Action;
                Cursor.Current = args.Cursor;
                args.Handled = true;


                Trace.TraceInformation(string.Format("[DragOver] Action = {0}, insert type = {1}, ", args.Action, args.InsertType) +
                                       string.Format("insert indicator location = {0}, insert indicator size = {1}.",
                                           args.InsertIndicatorLocation,
                                           args.InsertIndicatorSize));
            }
        }

        private void articlesGridView_BehaviorDragDrop(object sender, DragDropEventArgs e)
        {
            // Drops are ignored in all-categories mode, when the action is None, or when the row
            // comes from another view.
            if (_isFilterNodeSelected)
                return;

            DragDropGridEventArgs args = DragDropGridEventArgs.GetDragDropGridEventArgs(e);

            Trace.TraceInformation(string.Format("[DragDrop] Action = {0}, insert type = {1}, ", args.Action, args.InsertType) +
                                   string.Format("target row handle = {0}.", args.HitInfo.RowHandle));

            var target = (MyGridView)e.Target;
            var source = (MyGridView)e.Source;
            if (e.Action == DragDropActions.None || target != source)
                return;

            // Only the first of the dragged rows is moved.
            var selectedRows = e.GetData<int[]>();
            int targetRow = args.HitInfo.RowHandle;
            moveRow(selectedRows.First(), targetRow, args.InsertType == InsertType.Before);
        }

        private void moveRow(int sourceRow, int targetRow, bool before)
        {
            // Dropping a row onto itself, after the row just above it or before the row just
            // below it leaves the order unchanged, so nothing is stored.
            if (sourceRow == targetRow || sourceRow == targetRow + (before ? -1 : 1))
                return;

            // The neighbor is the row on the far side of the insertion point: above the target for
            // Before, below it for After. GetRow gives null for a handle outside the data rows.
            var vmTarget = (IOrderPositionFloat)articlesGridView.GetRow(targetRow);
            var vmTargetNeighbor = (IOrderPositionFloat)articlesGridView.GetRow(targetRow + (before ? -1 : 1));
            var vmSource = (IOrderPositionFloat)articlesGridView.GetRow(sourceRow);

            if (vmTarget == null)
            {
                // Without a target row, the source goes one unit before the first row. Example: a
                // first position of 5 gives 4.
                var firstVm = (IOrderPositionFloat)articlesGridView.GetRow(0);

                vmSource.OrderPosition = firstVm.OrderPosition - 1;
            }
            else
            {
                double oldOrder = vmTarget.OrderPosition;

                if (vmTargetNeighbor == null)
                {
                    // At either end of the list the source goes one unit past the target. Example:
                    // before a first row at 5 gives 4; after a last row at 9 gives 10.
                    vmSource.OrderPosition = oldOrder + (before ? -1 : 1);
                }
                else
                {
                    double neighborOrder = vmTargetNeighbor.OrderPosition;
                    // Between two rows the midpoint is used. Example: before a target at 6 whose
                    // upper neighbor is at 5 gives 5.5. The double type lets repeated moves keep
                    // halving the gap.
                    vmSource.OrderPosition = (oldOrder + neighborOrder) / 2;
                }
            }

            // Only the moved row's position is stored, synchronously, together with the host's
            // project.
            vmSource.StoreOrderPosition(new OrderPositionStoreInformation
            {
                PostExecuteCallback = null,
                AsynchronousMode = AsynchronousMode.SimpleSynchronous,
                WebProject = MainHost.Instance.Project
            });

            ((ShopArticleForCategoryViewModelCollection)articlesGridControl.DataSource).SortSimple();

            articlesGridControl.RefreshDataSource();
            articlesGridView.RefreshData();
            articlesGridControl.Refresh();

            // Sorting changes the row handles, so the moved row is found again by its new position
            // before it is focused and scrolled into view.
            var nrh = findRowByOrderPosition(vmSource.OrderPosition);

            articlesGridView.FocusedRowHandle = nrh;
            articlesGridView.MakeRowVisible(nrh);
        }

        private int findRowByOrderPosition(double orderPosition)
        {
            for (int i = 0; i < articlesGridView.RowCount; i++)
            {
                var article1 = (IOrderPositionFloat)articlesGridView.GetRow(i);
                // Positions closer than 0.001 count as equal, so the first such row is returned.
                // If no row matches, row 0 is returned.
                if (Math.Abs(article1.OrderPosition - orderPosition) < 0.001)
                    return i;
            }

            return 0;
        }
    }
}
