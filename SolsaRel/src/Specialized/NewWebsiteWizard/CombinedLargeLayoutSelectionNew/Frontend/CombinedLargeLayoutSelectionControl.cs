/*
 * Hosts the scrollable layout list and puts a tag filter box above it in the parent container,
 * passing both children's events on as its own. Children are created lazily by
 * ensureChildControls, which the public members call first. The list goes into this control's own
 * Controls. The filter box goes into the Parent's Controls, so it can only be created once a
 * parent exists, and OnCreateControl and OnSizeChanged retry it. OnSizeChanged also keeps the list
 * centered and the box as wide as this control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Frontend
{
    /// <summary>
    /// A control with the horizontal scrollable list of layouts and variants and also a searchbox in the top of the control.
    /// This scroll bar is a custom scrollable one and should work without the limitations of the WindowsForms-based implementation
    /// based on WM_MOUSEWHEEL
    /// </summary>
    public class CombinedLargeLayoutSelectionControl : MyScrollableControl
    {
        public CombinedLargeLayoutSelectionControl()
        {
            // Outside the designer the control paints itself double-buffered, repaints on resize
            // and gets single clicks but no standard double clicks.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);

                SetStyle(ControlStyles.Selectable, true); //to receive keyboard focus
                UpdateStyles();

                Enabled = true;

                Visible = true;
                TabStop = true;                
            }

            // Set in both modes; through the BackColor override the only value this can store is
            // the skin's background color.
            BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor;
        }

        public void SelectAndFocus()
        {
            Select();
            Focus();

            // The list is created if missing before it is focused, because getLayoutListControl
            // returns null until it exists.
            ensureChildControls();

            getLayoutListControl().Select();
            getLayoutListControl().Focus();
        }

        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(0, 0, 0, 0);
            }
        }

        private void ensureChildControls()
        {
            ensureChildControlLayoutList();
            ensureSearchBoxControl();
        }

        public void AddLayouts(params BaseLayoutInfo[] infos)
        {
            ensureChildControls();
            getLayoutListControl().AddLayouts(infos);
            // After the layouts are added, the list is told to select its first entry.
            getLayoutListControl().SelectFirst();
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
                return getTagFilterControl().SelectedTag;
            }
        }

        public void SetTags(IEnumerable<string> tags)
        {
            ensureChildControls();
            getTagFilterControl().SetTags(tags);
        }

        public string GetTagAtIndex(int index)
        {
            ensureChildControls();
            return getTagFilterControl().GetTagAtIndex(index);
        }

        public event EventHandler NeedUpdateUI;
        public event EventHandler LayoutOrVariantDoubleClick;
        public event EventHandler TagSelected;                

        private void ensureChildControlLayoutList()
        {
            // The list is created only while this control has no child controls at all, so any
            // earlier child would keep it from being created.
            if (Controls.Count <= 0)
            {
                // The list is centered with 17 pixels held back from the width: with Width 1000
                // and FullControlWidth 800, Left is (1000 - 800 - 17) / 2 = 91.
                var layoutControl = new LayoutSelectRootControl
                {
                    TabIndex = 0,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left,
                    Width = DimensionInfos.FullControlWidth,
                    Left = (Width - DimensionInfos.FullControlWidth - 17) / 2,
                    Top = 0,
                };

                // Events are re-raised with this control as sender and empty arguments, so
                // subscribers never see the inner control or its arguments.
                layoutControl.NeedUpdateUI += (_, __) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
                layoutControl.LayoutOrVariantDoubleClick += (_, __) => LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);                

                Controls.Add(layoutControl);
            }
        }

        private void ensureSearchBoxControl()
        {
            // Nothing is created without a parent, and an existing TagFilterRootControl among the
            // siblings is reused rather than duplicated.
            if (Parent != null && getTagFilterControl() == null)
            {
                // The box takes this control's Left and Top, one tab stop earlier, and stretches
                // with the parent's right edge.
                var searchBoxControl = new TagFilterRootControl
                {
                    TabIndex = Math.Max(0, TabIndex - 1),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Left = Left,
                    Top = Top,
                    Width = ClientSize.Width,
                    Height = 42,
                    //this is the fixed height for now.
                };

                searchBoxControl.NeedUpdateUI += (_, __) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
                // Choosing a tag moves focus back to the layout list before TagSelected is raised.
                searchBoxControl.TagSelected += (_, __) =>
                {
                    SelectAndFocus();
                    TagSelected?.Invoke(this, EventArgs.Empty);
                };

                Parent.Controls.Add(searchBoxControl);
                // Brought to the front so it is drawn over this control, which it overlaps at the
                // top.
                searchBoxControl.BringToFront();
            }
        }

        private LayoutSelectRootControl getLayoutListControl()
        {
            return Controls.OfType<LayoutSelectRootControl>().FirstOrDefault();
        }

        private TagFilterRootControl getTagFilterControl()
        {
            // The lookup searches the siblings, so it returns the parent's first
            // TagFilterRootControl, or null without a parent.
            return Parent?.Controls.OfType<TagFilterRootControl>().FirstOrDefault();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Size changes before parenting do nothing; afterwards they also retry creating
            // missing children.
            if (Parent != null)
            {
                ensureChildControls();

                var layoutControl = getLayoutListControl();
                if (layoutControl != null)
                {
                    layoutControl.Left = (Width - DimensionInfos.FullControlWidth - 17) / 2;
                }

                var searchBox = getTagFilterControl();
                if (searchBox != null)
                {
                    searchBox.Width = ClientSize.Width;
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor;
            }
            // The assigned value is ignored and the skin color is stored instead, while the getter
            // reads the skin directly.
            set
            {
                base.BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // In the designer only a dashed outline is drawn, inset by one pixel so its right and
            // bottom sides fall inside the client area.
            if (DesignModeHelper.IsDesignMode)
            {
                using (var dashedPen = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                {
                    using (var pen = new Pen(dashedPen))
                    {
                        var bounds = ClientRectangle;
                        bounds.Inflate(-1, -1);
                        e.Graphics.DrawRectangle(pen, bounds);
                    }
                }
            }
        }

        /// <summary>
        /// Requires a parent, since the filter box is looked up among the parent's controls.
        /// </summary>
        public void SelectTagByIndex(int index)
        {
            ensureChildControls();
            getTagFilterControl().SelectTagByIndex(index);
        }
    }
}
