/*
 * Paints a paragraph column row as a single line: a fixed bold label, followed in italic by a dash
 * and the item's excerpt when CalculateExcerpt returns text. It fills the shared drawing values
 * through CalculateDrawingValuesCore with false, then paints background, separator and selection
 * frame the same way as the other row calculators.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal sealed class ActualColumnCalculator : ActualBaseCalculator
	{
		public ActualColumnCalculator(IActualCalculatorOwner owner)
			: base(owner)
		{
		}

		/// <summary>
		/// The row height comes from the column resource image height plus top and bottom padding,
		/// not from the font.
		/// </summary>
		public override int RowHeight 
		{	get	{	return ContentPaddingTop+CoreAreaListResourcesHolder.Column.Height+ContentPaddingBottom;	}
		}

		public override bool Draw(CustomDrawNodeCellEventArgs e, AreaSingleListItem item)
		{	Rectangle bounds = e.Bounds;
			Graphics graphics = e.Graphics;
			CalculatedArticleDrawingValuesCoreSimple drawingValues = new CalculatedArticleDrawingValuesCoreSimple();
			CalculateDrawingValuesCore(drawingValues, item, false);

			graphics.FillRectangle(drawingValues.BackgroundBrush, bounds);
			if(drawingValues.SeparatorLinePen != null)
			{	graphics.DrawLine(drawingValues.SeparatorLinePen, bounds.Left, bounds.Top + bounds.Height - 1, bounds.Left + bounds.Width, bounds.Top + bounds.Height - 1);
			}
			if(drawingValues.IsSelected && (!drawingValues.IsFocused))
			{	graphics.DrawRectangle(drawingValues.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			}

			int contentPaddingLeft = ContentPaddingLeft;
			// Lifts the text two pixels above the normal top padding.
			int contentPaddingTop = ContentPaddingTop - 2;
			Rectangle textRectangle = new Rectangle(bounds.Left + contentPaddingLeft
				, bounds.Top + contentPaddingTop
				, bounds.Width - contentPaddingLeft
				, bounds.Height - contentPaddingTop);

			TextFormatFlags textFormatFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			TextRenderer.DrawText(graphics, "Spalte", BoldFont, textRectangle, drawingValues.TextColor, drawingValues.BackgroundColor, textFormatFlags);

			string excerptText = CalculateExcerpt(item);
			if(!string.IsNullOrEmpty(excerptText))
			{	Size size = TextRenderer.MeasureText(graphics, "Spalte", BoldFont, textRectangle.Size, textFormatFlags);
				// Same top and height as the label; the width is what remains after the label.
				Rectangle textRectangle2 = new Rectangle(textRectangle.Left + size.Width, textRectangle.Top, textRectangle.Width - size.Width, textRectangle.Height);
				TextRenderer.DrawText(graphics, "— "+excerptText, ItalicFont, textRectangle2
					, drawingValues.SecondaryTextColor, drawingValues.BackgroundColor, textFormatFlags);
			}
			return true;
		}
	}
}
