/*
 * Holds the per-row pens, brush, colors and focus and selection flags that
 * CalculateDrawingValuesCore fills for column, container and paragraph rows.
 */
using System.Drawing;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal class CalculatedArticleDrawingValuesCoreSimple
	{	public Pen FramePen { get; set; }
		public Pen SeparatorLinePen { get; set; }
		public Brush BackgroundBrush { get; set; }
		public Color BackgroundColor { get; set; }
		public Color TextColor { get; set; }
		public Color SecondaryTextColor { get; set; }
		public bool IsFocused { get; set; }
		public bool IsSelected { get; set; }
	}
}
