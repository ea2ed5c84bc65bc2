/*
 * Hosts the scrollable layout list with two tag filters in the parent container: a root filter
 * strip across the top and a child filter column below it. Choosing a root tag fills the child
 * filter with that tag's direct children and selects the first one. A placeholder child is added
 * when the tag has none. Root and child choices are reported through separate events carrying
 * TagSelectedEventArgs. ensureChildControls creates missing children lazily and runs first in
 * every public member. The filters need a parent, and OnSizeChanged recenters the list and lays
 * out both filters.
 */
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common.Collections;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Frontend
{
    /// <summary>
    /// Event data for a tag choice: the tag text and its number of children; HasChildren is true
    /// for any count above zero.
    /// </summary>
    public class TagSelectedEventArgs : EventArgs
    {
        public string Tag { get; }
        public int ChildrenCount { get; }

        public bool HasChildren => ChildrenCount > 0;

        public TagSelectedEventArgs(string tag, int childrenCount)
        {
            Tag = tag;
            ChildrenCount = childrenCount;
        }
    }

    public class CombinedLargeLayoutSelectionControl : MyScrollableControl
    {

        /// <summary>
        /// Text of the placeholder child added to a root tag without children, so the child filter
        /// has at least one entry after each root choice.
        /// </summary>
        internal static readonly string AllText = "Alle";

        public CombinedLargeLayoutSelectionControl()
        {
            // Outside the designer the control is double-buffered, repaints on resize, can take
            // focus and gets single but not standard double clicks; the background color is
            // applied in both modes.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                SetStyle(ControlStyles.Selectable, true);
                UpdateStyles();
                Enabled = true;
                Visible = true;
                TabStop = true; 
            }

            BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor;
        }

        public void SelectAndFocus()
        {
            Select();
            Focus();

            ensureChildControls();
            getLayoutListControl().Select();
            getLayoutListControl().Focus();
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        /// <summary>
        /// Both tag filters are created in one pass once a parent exists, so the child filter is in
        /// place before the root filter's selection handler can use it.
        /// </summary>
        private void ensureChildControls()
        {
            ensureChildControlLayoutList();
            ensureTagFilterRootControl();
            ensureTagFilterChildControl();
        }

        public void AddLayouts(params BaseLayoutInfo[] infos)
        {
            ensureChildControls();

            getLayoutListControl().AddLayouts(infos);
            // After the layouts are added, the list is told to select its first entry.
            getLayoutListControl().SelectFirst(false);
        }
        public int ElementCount
        {
            get
            {
                ensureChildControls();
                return getLayoutListControl().ElementCount;
            }
        }

        public BaseLayoutInfo GetSelectedLayout()
        {
            ensureChildControls();
            return getLayoutListControl().GetSelectedLayout();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ensureChildControls();
        }

        public string SelectedTag
        {
            get
            {
                ensureChildControls();
                // Returns null while the control has no parent.
                return getRootTagFilterControl()?.SelectedTag;
            }
        }

        /// <summary>
        /// Takes a tag tree; the root filter receives these nodes, and their children reach the
        /// child filter only when a root tag is chosen.
        /// </summary>
        public void SetTags(IEnumerable<INode<string>> tags)
        {
            ensureChildControls();

            getRootTagFilterControl().SetTags(tags);

        }

        public string GetTagAtIndex(int index)
        {
            ensureChildControls();
            return getRootTagFilterControl().GetTagAtIndex(index);
        }

        public event EventHandler NeedUpdateUI;
        public event EventHandler LayoutOrVariantDoubleClick;
        /// <summary>
        /// Both tag events pass on the filter controls' own event arguments, not new ones.
        /// </summary>
        public event EventHandler<TagSelectedEventArgs> RootTagSelected;
        public event EventHandler<TagSelectedEventArgs> ChildTagSelected;

        private void ensureChildControlLayoutList()
        {
            // The list is looked up by type, so other child controls do not keep it from being
            // created.
            if (getLayoutListControl() == null)
            {
                // The list is centered with 17 pixels held back: with Width 1000 and
                // FullControlWidth 800, Left is (1000 - 800 - 17) / 2 = 91.
                LayoutSelectRootControl child = new LayoutSelectRootControl
                {
                    TabIndex = 0,
                    Anchor = AnchorStyles.Left | AnchorStyles.Top,
                    Width = DimensionInfos.FullControlWidth,
                    Left = (Width - DimensionInfos.FullControlWidth - 17) / 2,
                    Top = 0
                };
                child.NeedUpdateUI += (b, c) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
                child.LayoutOrVariantDoubleClick += (b, c) => LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);
                Controls.Add(child);
            }
        }

        private void ensureTagFilterRootControl()
        {
            if (Parent != null && getRootTagFilterControl() == null)
            {
                // The root filter takes this control's Left, Top and width with the height from
                // TagDimensions, one tab stop earlier, and stretches with the parent's right edge.
                TagFilterRootControl child = new TagFilterRootControl
                {
                    TabIndex = Math.Max(0, TabIndex - 1),
                    Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right,
                    Left = Left,
                    Top = Top,
                    Width = ClientSize.Width,
                    Height = TagDimensions.RootTagFilterControlHeight
                };
                child.NeedUpdateUI += (b, c) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
                // On a root choice, focus returns to the layout list and RootTagSelected is raised
                // before the child filter is refilled.
                child.TagSelected += (sender, e) =>
                {
                    SelectAndFocus();
                    RootTagSelected?.Invoke(this, e);
                    INode<string> selectedNode = child.GetSelectedTag().UnderlyingTag;
                    // The placeholder is added to the tag tree itself, so the node keeps it, and
                    // later choices of the same tag find one child and add nothing.
                    if (selectedNode.DirectChildCount < 1)
                    {
                        // wir brauchen einen dummy
                        selectedNode.AddChild(AllText);
                    }
                    IEnumerableCollection<INode<string>> subTags = selectedNode.DirectChildren.Nodes;
                    getChildTagFilterControl().SetTags(subTags);

                    // Index 0 makes the first child, or the placeholder, the current child tag
                    // right after each root choice.
                    getChildTagFilterControl().SelectTagByIndex(0);
                };
                Parent.Controls.Add(child);
                child.BringToFront();
            }
        }

        private void ensureTagFilterChildControl()
        {
            if (Parent != null && getChildTagFilterControl() == null)
            {
                // A fixed-width column that stretches with the parent's bottom edge; OnSizeChanged
                // later moves its Top below the root filter and shortens its Height to match.
                TagFilterChildControl child = new TagFilterChildControl
                {
                    TabIndex = Math.Max(0, TabIndex - 1),
                    Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom,
                    Left = Left,
                    Top = Top,
                    Height = ClientSize.Height,
                    Width = TagDimensions.ChildTagFilterControlWidth
                };
                child.NeedUpdateUI += (b, c) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
                child.TagSelected += (sender, e) =>
                {
                    SelectAndFocus();
                    ChildTagSelected?.Invoke(this, e);
                };
                Parent.Controls.Add(child);
                // Brought to the front after the root filter, so it is topmost where the two
                // overlap.
                child.BringToFront();
            }
        }

        private LayoutSelectRootControl getLayoutListControl()
        {
            return Controls.OfType<LayoutSelectRootControl>().FirstOrDefault();
        }
        private TagFilterRootControl getRootTagFilterControl()
        {
            // Read once, so the null check and the lookup use the same parent.
            var parent = Parent;
            if (parent == null)
                return null;

            return parent.Controls.OfType<TagFilterRootControl>().FirstOrDefault();
        }

        private TagFilterChildControl getChildTagFilterControl()
        {
            var parent = Parent;
            if (parent == null)
                return null;

            return parent.Controls.OfType<TagFilterChildControl>().FirstOrDefault();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (Parent != null)
            {
                ensureChildControls();
                var child1 = getLayoutListControl();
                if (child1 != null)
                {
                    child1.Left = (Width - DimensionInfos.FullControlWidth - 17) / 2;
                }

                var child2 = getRootTagFilterControl();
                if (child2 != null)
                {
                    child2.Width = ClientSize.Width;
                }
                var child3 = getChildTagFilterControl();
                if (child3 != null)
                {
                    // The column starts at the root filter's height, or at 0 without one, and
                    // fills the rest: with ClientSize.Height 600 and a root filter 42 high, it
                    // gets Top 42 and Height 558.
                    child3.Top = child2?.Height ?? 0;
                    child3.Height = ClientSize.Height - child3.Top;
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor; }
            // The setter ignores its value and stores the skin color, so BackColor always matches
            // the skin's background.
            set { base.BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // In the designer only a dashed outline is drawn, inset by one pixel so its right and
            // bottom sides fall inside the client area.
            if (DesignModeHelper.IsDesignMode)
            {
                using (var brush1 = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (var penDots = new Pen(brush1))
                {
                    Rectangle r = ClientRectangle;
                    r.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(penDots, r);
                }
            }
        }

        public void SelectTagByIndex(int index)
        {
            ensureChildControls();

            // Selects a root tag by index; this needs a parent, because the root filter lives in
            // the parent's controls.
            getRootTagFilterControl().SelectTagByIndex(index);
        }
    }
}
