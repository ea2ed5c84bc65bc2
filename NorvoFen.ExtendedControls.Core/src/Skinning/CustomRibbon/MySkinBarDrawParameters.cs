/*
 * Skin bar draw parameters subclass that only passes the paint style to its base.
 */
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.Utils.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MySkinBarDrawParameters : SkinBarDrawParameters
	{
		public MySkinBarDrawParameters(BarManagerPaintStyle paintStyle)
			: base(paintStyle)
		{
		}
	}
}
