/*
 * Hosts a widget list and a search box that are both built lazily. The list becomes a child of
 * this control, while the search box is added to this control's parent, so it can only exist once
 * the control is parented. Every public member runs ensureChildControls first and finds the
 * children again by type, forwarding calls to them and re-raising their clicks and filter changes
 * as its own events. Resizes keep both children as wide as the client area, adjusted by the
 * scrollbar width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Frontend
{
    public class WidgetSelectionControl : MyScrollableControl
    {
        /// <summary>
        /// Styles are set only outside design mode: owner-drawn double-buffered painting, standard
        /// click and focus kept, standard double-click turned off, and the skin's background color.
        /// </summary>
        public WidgetSelectionControl()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable, true);
                UpdateStyles();
                Enabled = true;
                Visible = true;
                TabStop = true;
                BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor;
            }
        }

        public override void ImmediatelyScrollToTop()
        {
            ensureChildControls();
            getWidgetListControl().ImmediatelyScrollToTop();
        }

        /// <summary>
        /// Focuses this control first, then hands focus on to the search box, so the search box
        /// ends up focused.
        /// </summary>
        public void SelectAndFocus()
        {
            Select();
            Focus();

            ensureChildControls();
            getSearchBoxControl().SelectAndFocus();
        }

        private BackendBase.WidgetSelectRootControl getWidgetListControl()
        {
            // Looks up the first list child by type, which is null until
            // ensureChildControlWidgetList has added it.
            return Controls.Cast<Control>().FirstOrDefault(c => c is BackendBase.WidgetSelectRootControl) as BackendBase.WidgetSelectRootControl;
        }

        private BackendBase.SearchBoxRootControl getSearchBoxControl()
        {
            // The search box lives in the parent's controls, not in this control's, and is null
            // without a parent.
            return Parent?.Controls.Cast<Control>().FirstOrDefault(c => c is BackendBase.SearchBoxRootControl) as BackendBase.SearchBoxRootControl;
        }

        /// <summary>
        /// Gets the search text.
        /// </summary>
        /// <value>The search text.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SearchText
        {
            get
            {
                // Design mode returns null without creating child controls.
                if (DesignModeHelper.IsDesignMode)
                {
                    return null;
                }

                ensureChildControls();
                return getSearchBoxControl().SearchText;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyText
        {
            get
            {
                if (DesignModeHelper.IsDesignMode)
                {
                    return null;
                }

                ensureChildControls();
                return getWidgetListControl().EmptyText;
            }

            set
            {
                // A value set in design mode is dropped, not kept for later.
                if (DesignModeHelper.IsDesignMode)
                {
                    return;
                }

                ensureChildControls();
                getWidgetListControl().EmptyText = value;
            }
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        public void AddWidgets(params BaseWidgetInfo[] infos)
        {
            ensureChildControls();

            var widgetListControl = getWidgetListControl();
            // After adding, the first widget is selected and the list is repainted.
            widgetListControl.AddWidgets(infos);
            widgetListControl.SelectFirst();
            widgetListControl.Invalidate();
        }

        /// <summary>
        /// Gets the element count.
        /// </summary>
        /// <value>The element count.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ElementCount
        {
            get
            {
                // Unlike SearchText and EmptyText, this has no design-mode check and builds the
                // children in every mode.
                ensureChildControls();
                return getWidgetListControl().ElementCount;
            }
        }

        public BaseWidgetInfo GetSelectedWidget()
        {
            ensureChildControls();
            return getWidgetListControl().GetSelectedWidget();
        }

        protected override void OnCreateControl()
        {
            // Children are built once the control is created, but the search box is still skipped
            // if no parent is set by then.
            base.OnCreateControl();

            ensureChildControls();
        }

        /// <summary>
        /// Both events are raised with this control as sender and empty args, not with the child's.
        /// </summary>
        public event EventHandler WidgetClick;
        public event EventHandler FilterChanged;

        private void ensureChildControls()
        {
            ensureSearchBoxControl();
            ensureChildControlWidgetList();
        }

        private void ensureSearchBoxControl()
        {
            // Any SearchBoxRootControl already in the parent counts, so one parent gets one search
            // box.
            if (Parent != null && getSearchBoxControl() == null)
            {
                // Its tab index is one below this control's, but not below zero, and it is placed
                // at this control's Left and Top in parent coordinates with the same width.
                var searchBoxControl = new BackendBase.SearchBoxRootControl
                {
                    TabIndex = Math.Max(0, TabIndex - 1),

                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Left = Left,
                    Top = Top,
                    Width = ClientSize.Width
                };
                searchBoxControl.NeedUpdateUI += (_, _) =>
                {
                    NotifyNeedUpdateUI();
                };
                // A filter change refocuses the search box before FilterChanged is raised.
                searchBoxControl.FilterChanged += (o, _) =>
                {
                    SelectAndFocus();
                    FilterChanged?.Invoke(this, System.EventArgs.Empty);
                };
                // Keys from the search box are passed to the list's NotifyKeyboard.
                searchBoxControl.Keyboard += (_, e) => getWidgetListControl().NotifyKeyboard(e);
                Parent.Controls.Add(searchBoxControl);
                // Brought to front so it draws above this control, which shares its position in
                // the parent.
                searchBoxControl.BringToFront();
            }
        }

        private void ensureChildControlWidgetList()
        {
            if (getWidgetListControl() == null)
            {
                // The list sits at the top-left of this control, with its width reduced by
                // checkAddScrollbarWidth.
                var widgetListControl = new BackendBase.WidgetSelectRootControl
                {
                    TabIndex = 1,

                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Left = 0,
                    Top = 0,
                    Width = ClientSize.Width - checkAddScrollbarWidth()
                };
                widgetListControl.NeedUpdateUI += (_, _) => NotifyNeedUpdateUI();
                widgetListControl.WidgetClick += (o, _) =>
                {
                    SelectAndFocus();
                    WidgetClick?.Invoke(this, System.EventArgs.Empty);
                };
                // The list's height decides hasVScrollBar, so every size change of the list reruns
                // the width adjustment.
                widgetListControl.SizeChanged += (o, _) =>
                {
                    handleScrollbarStuff();
                };
                Controls.Add(widgetListControl);
            }
        }

        protected override void OnClientSizeChanged(System.EventArgs e)
        {
            base.OnClientSizeChanged(e);

            handleScrollbarStuff();
        }

        private void handleScrollbarStuff()
        {
            // Without a parent there is no search box to size, so nothing is adjusted.
            if (Parent == null)
            {
                return;
            }

            ensureChildControls();

            var widgetListControl = getWidgetListControl();
            if (widgetListControl != null)
            {
                // Both children get the client width minus checkAddScrollbarWidth.
                widgetListControl.Width = ClientSize.Width - this.checkAddScrollbarWidth();
            }

            var searchBoxControl = this.getSearchBoxControl();
            if (searchBoxControl != null)
            {
                searchBoxControl.Width = ClientSize.Width - this.checkAddScrollbarWidth();
            }
        }

        private int checkAddScrollbarWidth()
        {
            // Returns 0 while the list is taller than the client area, and the system vertical
            // scrollbar width otherwise.
            if (hasVScrollBar)
            {
                return 0;
            }

            return SystemInformation.VerticalScrollBarWidth;
        }

        private bool hasVScrollBar
        {
            get
            {
                var widgetListControl = getWidgetListControl();
                if (widgetListControl != null)
                {
                    return widgetListControl.Height > ClientSize.Height;
                }

                // False when the list has not been created yet.
                return false;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color BackColor
        {
            // The getter always reports the skin background, and the setter stores that color
            // whatever value is passed.
            get => ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor;
            
            set
            {
                base.BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // In the designer only, a dashed border marks the control's bounds.
            if (DesignModeHelper.IsDesignMode)
            {
                // paint border
                using (var b = new HatchBrush(HatchStyle.DashedVertical, System.Drawing.SystemColors.ControlDark))
                using (var pen = new Pen(b))
                {
                    var rect = ClientRectangle;
                    // DrawRectangle covers one pixel more than the rectangle's width and height,
                    // so shrinking by 1 on each side keeps the right and bottom edges inside the
                    // client area.
                    rect.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }
    }
}
