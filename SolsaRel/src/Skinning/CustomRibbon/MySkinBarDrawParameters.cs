/*
 * Skin bar draw parameters subclass that only passes the paint style on to its base.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using DevExpress.XtraBars.Styles;
	using DevExpress.XtraBars.ViewInfo;

	public class MySkinBarDrawParameters : SkinBarDrawParameters
	{
		public MySkinBarDrawParameters(BarManagerPaintStyle paintStyle) : base(paintStyle)
		{
		}
	}
}
