/*
 * Hosts a header strip above either a page-item list or a teaser list inside a one-pixel drawn
 * border. Child controls are found by scanning Controls for the first one of the wanted type, so
 * the panel holds no references of its own beyond the area info. CreateAndAddHeader must run
 * before sizing for the layout in OnSizeChanged to take effect, and before SetBackColor, which
 * switches the header's active state. A resize places whichever list is present directly below the
 * header, preferring the page-item list when both exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Proxies;
using NorvoFen.RuntimeBusinessLogic.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Compiler;
using NorvoFen.RuntimeBusinessLogic.Code.Interaction;
using NorvoFen.RuntimeBusinessLogic.Code.Models.ProducerModel;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.ModuleComparison;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined {
    public class FocusAwarePanel : Panel {
        private IContainer components;
        private WebPageAreaInfo _areaInfo;


        /// <summary>
        /// Releases the designer container only on explicit disposal, not from a finalizer, then
        /// lets Panel dispose its children.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }


        public FocusAwarePanel() {
            InitializeComponent();
            if (!DesignMode) {
                // The one-pixel padding keeps docked and laid-out children clear of the border
                // drawn in OnPaint.
                Padding = new Padding(1, 1, 1, 1);
                BorderStyle = BorderStyle.None;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Width - 1 and Height - 1 are needed because DrawRectangle includes the right and
            // bottom edge pixels, so full size would draw off the control.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>
        /// Hides Control.Parent with a typed view, so a parent of any other type raises
        /// InvalidCastException, while no parent yields null.
        /// </summary>
        new public CombinedAreaListsUserControl Parent {
            get {
                return (CombinedAreaListsUserControl)base.Parent;
            }
        }

        public void ApplyBackColor() {
            // Invalidate(false) marks only this panel, and Refresh then repaints at once instead
            // of waiting for the message loop.
            Invalidate(false);
            Refresh();
        }


        public void SetBackColor(bool focused, bool selected) {
            // Requires a header to exist, since ContainedHeaderControl returns null when none has
            // been added.
            if (focused) {
                ISimpleFontProvider fontProvider = this.fontProvider;
                ContainedHeaderControl.IsActive = true;
                
            } else {
                ContainedHeaderControl.IsActive = false;
            }
        }

        /// <summary>
        /// Returns the first matching child in Controls order, or null when the panel holds none.
        /// </summary>
        public AreaPageItemListUserControl ContainedPageItemListViewControl {
            get {
                foreach (Control ctrl in Controls) {
                    AreaPageItemListUserControl itemListCtrl = ctrl as AreaPageItemListUserControl;

                    if (itemListCtrl != null) {
                        return itemListCtrl;
                    }
                }

                return null;
            }
        }


        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);

            FocusAwarePanelHeaderStrip ctrlHeader = ContainedHeaderControl;
            AreaPageItemListUserControl itemListCtrl = ContainedPageItemListViewControl;
            AreaTeaserListUserControl teaserListView = ContainedTeaserListViewControl;

            // Without a header, nothing is laid out and any list keeps its current bounds.
            if (ctrlHeader != null) {

                if (itemListCtrl != null || teaserListView != null) {
                    Control innerControl = itemListCtrl;

                    if (itemListCtrl == null)
                    {
                        innerControl = teaserListView;                    
                    }

                    // With Width 200, Height 150, header height 25 and padding 1, the list lands
                    // at left 1 and top 26 (the top-docked header starts inside the padding) with
                    // size 198 by 123, ending at y 149 so the bottom border row stays visible.
                    innerControl.Left = Padding.Left;
                    innerControl.Top = ctrlHeader.Bottom ;
                    innerControl.Width = Width - Padding.Horizontal;
                    innerControl.Height = Height- ctrlHeader.Height - Padding.Vertical;
                }
            }
        }

        public AreaTeaserListUserControl ContainedTeaserListViewControl
        {
            get
            {                
                foreach (Control ctrl in Controls)
                {
                    AreaTeaserListUserControl teaserListCtrl = ctrl as AreaTeaserListUserControl;
                    if (teaserListCtrl != null)
                    {                            
                        return teaserListCtrl;                            
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Yields the first child implementing the routing interface, which may be the header or a
        /// list depending on child order.
        /// </summary>
        public NorvoFen.Main.Code.CommandRouting.IUICommandRoutingTarget CommandRoutingTarget
        {
            get
            {
                foreach (Control ctrl in Controls)
                {
                    NorvoFen.Main.Code.CommandRouting.IUICommandRoutingTarget listItem = ctrl as NorvoFen.Main.Code.CommandRouting.IUICommandRoutingTarget;

                    if (listItem != null)
                    {
                        return listItem;
                    }
                }
                return null;
            }
        }

        private ISimpleFontProvider fontProvider {
            get {
                // Walks from this panel up through its ancestors and returns the nearest one that
                // supplies fonts, or null if none does.
                for (Control ctrl = this; ctrl != null; ctrl = ctrl.Parent) {
                    ISimpleFontProvider fpCtrl = ctrl as ISimpleFontProvider;
                    if (fpCtrl != null) {
                        return fpCtrl;
                    }
                }

                return null;
            }
        }

        

        public FocusAwarePanelHeaderStrip ContainedHeaderControl {
            get {
                foreach (Control ctrl in Controls) {
                    FocusAwarePanelHeaderStrip headerCtrl = ctrl as FocusAwarePanelHeaderStrip;

                    if (headerCtrl != null) {
                        return headerCtrl;
                    }
                }

                return null;
            }
        }




        public WebPageAreaInfo AreaInfo {
            get {
                return _areaInfo;
            }
            set {
                // The panel's Text mirrors the area name, and assigning null clears it.
                _areaInfo = value;
                if (value != null) {
                    this.Text = value.Name;
                }
                else {
                    this.Text = null;
                }
            }
        }


        public void CreateAndAddHeader(string name) {
            // Docking to the top makes the header's Bottom the offset that OnSizeChanged uses, and
            // each call adds another header, while lookups only ever see the first.
            FocusAwarePanelHeaderStrip headerCtrl = new FocusAwarePanelHeaderStrip() { Dock = DockStyle.Top, Text = name, TabIndex = 0 };

            ToolStripLabel label = new ToolStripLabel() { Text = name };
            headerCtrl.Items.Add(label);
            Controls.Add(headerCtrl);


        }
    }
}
