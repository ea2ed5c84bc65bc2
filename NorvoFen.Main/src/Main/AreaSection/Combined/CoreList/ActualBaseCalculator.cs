/*
 * Computes the shared drawing values that list-item renderers in a tree list need, such as colors,
 * brushes, pens, fonts, spacing and a short text line. Subclasses supply RowHeight and Draw. They
 * call CalculateDrawingValuesCore to fill a result object from the tree's focus, the node's
 * selection and the node's index parity. Spacing values come from the regular font height and are
 * cached per instance. The even-row color is cached in a static field that all instances share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomTreeList.Extended;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal abstract class ActualBaseCalculator
	{	private int _lineHeight;
		private int _distance;
		private int _contentPaddingLeft;
		private int _contentPaddingTop;
		public abstract int RowHeight { get; }
		public abstract bool Draw(CustomDrawNodeCellEventArgs e, AreaSingleListItem item);
		protected IActualCalculatorOwner Owner { get; }

		protected ActualBaseCalculator(IActualCalculatorOwner owner)
		{	Owner = owner;
		}

		protected void CalculateDrawingValuesCore(CalculatedArticleDrawingValuesCoreSimple result, AreaSingleListItem item, bool allowAlternatingRows)
		{
			if(item != null)
			{	result.IsFocused = Owner.Tree.Focused;
				result.IsSelected = item.OwningNode.Selected;

				// With alternation off, every row gets the odd colors. With it on, nodes at index
				// 0, 2, 4 get the blended even color and the others get the input-element color.
				if(allowAlternatingRows == false || item.OwningNode.GetIndex() % 2 != 0)
				{	result.BackgroundColor = OddBackgroundColor;
					result.BackgroundBrush = OddBackgroundBrush;
				}
				else
				{	result.BackgroundColor = EvenBackgroundColor;
					result.BackgroundBrush = EvenBackgroundBrush;
				}

				// The selection colors apply only when the tree has focus and the node is
				// selected. A selected node in an unfocused tree keeps its row background and
				// normal text colors.
				if(result.IsFocused && result.IsSelected)
				{	result.TextColor = SkinHelper.SelectedItemTextColor;
					result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
					result.BackgroundColor = SkinHelper.SelectedItemBackgroundColor;
					result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(SkinHelper.SelectedItemBackgroundColor);
				}
				else
				{	result.TextColor = SkinHelper.DialogElementTextColor;
					result.SecondaryTextColor = SkinHelper.DisabledTextColor;
				}
				result.FramePen = SkinHelper.GetUntranslatedPen(SkinHelper.SelectedItemBackgroundColor);
				result.SeparatorLinePen = SkinHelper.GetUntranslatedPen(SkinHelper.DialogBackgroundColor);
			}
		}

		protected static Color OddBackgroundColor => SkinHelper.DialogInputElementBackgroundColor;

		protected static Brush OddBackgroundBrush => SkinHelper.GetUntranslatedBrush(SkinHelper.DialogInputElementBackgroundColor);

		protected static Color EvenBackgroundColor
		{	get
			{	if(_alternatingBackgroundColor == Color.Empty)
				{	Color backgroundOne = SkinHelper.DialogBackgroundColor;
					Color backgroundTwo = SkinHelper.DialogInputElementBackgroundColor;
					// Each channel moves two thirds of the way from the dialog background toward
					// the input background. Math.Abs means the offset is always added, so the
					// result gets lighter even when the input color is darker, and it is clamped
					// at 255.
					int r = Math.Min(255, backgroundOne.R + (int)Math.Abs((backgroundTwo.R - backgroundOne.R) * 0.6666666666666666));
					int g = Math.Min(255, backgroundOne.G + (int)Math.Abs((backgroundTwo.G - backgroundOne.G) * 0.6666666666666666));
					int b = Math.Min(255, backgroundOne.B + (int)Math.Abs((backgroundTwo.B - backgroundOne.B) * 0.6666666666666666));
					_alternatingBackgroundColor = Color.FromArgb(r, g, b);
				}
				return _alternatingBackgroundColor;
			}
		}

		protected static Brush EvenBackgroundBrush => SkinHelper.GetUntranslatedBrush(EvenBackgroundColor);
		private static Color _alternatingBackgroundColor = Color.Empty;
		protected Font RegularFont => SkinHelper.DialogNormalControlFont;
		protected Font BoldFont => SkinHelper.DialogNormalControlBoldFont;
		protected Font ItalicFont => SkinHelper.DialogNormalControlItalicFont;

		protected int LineHeight
		{	get	{	if(_lineHeight > 0) return _lineHeight;
					return _lineHeight = RegularFont.Height;
				}
		}

		protected int Distance
		{	get	{	if(_distance > 0) return _distance;
					// For example, a line height of 15 gives a distance of 7 and paddings of 3.
					return _distance = LineHeight/2;
				}
		}

		protected int ContentPaddingLeft	
		{	get	{	if(_contentPaddingLeft > 0) return _contentPaddingLeft;
					return _contentPaddingLeft = LineHeight/4;
				}
		}

		protected int ContentPaddingTop
		{	get
			{	if(_contentPaddingTop > 0) return _contentPaddingTop;
				return _contentPaddingTop = LineHeight/4;
			}
		}

		protected int ContentPaddingRight => ContentPaddingLeft;

		protected int ContentPaddingBottom => ContentPaddingTop;

		protected static string CalculateExcerpt(AreaSingleListItem item)
		{	if(item.FirstChildArticle == null) return null;
			string headline = item.FirstChildArticle.Name?.Trim();
			if(!String.IsNullOrEmpty(headline)) return headline;

			string exceprt = item.FirstChildArticle.Excerpt?.Trim();
			if(!String.IsNullOrEmpty(exceprt)) return exceprt;

			return item.Entity.ID.ToString();
		}
	}
}
