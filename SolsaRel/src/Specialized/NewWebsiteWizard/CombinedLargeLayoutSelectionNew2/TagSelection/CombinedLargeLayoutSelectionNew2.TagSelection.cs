/*
 * Holds a flat list of tags, each wrapping a tree node, and handles hovering and choosing one of
 * them. SetTags builds the list. A subclass paints it and stores each tag's rectangle, and mouse
 * movement and clicks are matched against those rectangles. Choosing a tag, by click or by index,
 * raises TagSelected with a slash-joined path up the tree and the node's direct child count. After
 * that it raises NeedUpdateUI and repaints the control at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MoreLinq;

using ZetaLongPaths;

using EltaTor.Common.Collections;

using SolsaRel.Skinning;

using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend;

using NorvoFenSystemCore.WebsiteLayoutChooser;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    public class TagFilterBaseControl : Control
    {
        internal TagItemWrapper[] Tags { get; private set; }

        public TagFilterBaseControl()
        {
            // In design mode the constructor returns before any control styles are set.
            if (DesignModeHelper.IsDesignMode)
                return;

            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.StandardClick, true);

            Enabled = true;
            Visible = true;
            UpdateStyles();
        }

        public string SelectedTag
        {
            get
            {
                TagItemWrapper tagItem = GetSelectedTag();
                if (tagItem != null)
                {
                    return buildFullTagPath(tagItem);
                }
                return null;
            }
            private set
            {
                // This replaces every tag's whole state, so hover flags are cleared as well. The
                // name match ignores case. If several tags share the name, all of them are marked,
                // but only the first is reported. Unlike a click, the event is raised even when
                // the selection has not changed.
                Tags?.ForEach(t => t.State = t.TagName.EqualsNoCase(value) ? ItemState.Selected : ItemState.None);
                TagItemWrapper tagItem = GetSelectedTag();
                if (tagItem != null)
                    notifyTagSelected(
                        new TagSelectedEventArgs(buildFullTagPath(tagItem), tagItem.UnderlyingTag.DirectChildCount));
            }
        }

        /// <summary>
        /// Walks from the node up through its parents, putting each name in front. It stops at a
        /// node with no name or at the "All" node. Example: Blue under Colors under All gives
        /// "Colors/Blue".
        /// </summary>
        private static string buildFullTagPath(TagItemWrapper tagName)
        {
            var sb = new StringBuilder();
            INode<string> node = tagName.UnderlyingTag;
            while (!string.IsNullOrEmpty(node?.Data) && node.Data != CombinedLargeLayoutSelectionControl.AllText)
            {
                if (sb.Length > 0)
                    sb.Insert(0, '/');

                sb.Insert(0, node.Data);
                node = node.Parent;
            }

            return sb.ToString();
        }

        internal TagItemWrapper GetSelectedTag()
        {
            return Tags?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
        }

        public void SelectTagByIndex(int index)
        {
            SelectedTag = GetTagAtIndex(index);
        }

        public string GetTagAtIndex(int index)
        {
            if (Tags == null)
                return null;
            // Returns null when the index is past the end of the list. Skip treats a negative
            // index as zero, so a negative index returns the first tag.
            TagItemWrapper tagItem = Tags.Skip(index).FirstOrDefault();
            return tagItem?.TagName;
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);
            // Fills the area being repainted with the canvas colour, drawn over the default
            // background.
            args.Graphics.FillRectangle(
                SkinHelper.GetUntranslatedBrush(TagDimensions.CanvasBackgroundColor),
                args.ClipRectangle);
        }

        public event EventHandler NeedUpdateUI;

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

        public event EventHandler<TagSelectedEventArgs> TagSelected;

        public void SetTags(IEnumerable<INode<string>> tags)
        {
            int index = 0;

            // ToArray runs the projection straight away, so the captured counter numbers the tags
            // 0 to n-1 in order. A new list starts with nothing selected. A null argument leaves
            // Tags null.
            Tags = tags?.Select(tag => new TagItemWrapper { Index = index++, State = ItemState.None, Tag = null, TagName = tag.Data, UnderlyingTag = tag }).ToArray();
            Invalidate();
            Update();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // MousePosition is in screen coordinates, which hitTest converts to client
            // coordinates. Tags with an empty rectangle (not yet painted) never match.
            TagItemWrapper item = hitTest(MousePosition);

            if (Tags != null && item != null)
            {
                Tags.ForEach(tag =>
                {
                    if (tag == item)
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
                Tags?.ForEach(tag =>
                {
                    tag.State &= ~ItemState.Hover;
                });

                Cursor = Cursors.Default;
            }

            Invalidate();
            Update();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);


            Tags?.ForEach(tag =>
            {
                tag.State &= ~ItemState.Hover;
            });

            Cursor = Cursors.Default;

            Invalidate();
            Update();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            TagItemWrapper item = hitTest(MousePosition);

            if (item != null)
            {
                // The selection is compared before and after by full path. Clicking the tag that
                // is already selected therefore raises no event.
                var old = SelectedTag;

                Tags.ForEach(tag =>
                {
                    if (tag == item)
                    {
                        tag.State |= ItemState.Selected;
                    }
                    else
                    {
                        tag.State &= ~ItemState.Selected;
                    }
                });

                var now = SelectedTag;

                if (!old.EqualsNoCase(now))
                {
                    // The control is repainted here and again inside notifyTagSelected. This first
                    // repaint shows the new selection before event handlers run.
                    Invalidate();
                    Update();

                    TagItemWrapper tagItem = GetSelectedTag();
                    notifyTagSelected(
                        new TagSelectedEventArgs(buildFullTagPath(tagItem), tagItem.UnderlyingTag.DirectChildCount));
                }
            }

        }


        private TagItemWrapper hitTest(Point screenPos)
        {
            Point pos = PointToClient(screenPos);
            return Tags?.FirstOrDefault(tag => tag.Rect.Contains(pos));
        }
    }
}
