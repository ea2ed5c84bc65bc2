/*
 * Hosts a vertical, scrollable accordion of item panels, where each panel shows either its item's
 * collapsed or expanded control and only one is expanded at a time. SetItems builds the stack
 * once: a panel and a separator per item, then an Add New button that asks the WantAddNew handler
 * for an item and opens it for editing. Clicking a collapsed panel expands it, collapses all
 * others and restacks everything in Controls order through repositionAll. A single shared hover
 * panel, fed by mouse enter/leave and by a bubbler on the parent, overlays a captured image of the
 * collapsed panel under the cursor. Editing and deletion are reported through events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;
using SolsaRel.Specialized.Accordion.Events;
using SolsaRel.Skinning.CustomButton;
using Zeta.EnterpriseLibrary.Common;

namespace SolsaRel.Specialized.Accordion
{
    public class AccordionContainerControl : Panel
    {
        #region Events
        /// <summary>
        /// Raised by CheckNotifyDelete; a handler sets Cancel to keep the item, otherwise its panel
        /// and separator are removed. With no handler nothing is deleted.
        /// </summary>
        public event EventHandler<AccordionItemWantDeleteEventArgs>
            WantDelete;

        /// <summary>
        /// Raised by CheckNotifyEdit after the chosen panel has been expanded.
        /// </summary>
        public event EventHandler<AccordionItemEditingStartedEventArgs>
            EditingStarted;

        /// <summary>
        /// Raised for the most recently expanded panel, before another is opened for editing or
        /// when StopEditing is called.
        /// </summary>
        public event EventHandler<AccordionItemEditingFinishedEventArgs> 
            EditingFinished;

        /// <summary>
        /// A handler is required once the Add New button is clicked: it must set NewItem, or
        /// notifyAddNew throws.
        /// </summary>
        public event EventHandler<AccordionItemAddNewEventArgs>
            WantAddNew;
        #endregion

        #region Private fields
        /// <summary>
        /// Null until SetItems runs, so GetItems and CheckNotifyDelete need SetItems to have been
        /// called first.
        /// </summary>
        private List<AccordionItemInformation> _items;
        // Control for showing collapsed icons when hovering with mouse:
        private AccordionItemCollapsedHoverPanel _hoverPanel;
        // Currently hovered or edited panel:
        private AccordionItemPanel _currentAccordionPanel;
        // The background image:
        private Bitmap _background;
        // Name of latest hover over panel.
        private string _prevHoverOverName;
        // Mouse event bubbler.
        private MouseEventBubbler _mouseEventBubbler;
        // Currently expanded item:
        private AccordionItemPanel _expandedPanel;
        #endregion

        #region Public properties
        /// <summary>
        /// AutoScrollPosition reports negative coordinates once scrolled, so the getter returns a
        /// positive offset and the setter takes one: scrolled down 120 pixels, Y reads -120 and
        /// this pair reads 120.
        /// </summary>
        public int AutoScrollPositionX
        {
            get { return Math.Abs(AutoScrollPosition.X); }
            set { AutoScrollPosition = new Point(value, AutoScrollPositionY); }
        }

        public int AutoScrollPositionY
        {
            get { return Math.Abs(AutoScrollPosition.Y); }
            set { AutoScrollPosition = new Point(AutoScrollPositionX, value); }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Each item panel carries its AccordionItemInformation in Tag; any other control is
        /// rejected rather than cast.
        /// </summary>
        public AccordionItemInformation GetInformation(Control c)
        {
            if (!(c is AccordionItemPanel))
            {
                throw new ArgumentOutOfRangeException("c",
                                                      "Control is not of type 'AccordionItemPanel'.");
            }

            return (AccordionItemInformation) c.Tag;
        }
        #endregion

        #region Constructors
        public AccordionContainerControl()
        {
            InitializeComponent();

            // The paint styles are applied only at run time, keeping the designer surface
            // unchanged.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.UpdateStyles();
            }
        }

        /// <summary>
        /// The bubbler is created with the first parent only; later parent changes keep the same
        /// bubbler and subscription.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (_mouseEventBubbler == null)
            {
                _mouseEventBubbler = new MouseEventBubbler(Parent);
                _mouseEventBubbler.MouseMove += _mouseEventBubbler_MouseMove;
            }
        }

        /// <summary>
        /// Mouse moves anywhere in the parent first drop the hover if the cursor left the hovered
        /// panel, then show it over whichever collapsed panel is now under the cursor.
        /// </summary>
        private void _mouseEventBubbler_MouseMove(object sender, 
                                                  MouseEventArgs e)
        {
            checkRemoveHover(_currentAccordionPanel);
            checkShowHoverIntelligent();
        }

        /// <summary>
        /// The cursor is converted to this control's client coordinates, which is the space child
        /// Location values use, so the rectangle test matches what is on screen.
        /// </summary>
        private void checkShowHoverIntelligent()
        {
            var cursorPos = PointToClient(MousePosition);
            foreach (Control c in Controls)
            {
                var accordionContainer = c as AccordionItemPanel;
                if (accordionContainer != null)
                {
                    var r = new Rectangle(c.Location, c.Size);
                    if (r.Contains(cursorPos))
                    {
                        var info = (AccordionItemInformation) c.Tag;
                        // A panel whose first child is its collapsed control is currently
                        // collapsed; expanded panels never get the hover overlay.
                        if ((c.Controls.Count > 0) && 
                            (c.Controls[0] == info.CollapsedControl))
                        {
                            checkShowHover(accordionContainer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This overload registers with a designer container and initializes components, but sets
        /// none of the paint styles used by the parameterless constructor.
        /// </summary>
        public AccordionContainerControl(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        #endregion

        #region Setup
        public void SetItems(AccordionItemInformation[] items)
        {
            // The array is copied into a new list, so later adds and deletes do not touch the
            // caller's array.
            _items = new List<AccordionItemInformation>(items);
            buildControls();
        }

        public AccordionItemInformation[] GetItems()
        {
            return _items.ToArray();
        }

        private void buildControls()
        {
            // Any existing child means the stack was already built; building again would stack
            // duplicate panels, so a second call throws.
            if (Controls.Count > 0)
            {
                throw new Exception("Only call 'SetItems' once.");
            }

            // Setup:
            BackColor = Color.Transparent;
            AutoScroll = true;
            Padding = new Padding(9);

            // Add the items:
            var currentY = Padding.Top;
            // Each item gets its panel then a separator, both followed by Padding.Bottom. With
            // padding 9, a 50 pixel panel and a 2 pixel separator: panel at 9, separator at 68,
            // next panel at 79.
            foreach (var accordionItemInformation in _items)
            {
                // Create the container:
                var newContainer = doCreateControl(accordionItemInformation, 
                                                   currentY);
                currentY += newContainer.Height;
                currentY += Padding.Bottom;

                // Create the separator:
                AccordionItemSeparatorControl separator =
                    doCreateSeparator(currentY);
                newContainer.Separator = separator;
                currentY += separator.Height;
                currentY += Padding.Bottom;
            }

            // Add New button:
            MySimpleButton newButton = new MySimpleButton
                                           {
                                               Text = AccordionResources.SR_Add,
                                               Size = new Size(ConvertHelper.ToInt32(
                                               AccordionResources.SR_ButtonWidth), 28),
                                               Anchor = AnchorStyles.Top,
                                               Top = currentY
                                           };

            // Centered horizontally in the client area at build time; the Top anchor does not
            // recenter it when the width changes.
            newButton.Left = (ClientSize.Width - newButton.Width)/2;
            newButton.Click +=
                (sender, e) =>
                    {

                        var newInfo = notifyAddNew();
                        _items.Add(newInfo);

                        // The new panel takes the button's current place and the button is moved
                        // below its separator.
                        var newPanel = doCreateControl(newInfo, newButton.Top);
                        AccordionItemSeparatorControl sepr =
                        doCreateSeparator(newPanel.Height + Padding.Bottom);
                        newPanel.Separator = sepr;
                        newButton.Top = sepr.Bottom + Padding.Bottom;
                        // SendToBack moves the button to the end of the Controls collection;
                        // repositionAll stacks children in collection order, so this keeps the
                        // button below the panel and separator just appended after it.
                        newButton.SendToBack();

                        // Expands the new panel, collapses the rest, restacks and raises
                        // EditingFinished and EditingStarted.
                        CheckNotifyEdit(newPanel);

                    	// Runs after CheckNotifyEdit has restacked, so the button is placed from
                    	// the separator's position after that restack.
                    	newButton.Top = sepr.Bottom + Padding.Bottom;
                    };
            Controls.Add(newButton);
        }
        #endregion

        #region Item setup
        /// <summary>
        /// Separators span the client width minus horizontal padding and stretch with the container
        /// through their Left and Right anchors.
        /// </summary>
        private AccordionItemSeparatorControl doCreateSeparator(int currentY)
        {
            var result = new AccordionItemSeparatorControl
                             {
                                 Width = ClientSize.Width - Padding.Horizontal,
                                 Left = Padding.Left,
                                 Padding = new Padding(0),
                                 Margin = new Padding(0),
                                 Anchor = AnchorStyles.Top | AnchorStyles.Left |
                                          AnchorStyles.Right,
                                 Top = currentY
                             };

            Controls.Add(result);
            return result;
        }

        private AccordionItemPanel doCreateControl(
            AccordionItemInformation item,
            int currentY)
        {
            // Starts collapsed: the height is the collapsed control's height plus
            // CollapsedPadding.Vertical, and both heights are stored so toggling can switch
            // between them. The Name is a new GUID so hover tracking can tell panels apart by
            // name.
            AccordionItemPanel panel = new
                AccordionItemPanel
                                           {
                                               Tag = item,
                                               Top = currentY,
                                               Left = Padding.Left,
                                               Width = ClientSize.Width - 
                                               Padding.Horizontal,
                                               Height = item.CollapsedControl
                                               .Height + 
                                               AccordionItemPanel
                                               .CollapsedPadding.Vertical,
                                               Anchor = AnchorStyles.Top | 
                                               AnchorStyles.Left | 
                                               AnchorStyles.Right,
                                               Padding = new Padding(0),
                                               CollapsedHeight = item
                                               .CollapsedControl.Height,
                                               ExpandedHeight = item
                                               .ExpandedControl.Height,
                                               Margin = new Padding(0),
                                               Name = 
                                               Guid.NewGuid()
                                               .ToString("N", CultureInfo
                                               .InvariantCulture)
                                           };
            Controls.Add(panel);

            // Clicks on the panel and on its collapsed control both expand it;
            // toogleExpandCollapse throws if the panel is already expanded.
            panel.Click += (sender, e) =>
                               {
                                   toogleExpandCollapse(panel);
                               };

            // Add the collapsed panel to the whole thing:
            panel.Controls.Add(item.CollapsedControl);
            // Filling the panel makes the collapsed control cover its whole area, so it receives
            // most mouse input.
            item.CollapsedControl.Dock = DockStyle.Fill;
            item.CollapsedControl.Click += (sender, e) =>
                                               {
                                                   toogleExpandCollapse(panel);
                                               };

            // Event for mouse move on control:
            item.CollapsedControl.MouseEnter += (sender, e) =>
                                                    {
                                                        checkShowHover(panel);
                                                    };

            item.CollapsedControl.MouseLeave += (sender, e) =>
                                                    {
                                                        checkRemoveHover(panel);
                                                    };

            return panel;
        }

        /// <summary>
        /// Acts only when the panel differs from the one last hovered, so repeated enter and move
        /// events over the same panel do not capture the image again.
        /// </summary>
        private void checkShowHover(AccordionItemPanel panel)
        {
            if (string.IsNullOrEmpty(_prevHoverOverName) ||
                (_prevHoverOverName != panel.Name))
            {
                _prevHoverOverName = panel.Name;
                _currentAccordionPanel = panel;

                panel.SuspendLayout();
                // One hover panel is created lazily and reused for every item panel.
                if (_hoverPanel == null)
                {
                    _hoverPanel = new AccordionItemCollapsedHoverPanel(this);
                }

                _hoverPanel.CurrentPanel = panel;
                // The overlay shows a captured image of the panel rather than the live panel,
                // placed exactly over it with the same size, location and anchor.
                _background = ImageCapture.CaptureHoverImage(panel);
                _hoverPanel.SetImage(_background);

                Controls.Add(_hoverPanel);

                _hoverPanel.Anchor = panel.Anchor;
                _hoverPanel.Size = panel.Size;
                _hoverPanel.Location = panel.Location;

                // Bringing it to front puts it at index 0 of Controls; repositionAll ignores it
                // since it is not a panel, separator or button.
                _hoverPanel.BringToFront();
                _hoverPanel.Visible = true;
                panel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Does nothing for a null panel or one without a window handle, such as before it is
        /// shown.
        /// </summary>
        private void checkRemoveHover(Control panel)
        {
            if ((panel != null) && (panel.IsHandleCreated))
            {

                // Both the rectangle and the cursor are in the parent's client coordinates, so the
                // containment test compares like with like.
                var r = new Rectangle(panel.Location, panel.Size);
                var pointClient = panel.Parent.PointToClient(MousePosition);

                if (_hoverPanel != null)
                {
                    // The hover is dropped when the cursor has left the panel or when the panel no
                    // longer shows its collapsed control, for example after it was expanded.
                    if (!r.Contains(pointClient) 
                        || 
                        ((panel.Controls.Count > 0)
                         &&
                         (((AccordionItemInformation) panel.Tag).CollapsedControl 
                         != panel.Controls[0])))
                    {
                        doRemoveHover(panel);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only while the overlay is visible; it uses _hoverPanel directly, so the overlay
        /// must have been created by an earlier hover.
        /// </summary>
        private void doRemoveHover(Control panel)
        {
            if (_hoverPanel.Visible)
            {
                _hoverPanel.Visible = false;
                panel.Controls.Remove(_hoverPanel);
                Trace.TraceInformation("Unhover: " + panel.Name);

                // Clearing the name lets the next hover over the same panel show the overlay
                // again.
                _prevHoverOverName = string.Empty;
                _currentAccordionPanel = null;
            }
        }
        #endregion

        #region Misc
        /// <summary>
        /// Returning the current display location means focusing a child never scrolls the
        /// container; scrolling is left to repositionAll.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return DisplayRectangle.Location;
        }
        #endregion

        #region Expanding and collapsing
        /// <summary>
        /// Only expands. Layout is suspended across swapping the children, resizing every panel and
        /// restacking, and resumed once at the end.
        /// </summary>
        private void toogleExpandCollapse(AccordionItemPanel panel)
        {
            // Hide all other expanded panels, which there can only be 1:
            SuspendLayout();

            var info = (AccordionItemInformation) panel.Tag;

            // True when the panel currently shows its collapsed control as first or second child;
            // only then may it be expanded.
            bool collapse =
                (panel.Controls[0] == info.CollapsedControl) ||
                ((panel.Controls.Count > 1) &&
                 (panel.Controls[1] == info.CollapsedControl));

            if (!collapse)
            {
                throw new Exception("Never allow collapsing a panel directly, " +
                                    "only indirectly when clicking other panels.");
            }

            // The collapsed control is taken out and the expanded control docked in its place; the
            // height becomes ExpandedHeight plus the same vertical padding used when collapsed.
            panel.Controls.Clear();
            panel.Controls.Add(info.ExpandedControl);

            info.ExpandedControl.Dock = DockStyle.Fill;
            panel.Height = panel.ExpandedHeight +
                           AccordionItemPanel.CollapsedPadding.Vertical;

            // Remembered so notifyEndEditing can report this item when the next one is opened or
            // StopEditing is called.
            _expandedPanel = panel;

            // Every other panel gets its collapsed control back and its collapsed height, which
            // keeps at most one panel expanded.
            foreach (Control otherPanel in Controls)
            {
                var accordionPanel = otherPanel as AccordionItemPanel;

                if (accordionPanel != null)
                {
                    if (accordionPanel != panel)
                    {
                        accordionPanel.Controls.Clear();
                        accordionPanel.Controls.Add(((AccordionItemInformation)
                                                     accordionPanel.Tag).CollapsedControl);
                        accordionPanel.Height = accordionPanel.CollapsedHeight + 
                                                AccordionItemPanel
                                                .CollapsedPadding.Vertical;
                    }
                }
            }

            // Passes false because this method has already suspended layout.
            repositionAll(panel, false);

            ResumeLayout(true);
        }

        /// <summary>
        /// Restacks panels, separators and the button in Controls order with Padding.Top between
        /// them, then scrolls so the given panel is visible. Pass true for suspendResumeLayout when
        /// the caller has not suspended layout itself.
        /// </summary>
        private void repositionAll(AccordionItemPanel panel,
                                   bool suspendResumeLayout)
        {
            if (suspendResumeLayout) SuspendLayout();

            // get the AutoScrollOffset (without sign difference):
            var autoScrollOffset = AutoScrollPositionY;

            // Child Top values are relative to the visible area, so stacking starts above zero by
            // the scroll offset: scrolled 120 with padding 9, the first child goes to -111.
            var currentY = -autoScrollOffset + Padding.Top;
            foreach (Control otherPanel in Controls)
            {
                var accordionPanel = otherPanel as AccordionItemPanel;

                if (accordionPanel != null)
                {
                    otherPanel.Top = currentY;
                    currentY += otherPanel.Height + Padding.Top;
                }

                var separatorPanel = otherPanel as AccordionItemSeparatorControl;
                if (separatorPanel != null)
                {
                    otherPanel.Top = currentY;
                    currentY += otherPanel.Height + Padding.Top;
                }

                var myButton = otherPanel as MySimpleButton;
                if (myButton != null)
                {
                    otherPanel.Top = currentY;
                    currentY += otherPanel.Height + Padding.Top;
                }
            }

            if (panel != null)
            {
                // Scroll to make sure expanded panel is visible:
                if (panel.Top < 0)
                {
                    AutoScrollPositionY = panel.Top + autoScrollOffset;
                }
                else if ((panel.Bottom + Padding.Bottom) > Height)
                {
                    AutoScrollPositionY = panel.Bottom + Padding.Bottom - Height;
                }
                else
                {
                    // Otherwise the offset read before restacking is set again.
                    AutoScrollPositionY = autoScrollOffset;
                }
            }

            if (suspendResumeLayout) ResumeLayout(true);
        }
        #endregion

        #region Events
        /// <summary>
        /// The handler is read into a local once, and both a missing handler and a handler that
        /// leaves NewItem null throw, so a returned item is never null.
        /// </summary>
        private AccordionItemInformation notifyAddNew()
        {
            var addNewEvent = WantAddNew;

            if (addNewEvent == null)
            {
                throw new Exception("No handler for generating " +
                                        "new item specified.");
            }
            else
            {
                var newAddItemArgs = new AccordionItemAddNewEventArgs();
                addNewEvent(this, newAddItemArgs);

                if (newAddItemArgs.NewItem == null)
                {
                    throw new Exception("Event handler did not " +
                                        "provide new item.");
                }

                return newAddItemArgs.NewItem;
            }
        }

        /// <summary>
        /// Raises EditingFinished for the last expanded panel without collapsing it.
        /// </summary>
        public void StopEditing()
        {
            notifyEndEditing();
        }

        #region Handle edit
        /// <summary>
        /// EditingFinished must fire before the toggle, since the toggle replaces _expandedPanel
        /// and the previous item would no longer be reported. Calling this for an already expanded
        /// panel throws in the toggle.
        /// </summary>
        internal void CheckNotifyEdit(AccordionItemPanel currentPanel)
        {
            notifyEndEditing();
            toogleExpandCollapse(currentPanel);
            checkRemoveHover(currentPanel);
            _currentAccordionPanel = currentPanel;

            var evtStarted = EditingStarted;
            if (evtStarted != null)
            {
                var evtStartedArgs = new AccordionItemEditingStartedEventArgs(
                    (AccordionItemInformation) currentPanel.Tag);
                evtStarted(this, evtStartedArgs);
            }
        }

        /// <summary>
        /// Needs both a subscriber and a panel expanded at some point; _expandedPanel is never
        /// cleared here, so each call reports the same item again.
        /// </summary>
        private void notifyEndEditing()
        {
            if ((EditingFinished != null) && (_expandedPanel != null))
            {
                var evtFinished = EditingFinished;
                var evtFinishedArgs = new AccordionItemEditingFinishedEventArgs(
                    (AccordionItemInformation) _expandedPanel.Tag);
                evtFinished(this, evtFinishedArgs);
            }
        }
        #endregion

        #region Handle delete
        /// <summary>
        /// Cancel starts false, so the item is removed unless a handler sets it; the list entry,
        /// hover overlay, panel and its separator are removed and the remaining children restacked
        /// with layout suspended.
        /// </summary>
        internal void CheckNotifyDelete(AccordionItemPanel currentPanel)
        {
            if (WantDelete != null)
            {
                var evtWantDelete = WantDelete;
                var evtWantDeleteArgs = new AccordionItemWantDeleteEventArgs(
                    (AccordionItemInformation) 
                    currentPanel.Tag) { Cancel = false };

                evtWantDelete(this, evtWantDeleteArgs);

                if (!evtWantDeleteArgs.Cancel)
                {
                    _items.Remove((AccordionItemInformation) currentPanel.Tag);
                    doRemoveHover(currentPanel);

                    Controls.Remove(currentPanel);
                    if (currentPanel.Separator != null)
                    {
                        Controls.Remove(
                            currentPanel.Separator);
                    }

                    repositionAll(null, true);
                }
            }
        }
        #endregion
        #endregion
        
        #region Dispose and initialize component
        /// <summary>
        /// Disposes the designer components container before the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
