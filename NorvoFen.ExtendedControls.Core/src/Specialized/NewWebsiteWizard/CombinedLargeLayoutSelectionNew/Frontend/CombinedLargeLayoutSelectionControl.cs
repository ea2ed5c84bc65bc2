/*
 * Hosts a scrollable layout chooser whose children are built on demand. A layout list goes inside
 * this control, and a tag filter strip goes into the parent, laid over this control's top edge.
 * Each public call runs ensureChildControls first and then forwards to the matching child. The
 * list is created on the first such call; the filter is created only once a parent exists. Events
 * from both children are raised again from here, and size changes re-center the list and stretch
 * the filter to the client width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Frontend
{
    using Configuration = Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration;

    public class CombinedLargeLayoutSelectionControl : Core.Skinning.CustomScrollable.MyScrollableControl
    {
        /// <summary>
        /// In design mode the constructor returns before any style or colour is set.
        /// </summary>
        public CombinedLargeLayoutSelectionControl()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.SetStyle(ControlStyles.StandardClick, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.UpdateStyles();
            this.Enabled = true;
            this.Visible = true;
            this.TabStop = true;

            this.BackColor = (ProducerSkinManager
                .Instance
                .CurrentSkin
                .NewWebsiteWizardAppearanceInfos
                .BackgroundColor);
        }

        /// <summary>
        /// Focuses this control and then the inner list, so keyboard input goes to the list.
        /// </summary>
        public void SelectAndFocus()
        {
            this.Select();
            this.Focus();

            ensureChildControls();
            getLayoutListControl().Select();
            getLayoutListControl().Focus();
        }

        protected override Padding DefaultMargin => new(0, 0, 0, 0);

        /// <summary>
        /// The list is placed in this control and the filter in the parent. Each step does nothing
        /// once its child exists.
        /// </summary>
        private void ensureChildControls()
        {
            ensureChildControlLayoutList();

            ensureSearchBoxControl();
        }

        /// <summary>
        /// Selecting the first layout right after loading means a selection exists as soon as
        /// layouts are shown.
        /// </summary>
        public void AddLayouts(params Configuration.BaseLayoutInfo[] infos)
        {
            ensureChildControls();

            getLayoutListControl().AddLayouts(infos);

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

        public Configuration.BaseLayoutInfo GetSelectedLayout()
        {
            ensureChildControls();

            return getLayoutListControl().GetSelectedLayout();
        }

        /// <summary>
        /// Builds the children when the handle is created, in case no public call has done so yet.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ensureChildControls();
        }

        /// <summary>
        /// The tag members reach the filter through the parent. Without a parent
        /// getTagFilterControl returns null, so this control must already sit in a container.
        /// </summary>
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

        public event System.EventHandler LayoutOrVariantDoubleClick;
        public event System.EventHandler TagSelected;

        /// <summary>
        /// The guard counts any child control, not a LayoutSelectRootControl in particular, so the
        /// list is built only while this control has no children.
        /// </summary>
        private void ensureChildControlLayoutList()
        {
            if (this.Controls.Count > 0)
            {
                return;
            }

            // The list is centered with 17 pixels held back. For example, a 900 pixel control and
            // a 700 pixel list give (900 - 700 - 17) / 2 = 91.
            var layoutListControl = new LayoutSelectRootControl()
            {
                TabIndex = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Width = (DimensionInfos.FullControlWidth),
                Left = ((this.Width - (DimensionInfos.FullControlWidth) - 17) / 2),
                Top = (0),
            };

            layoutListControl.NeedUpdateUI += (_, _) => NotifyNeedUpdateUI();

            layoutListControl.LayoutOrVariantDoubleClick += (_, _) => { LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty); };

            this.Controls.Add(layoutListControl);
        }

        private void ensureSearchBoxControl()
        {
            // Without a parent there is nowhere to put the filter. The second check keeps one
            // filter per parent.
            if (this.Parent == null || this.getTagFilterControl() != null)
            {
                return;
            }

            // The filter copies this control's position and client width, with a fixed height of
            // 42. Its tab index is one lower than this control's, and Math.Max keeps it at 0 when
            // this control's index is 0.
            var tagFilterControl = new TagFilterRootControl()
            {
                TabIndex = (Math.Max(0, this.TabIndex - 1)),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Left = (this.Left),
                Top = (this.Top),
                Width = (this.ClientSize.Width),
                Height = 42,
            };

            tagFilterControl.NeedUpdateUI += (_, _) => NotifyNeedUpdateUI();

            // Focus returns to the list before TagSelected is raised, so handlers see the list
            // focused.
            tagFilterControl.TagSelected += (_, _) =>
            {
                this.SelectAndFocus();
                this.TagSelected?.Invoke(this, EventArgs.Empty);
            };

            this.Parent.Controls.Add(tagFilterControl);

            // Raising the filter in the parent's z-order makes it draw over this control where
            // they overlap.
            tagFilterControl.BringToFront();
        }

        private LayoutSelectRootControl getLayoutListControl()
            => this.Controls.OfType<LayoutSelectRootControl>().FirstOrDefault();

        /// <summary>
        /// Returns the first TagFilterRootControl among the parent's children, which need not be
        /// one created here.
        /// </summary>
        private TagFilterRootControl getTagFilterControl()
            => this.Parent?.Controls.OfType<TagFilterRootControl>().FirstOrDefault();

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (this.Parent != null)
            {
                ensureChildControls();

                var layoutListControl = getLayoutListControl();
                if (layoutListControl != null)
                {
                    layoutListControl.Left = ((this.Width - (DimensionInfos.FullControlWidth) - 17) / 2);
                }

                var tagFilterControl = getTagFilterControl();
                if (tagFilterControl != null)
                {
                    tagFilterControl.Width = (this.ClientSize.Width);
                }
            }
        }

        /// <summary>
        /// Both accessors use the skin's wizard background colour, so any assigned value is
        /// dropped. The attributes hide the property from the designer and from serialization.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get => ProducerSkinManager
                .Instance
                .CurrentSkin
                .NewWebsiteWizardAppearanceInfos
                .BackgroundColor;

            set => base.BackColor = ProducerSkinManager
                .Instance
                .CurrentSkin
                .NewWebsiteWizardAppearanceInfos
                .BackgroundColor;
        }


        /// <summary>
        /// Only in design mode, draws a dashed outline one pixel inside the client area to show the
        /// bounds.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                using var hbr = new System.Drawing.Drawing2D.HatchBrush(
                    System.Drawing.Drawing2D.HatchStyle.DashedVertical,
                    SystemColors.ControlDark);
                using var pen = new Pen(hbr);

                Rectangle rect = this.ClientRectangle;
                rect.Inflate(-1, -1);

                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Selects the tag at the given index in the tag filter.
        /// </summary>
        /// <param name="index">
        /// The index of the tag to select.
        /// </param>
        public void SelectTagByIndex(int index)
        {
            ensureChildControls();

            getTagFilterControl().SelectTagByIndex(index);
        }

    }
}
