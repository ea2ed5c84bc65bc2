/*
 * Grid control that takes its font and colors from the current skin at construction and uses
 * MyGridView as its default view. RegisterAvailableViewsCore adds MyGridInfoRegistrator to the
 * base registrations, and that is how the name passed to CreateView resolves to the custom view,
 * view info, handler and painter.
 */
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGrid
{
	public class MyGridControl : GridControl
	{
		public MyGridControl()
		{
			Font = SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			SkinningConfiguration.Skins.ProducerSingleSkinInfoBase skin =
				SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin;
			ForeColor = skin.DialogElementAppearanceInfos.DialogElementTextColor;
			BackColor = skin.DialogElementAppearanceInfos.DialogBackgroundColor;
		}

		protected override BaseView CreateDefaultView()
		{
			return CreateView("MyGridView");
		}

		protected override void RegisterAvailableViewsCore( DevExpress.XtraGrid.Registrator.InfoCollection collection )
		{
			base.RegisterAvailableViewsCore( collection );
			collection.Add( new MyGridInfoRegistrator() );
		}

		protected override Padding DefaultMargin => new Padding( 0, 0, 8, 7 );
	}
}
