/*
 * Draws each cell with the standard grid painter, then, if the view is a MyGridView, raises its
 * custom-drawn-cell notification with a null argument.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public class MyGridPainter : GridPainter
	{
		public MyGridPainter( GridView gridView ) : base( gridView )
		{
		}

		protected override void DrawRowCell( GridViewDrawArgs e, GridCellInfo cell )
		{
			base.DrawRowCell( e, cell );
			(this.View as MyGridView)?.RaiseCustomDrawnCell( null );
		}
	}
}
