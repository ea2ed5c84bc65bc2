using System.Drawing;

namespace EltaTor.Tools.Imaging
{
	/// <summary>
	/// How an SVG is rendered to a bitmap.
	/// </summary>
	public class SvgHelperRenderInformation
	{
		/// <summary>The bitmap size; empty = the SVG's own size.</summary>
		public Size Size { get; set; }

		/// <summary>When set (not empty), every filled or stroked shape is painted in this colour.</summary>
		public Color Colorize { get; set; }
	}
}
