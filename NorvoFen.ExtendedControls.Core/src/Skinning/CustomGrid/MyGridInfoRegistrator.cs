/*
 * Registers the custom grid view under the name MyGridView, which MyGridControl.CreateDefaultView
 * asks for. Each factory builds the matching custom part for a view: MyGridView, its view info,
 * MyGridHandler and MyGridPainter. The casts to GridView throw if the view passed in is not a
 * GridView.
 */
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.Native;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public class MyGridInfoRegistrator : GridInfoRegistrator
	{
		public override string ViewName => typeof(MyGridView).Name;

		public override BaseView CreateView(GridControl grid)
		{
			return new MyGridView(grid);
		}

		public override BaseViewInfo CreateViewInfo(BaseView view)
		{
			return new MyGridViewInfo((GridView) view);
		}

		public override BaseViewHandler CreateHandler(BaseView view)
		{
			return new MyGridHandler((GridView) view);
		}

		public override BaseViewPainter CreatePainter(BaseView view)
		{
			return new MyGridPainter((GridView) view);
		}
	}
}
