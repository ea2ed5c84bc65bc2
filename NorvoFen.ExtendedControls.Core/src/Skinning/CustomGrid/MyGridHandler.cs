/*
 * Input handler for MyGridView that adds nothing to the standard grid handler.
 */
using DevExpress.XtraGrid.Views.Grid.Handler;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	using DevExpress.XtraGrid.Views.Base.Handler;
	using DevExpress.XtraGrid.Views.Grid;

	public class MyGridHandler : GridHandler
	{
		public MyGridHandler(GridView gridView) : base(gridView) { }
	}
}
