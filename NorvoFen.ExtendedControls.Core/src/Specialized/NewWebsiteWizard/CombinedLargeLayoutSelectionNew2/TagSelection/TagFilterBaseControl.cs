/*
 * Keeps a flat list of tag wrappers built from tree nodes and tracks which tag is hovered and
 * which is selected. A selection change is reported as the tag's full path in the tree. Hover and
 * clicks are matched against each wrapper's Rect, so the wrappers must already carry their
 * client-area bounds. A selection by click or by index raises TagSelected, then NeedUpdateUI, and
 * then repaints at once; this class itself paints only the background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MoreLinq;
using EltaTor.Common.Collections;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    public class TagFilterBaseControl : Control
    {
        #region Fields
        
        /// <summary>
        /// Null until SetTags runs, or after SetTags(null). Each call replaces the whole array and
        /// so drops hover and selection.
        /// </summary>
        internal TagItemWrapper[] Tags { get; private set; }

        #endregion Fields

        #region Constructing
        
        public TagFilterBaseControl()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                SetStyle(ControlStyles.StandardClick, true);

                Enabled = true;
                Visible = true;

                UpdateStyles();
            }
        }

        #endregion Constructing

        #region Properties

        /// <summary>
        /// The getter returns the full path of the selected tag, or null when no tag is selected.
        /// </summary>
        public string SelectedTag
        {
            get
            {
                var res = GetSelectedTag();
                if (res != null)
                {
                    return buildFullTagPath(res);
                }

                return null;
            }

            // Every tag whose name matches the value, ignoring case, becomes Selected, and every
            // other flag is cleared, Hover included. If names repeat, GetSelectedTag returns the
            // first match. The event is raised only when some tag ends up selected.
            private set
            {
                Tags?.ForEach(t => t.State = t.TagName.EqualsNoCase(value) ? ItemState.Selected : ItemState.None);
                var tag = GetSelectedTag();
                if (tag != null)
                {
                    notifyTagSelected(new TagSelectedEventArgs(buildFullTagPath(tag), tag.UnderlyingTag.DirectChildCount));
                }
            }
        }

        /// <summary>
        /// Walks up through the parents, putting each name in front, and stops at a node with no
        /// data or at the AllText node. For a tag Blue under Colors under the AllText root, the
        /// result is Colors/Blue.
        /// </summary>
        private static string buildFullTagPath(TagItemWrapper tagName)
        {
            // ReSharper disable once UseStringBuilderChain
            var bld = new StringBuilder();

            var t = tagName.UnderlyingTag;

            while (!string.IsNullOrEmpty(t?.Data) && t.Data != CombinedLargeLayoutSelectionControl.AllText)
            {
                if (bld.Length > 0)
                {
                    bld.Insert(0, '/');
                }
                bld.Insert(0, t.Data);
                t = t.Parent;
            }

            return bld.ToString();
        }

        internal TagItemWrapper GetSelectedTag()
        {
            return Tags?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
        }

        public void SelectTagByIndex(int index)
        {
            // Going through the SelectedTag setter means TagSelected is raised even when that tag
            // was already selected.
            SelectedTag = GetTagAtIndex(index);
        }

        public string GetTagAtIndex(int index)
        {
            // Null when Tags is null or the index is past the end.
            return Tags?.Skip(index).FirstOrDefault()?.TagName;
        }

        #endregion Properties
        #region "Events"

        public event EventHandler NeedUpdateUI;
        public event EventHandler<TagSelectedEventArgs> TagSelected;

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);
            args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.TagSelectionAppearanceInfos2.CanvasBackgroundColor), args.ClipRectangle);
        }

        /// <summary>
        /// Listeners run before the repaint, and Update paints at once instead of waiting for the
        /// next paint message.
        /// </summary>
        private void notifyTagSelected(TagSelectedEventArgs args)
        {
            TagSelected?.Invoke(this, args);

            notifyNeedUpdateUI();

            Invalidate();
            Update();
        }

        private void notifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }
        
        public void SetTags(IEnumerable<INode<string>> tags)
        {
            var index = 0;

            // The lambda captures the counter, which grows as ToArray enumerates, so Index follows
            // input order from 0.
            Tags = tags?.Select(tag => new TagItemWrapper
                                           {
                                               Index = index++,
                                               State = ItemState.None,
                                               Tag = null,
                                               TagName = tag.Data,
                                               UnderlyingTag = tag
                                           }).ToArray();

            Invalidate();
            Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // MousePosition is in screen coordinates; hitTest converts it to client coordinates.
            var hit = hitTest(MousePosition);

            // Only the hit tag keeps Hover, and the cursor turns to a hand. With no hit, every
            // Hover flag is cleared.
            if ((Tags != null) && (hit != null))
            {
                Tags.ForEach(tag =>
                             {
                                 if (tag == hit)
                                 {
                                     tag.State |= ItemState.Hover;
                                 }
                                 else
                                 {
                                     tag.State &= ~ItemState.Hover;
                                 }
                             });

                Cursor = Cursors.Hand;
            }
            else
            {
                Tags?.ForEach(tag => tag.State &= ~ItemState.Hover);
                Cursor = Cursors.Default;
            }

            Invalidate();
            Update();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            Tags?.ForEach(tag => tag.State &= ~ItemState.Hover);
            Cursor = Cursors.Default;

            Invalidate();
            Update();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            var hit = hitTest(MousePosition);
            if (hit != null)
            {
                // Paths before and after the click are compared ignoring case, so clicking the tag
                // that is already selected raises nothing.
                var f = SelectedTag;

                Tags.ForEach(tag =>
                             {
                                 if (tag == hit)
                                 {
                                     tag.State |= ItemState.Selected;
                                 }
                                 else
                                 {
                                     tag.State &= ~ItemState.Selected;
                                 }
                             });

                var t = SelectedTag;

                if (!f.EqualsNoCase(t))
                {
                    Invalidate();
                    Update();

                    var tag = GetSelectedTag();
                    notifyTagSelected(new TagSelectedEventArgs(buildFullTagPath(tag), tag.UnderlyingTag.DirectChildCount));
                }
            }
        }

        #endregion "Events"
        #region Private

        /// <summary>
        /// Returns the first tag whose Rect contains the point, or null when none does or no tags
        /// are set.
        /// </summary>
        private TagItemWrapper hitTest(Point screenPos)
        {
            var pos = PointToClient(screenPos);

            return Tags?.FirstOrDefault(tag => tag.Rect.Contains(pos));
        }

        #endregion Private
    }
}
