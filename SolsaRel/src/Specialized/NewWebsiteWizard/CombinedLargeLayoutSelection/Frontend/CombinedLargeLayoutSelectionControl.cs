/*
 * Wraps one lazily created LayoutSelectRootControl, kept as the first child, and forwards the
 * picker API to it. Every public member first ensures the child exists, so layouts can be added or
 * queried before the handle is created. The child's selection-change and double-click events are
 * re-raised from this control. Height, size limits and background colour are fixed by hidden
 * overrides, and in design mode only a dashed border is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Frontend {
    /// <summary>
    /// Grafische Template-Layout-Variantenauswahl. Mit BaseLayoutInfo können Templates registriert werden,
    /// die wiederum so viele BaseVariantInfo's haben können, wie ihr lieb ist.
    /// 
    /// Hat zwei Ereignisse:
    /// 
    /// NeedUpdateUI: ist das Ereignis, welches ausgelöst wird, wenn der Benutzer ein anderes Element oder Variante auswählt.
    /// 
    /// LayoutOrVariantDoubleClick: wird ausgelöst, wenn der Benutzer ein Element doppelt anklickt.
    /// </summary>
    public class CombinedLargeLayoutSelectionControl : MyScrollableControl {
        /// <summary>
        /// At run time the control is double buffered, user-painted, focusable and a tab stop.
        /// Standard double clicks are off here, so double clicks reach callers only through
        /// LayoutOrVariantDoubleClick forwarded from the child.
        /// </summary>
        public CombinedLargeLayoutSelectionControl() {
            if(!DesignModeHelper.IsDesignMode) {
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
            // Both assignments go through the hiding overrides below, which always store the fixed
            // height and the skin background colour.
            Height = DimensionInfos.OuterControlTotalHeight;
            BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor;
        }

        /// <summary>
        /// Focus goes to the outer control first and then into the child, so keyboard input ends up
        /// in the picker.
        /// </summary>
        public void SelectAndFocus() {
            Select();
            Focus();
            ensureChildControl();
            Controls[0].Select();
            Controls[0].Focus();
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        /// <summary>
        /// Each call appends the given layouts and then has the child select its first element.
        /// </summary>
        public void AddLayouts(params BaseLayoutInfo[] infos) {
            ensureChildControl();
            var control = (LayoutSelectRootControl)Controls[0];
            control.AddLayouts(infos);
            control.SelectFirst();
        }

        public int ElementCount {
            get {
                ensureChildControl();
                return ((LayoutSelectRootControl)Controls[0]).ElementCount;
            }
        }

        public BaseLayoutInfo GetSelectedLayout() {
            ensureChildControl();
            return ((LayoutSelectRootControl)Controls[0]).GetSelectedLayout();
        }

        public BaseVariantInfo GetSelectedVariant() {
            ensureChildControl();
            return ((LayoutSelectRootControl)Controls[0]).GetSelectedVariant();
        }
        
        /// <summary>
        /// Creating the handle also creates the child, so the picker exists even if no public
        /// member was used before.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
            ensureChildControl();
        }

        public event EventHandler NeedUpdateUI;
        public event EventHandler LayoutOrVariantDoubleClick;

        /// <summary>
        /// Only checks that some child exists. Every cast assumes Controls[0] is the picker, so
        /// adding any other control before it makes those casts throw InvalidCastException.
        /// </summary>
        private void ensureChildControl() {
            if(Controls.Count > 0) return;
            // Top centres the child in the outer height minus 17 pixels. For example, outer 300
            // and inner 250 give (300 - 250 - 17) / 2 = 16, leaving 34 pixels below.
            var control = new LayoutSelectRootControl {
                TabIndex = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Height = DimensionInfos.CoreGlobalInnerControlHeight,
                Left = 0,
                Top = (Height - DimensionInfos.CoreGlobalInnerControlHeight - 17) / 2,
            };
            // Handlers get this control as sender and always EventArgs.Empty, so they must call
            // GetSelectedLayout or GetSelectedVariant to learn the new state.
            control.NeedUpdateUI += (o, s) => NeedUpdateUI?.Invoke(this, EventArgs.Empty);
            control.LayoutOrVariantDoubleClick += (o, s) => LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);
            Controls.Add(control);
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get { return SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor; } set { base.BackColor = SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height { get { return DimensionInfos.OuterControlTotalHeight; } set { base.Height = DimensionInfos.OuterControlTotalHeight; } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize { get { return new Size(10, DimensionInfos.OuterControlTotalHeight); } set { base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight); } }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize { get { return new Size(16384, DimensionInfos.OuterControlTotalHeight); } set { base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight); } }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // At run time all drawing is left to the base class and the child.
            if(!DesignModeHelper.IsDesignMode) return;
            using(HatchBrush b = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark)) {
                using(Pen p = new Pen(b)) {
                    var rc = ClientRectangle;
                    rc.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(p, rc);
                }
            }
        }
    }
}
