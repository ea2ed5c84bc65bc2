/*
 * Supplies the shared groundwork for the row calculators of the combined area list and picks the
 * one to use for each row. ActualBaseCalculator fixes the contract (RowHeight and Draw), keeps the
 * owner, fills default colors, pens and brushes from the current skin in
 * CalculateDrawingValuesCore, and derives all spacing from the regular font's height, caching each
 * value on first use. The article calculator calls CalculateDrawingValuesCore first and adjusts
 * colors afterwards, since that method sets the text and background values unconditionally
 * whenever an item is given. ActualCalculatorChooser maps each list item's entity type to one
 * calculator, creating it on first request and reusing it afterwards.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.Main.Main.RightAreaSection.Combined.CoreList;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.App;
using DevExpress.XtraTreeList;
using SkinningConfiguration = NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Main.RightAreaSection.Combined.CoreList
{
    /// <summary>
    /// Zeichnungsmethodik angelehnt an https://social.msdn.microsoft.com/Forums/vstudio/en-US/4dc907aa-6017-47ab-b70b-5e868f41cde6/customdrawrow-hit-test-issue
    /// </summary>
    internal abstract class ActualBaseCalculator
    {
        //-----------------------------------------------------------------------
        private static Color     _alternatingBackgroundColor = Color.Empty;
        //-----------------------------------------------------------------------
        public abstract int                    RowHeight { get; }

        /// <summary>
        /// The article implementation paints the complete cell itself and returns true.
        /// </summary>
        public abstract bool                   Draw(CustomDrawNodeCellEventArgs e,
                                                    AreaSingleListItem          item);

        protected IActualCalculatorOwner       Owner { get; }

        /// <summary>
        /// The owner supplies the tree, area settings, RSS state and image holders that subclasses
        /// read while drawing.
        /// </summary>
        protected ActualBaseCalculator(IActualCalculatorOwner owner)
        {
            Owner = owner;
        } // ActualBaseCalculator

        /// <summary>
        /// Does nothing when item is null, leaving the result's default values; otherwise it sets
        /// the selection state, background, text colors and both pens.
        /// </summary>
        protected void CalculateDrawingValuesCore(CalculatedArticleDrawingValuesCoreSimple result,
                                                 AreaSingleListItem item,
                                                 bool allowAlternatingRows)
        {
            if (item != null)
            {
                result.IsFocused = Owner.Tree.Focused;
                result.IsSelected = item.OwningNode.Selected;
                // With alternation off every row takes the odd color; with it on, rows at odd
                // indices take the odd color and rows at even indices, including the first at
                // index 0, take the lighter even color.
                if (!allowAlternatingRows
                    || (item.OwningNode.GetIndex() % 2 != 0))
                {
                    result.BackgroundColor = OddBackgroundColor;
                    result.BackgroundBrush = OddBackgroundBrush;
                }
                else
                {
                    result.BackgroundColor = EvenBackgroundColor;
                    result.BackgroundBrush = EvenBackgroundBrush;
                } // if

                MyDialogElementAppearanceInfos da = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                // A focused selection replaces the background with the skin's selected color; a
                // selection without tree focus keeps the normal background and is marked by the
                // frame drawn with FramePen.
                if (result.IsFocused
                    && result.IsSelected)
                {
                    result.TextColor = da.SelectedItemTextColor;
                    result.SecondaryTextColor = da.SelectedItemTextColor;
                    result.BackgroundColor = da.SelectedItemBackgroundColor;
                    result.BackgroundBrush = SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedBrush(da.SelectedItemBackgroundColor);
                }
                else
                {
                    result.TextColor = da.DialogElementTextColor;
                    result.SecondaryTextColor = da.DisabledTextColor;
                } // if

                // The frame uses the selected background color, so an unfocused selection is
                // outlined in the same color a focused one is filled with.
                result.FramePen = SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedPen(da.SelectedItemBackgroundColor);
                result.SeparatorLinePen = SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedPen(da.DialogBackgroundColor);
            } // if
        } // CalculateDrawingValuesCore
        //---------------------------------------------------------------------------
        protected static Color OddBackgroundColor =>
            SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogInputElementBackgroundColor;
        /// <summary>
        /// Resolved from the current skin on every access.
        /// </summary>
        protected static Brush OddBackgroundBrush =>
            SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedBrush(OddBackgroundColor);
        /// <summary>
        /// Computed on first access from the skin's dialog and input background colors and then
        /// shared by all calculators through the static field. Because the difference is taken as
        /// an absolute value, each channel only moves upward, capped at 255: background 200 and
        /// input 255 give 200 + 36 = 236, background 200 and input 150 give 200 + 33 = 233.
        /// </summary>
        protected static Color EvenBackgroundColor
        {
            get
            {
                if (_alternatingBackgroundColor == Color.Empty)
                {
                    Color backColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
                    Color inputBackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogInputElementBackgroundColor;
                    // To make the color "lighter", which is necessary for some skins that
                    // otherwise have the same colors anyway, we add a part
                    // of the difference of the background color and the input background color.
                    // Two thirds seemed to be practical.
                    int red = System.Math.Min(255, backColor.R + (int)System.Math.Abs((inputBackColor.R - backColor.R) * 0.6666666666666666));
                    int green = System.Math.Min(255, backColor.G + (int)System.Math.Abs((inputBackColor.G - backColor.G) * 0.6666666666666666));
                    int blue = System.Math.Min(255, backColor.B + (int)System.Math.Abs((inputBackColor.B - backColor.B) * 0.6666666666666666));
                    _alternatingBackgroundColor = Color.FromArgb(red, green, blue);
                }
                return _alternatingBackgroundColor;
            }
        }

        protected static Brush EvenBackgroundBrush =>
            SkinningConfiguration.ProducerSkinManager.Instance.GetUntranslatedBrush(EvenBackgroundColor);
        protected Font RegularFont =>
            SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        protected Font BoldFont =>
            SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont;
        protected Font ItalicFont =>
            SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlItalicFont;
        //-----------------------------------------------------------------------
        private int _lineHeight;
        protected int LineHeight
        {
            get
            {
                int result;
                // Read from RegularFont.Height on first access; 0 means not yet computed. The
                // other spacing values derive from it, e.g. a height of 16 gives Distance 8 and
                // both content paddings 4.
                if (_lineHeight > 0)
                {
                    result = _lineHeight;
                }
                else
                {
                    result = _lineHeight = RegularFont.Height;
                } // if
                return result;
            } // get
        } // LineHeight
        private int _distance;
        protected int Distance
        {
            get
            {
                int result;
                if (_distance > 0)
                {
                    result = _distance;
                }
                else
                {
                    result = _distance = LineHeight / 2;
                } // if

                return result;
            } // get
        } // Distance
        private int _contentPaddingLeft;
        protected int ContentPaddingLeft
        {
            get
            {
                int result;
                if (_contentPaddingLeft > 0)
                {
                    result = _contentPaddingLeft;
                }
                else
                {
                    // With a line height below 4 the padding is 0; because only positive values
                    // are cached, it is then recomputed on each access with the same result.
                    result = _contentPaddingLeft = LineHeight / 4;
                } // if

                return result;
            } // get
        } // ContentPaddingLeft
        private int _contentPaddingTop;
        protected int ContentPaddingTop
        {
            get
            {
                int result;
                if (_contentPaddingTop > 0)
                {
                    result = _contentPaddingTop;
                }
                else
                {
                    result = _contentPaddingTop = LineHeight / 4;
                } // if

                return result;
            } // get
        } // ContentPaddingTop
        /// <summary>
        /// Right and bottom paddings mirror the left and top ones.
        /// </summary>
        protected int ContentPaddingRight => ContentPaddingLeft;
        protected int ContentPaddingBottom => ContentPaddingTop;

        /// <summary>
        /// Fixed pixel paddings that, unlike the values above, do not scale with the font height.
        /// </summary>
        protected const int GhostImagePaddingLeftOfImage = 2;
        protected const int GhostImagePaddingRightOfImage = 3;
        protected const int GhostImagePaddingTopOfImage = 2;


        //-----------------------------------------------------------------------
        protected static string CalculateExcerpt(AreaSingleListItem item)
        {
            // Preference order: the first child article's trimmed name, then its trimmed excerpt,
            // then the item's entity ID as text; the result is null only when there is no first
            // child article.
            if (item.FirstChildArticle == null)
            {
                return null;
            }

            string name = item.FirstChildArticle.Name?.Trim();
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }

            string excerpt = item.FirstChildArticle.Excerpt?.Trim();
            return string.IsNullOrEmpty(excerpt) ? item.Entity.ID.ToString() : excerpt;
        } // CalculateExcerpt
        //-----------------------------------------------------------------------
    } // ActualBaseCalculator
    //-------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    internal sealed class ActualCalculatorChooser
    {
        //-------------------------------------------------------------------------
        private readonly IActualCalculatorOwner      _owner;

        /// <summary>
        /// Each calculator field stays null until its kind of row is first requested.
        /// </summary>
        private ActualArticleCalculator             _article;
        private ActualContainerCalculator           _container;
        private ActualParagraphCalculator           _paragraph;
        private ActualColumnCalculator              _column;
        //-------------------------------------------------------------------------
        public ActualCalculatorChooser(IActualCalculatorOwner owner)
        {
            _owner = owner;
        } // ActualCalculatorChooser
        //-------------------------------------------------------------------------
        public ActualBaseCalculator CheckGetCalculator(AreaSingleListItem item)
        {
            // Dispatches on the runtime type of the entity; any other entity type throws
            // ZpMainException.
            switch (item.Entity.Entity)
            {
                case WebArticle _:
                    return checkGetArticle();
                case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core.WebContainer _:
                    return checkGetContainer();
                case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core.WebParagraph _:
                    return checkGetParagraph();
                case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn _:
                    return checkGetColumn();
                default:
                    throw new ZpMainException();
            } // switch
        } // CheckGetCalculator
        //-------------------------------------------------------------------------
        private ActualBaseCalculator checkGetArticle()
        {
            // Each calculator is built once per chooser with the shared owner and reused for every
            // row of its kind, so per-instance caches such as LineHeight and the article row
            // height persist across rows.
            return _article ?? (_article = new ActualArticleCalculator(_owner));
        } // checkGetArticle
        //-------------------------------------------------------------------------
        private ActualBaseCalculator checkGetContainer()
        {
            return _container ?? (_container = new ActualContainerCalculator(_owner));
        } // checkGetContainer
        //-------------------------------------------------------------------------
        private ActualBaseCalculator checkGetParagraph()
        {
            return _paragraph ?? (_paragraph = new ActualParagraphCalculator(_owner));
        } // checkGetParagraph
        //-------------------------------------------------------------------------
        private ActualBaseCalculator checkGetColumn()
        {
            return _column ?? (_column = new ActualColumnCalculator(_owner));
        } // checkGetColumn
        //-------------------------------------------------------------------------
    } // ActualCalculatorChooser
    // ===========================================================================
}
