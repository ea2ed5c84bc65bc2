/*
 * Shows a horizontal gradient with movable stop marks and lets the user edit them with the mouse.
 * The control keeps a list of BackendStopMarkWrapper objects, each wrapping a GradientStopMark
 * with a view state, and re-sorts that list by PercentagePosition after a change. Painting hands
 * the list and the current width to GradientPainter and AllStopMarksPainter. Mouse events are
 * hit-tested with FullViewInfo.HitTest and forwarded to a HitTestController, which calls back into
 * DeleteStopMark, EditStopMark, AddNewStopMark and SortStopMarks. Each of those changes repaints
 * the control and raises NeedUpdateUI, and editing first raises DoEditStopMark so the host can
 * supply a changed mark.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using MoreLinq;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendBase;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendDimensions;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendPainters;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendViewInfos;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace SolsaRel.Specialized.Gradient.GradientSelection.Frontend
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class GradientSelectionControl : Panel
    {
        /// <summary>
        /// Holds hover, selection and drag state across mouse events; it is created once, with this
        /// control as its owner.
        /// </summary>
        readonly HitTestController _hitTestController;
        /// <summary>
        /// Null until AddStopMarks or AddNewStopMark runs.
        /// </summary>
        List<BackendStopMarkWrapper> _infos;

        /// <summary>
        /// The Win32 WM_SETFOCUS message number, intercepted in WndProc.
        /// </summary>
        const int WMSetfocus = 0x0007;


        public GradientSelectionControl()
        {
            // The paint and input styles are set only at run time. In the designer the control
            // keeps the Panel defaults, and OnPaint draws just an outline.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.StandardDoubleClick, true);
                this.SetStyle(ControlStyles.StandardClick, true);
                this.SetStyle(ControlStyles.Selectable, true);
                this.UpdateStyles();
                this.Enabled = true;
                this.Visible = true;
                this.TabStop = true;
            }

            // Goes through the new Height property, whose setter always applies
            // DimensionInfos.TotalHeight.
            Height = DimensionInfos.TotalHeight;
            BackColor = SkinHelper.DialogBackgroundColor;
            _hitTestController = new HitTestController(this);
        }

        protected override Padding DefaultMargin
        {
            get { return new Padding(0,0,0,0); }
        }

        public void SelectAndFocus()
        {
            Select();
            Focus();
        }

        public void AddStopMarks(params GradientStopMark[] infos)
        {
            // Replaces any existing marks. Every wrapper starts with StopMarkState.None, and the
            // list is sorted before the first mark is selected.
            this._infos = infos
                .Select(info => new BackendStopMarkWrapper()
                {
                    UnderlyingStopMark = info,
                    State = StopMarkState.None,
                    Tag = null,
                })
                .ToList()
            ;
            SortStopMarks();
            SelectFirst();
        }

        public GradientStopMark[] GetStopMarks()
        {
            if (this._infos != null)
            {
                // Marks come back in list order, which is position order after a sort. With no
                // list, an empty array is returned instead of null.
                return this._infos
                    .Select(i => i.UnderlyingStopMark)
                    .ToArray()
                ;
            }

            return new GradientStopMark[0];
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);
            // Fills the area being painted with the skin's dialog color, over whatever the base
            // class painted.
            args.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.DialogBackgroundColor), args.ClipRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignModeHelper.IsDesignMode)
            {
                using (var hatch = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                {
                    using (var pen = new Pen(hatch))
                    {
                        // The design-time outline follows the client area minus the padding and is
                        // then shrunk by one pixel on each side.
                        var drawRect = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top, ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
                        drawRect.Inflate(-1,-1);
                        e.Graphics.DrawRectangle(pen, drawRect);
                    }
                }

                return;
            }

            // The gradient is painted first and the marks are painted over it.
            GradientPainter.Paint(e.Graphics, e.ClipRectangle, Width, _infos);
            AllStopMarksPainter.Paint(e.Graphics, e.ClipRectangle, Width, _infos);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WMSetfocus)
            {
                // On WM_SETFOCUS the control selects itself, and the message is not passed to the
                // base, so the default focus handling is skipped.
                this.Select();
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        public event EventHandler? NeedUpdateUI;

        /// <summary>
        /// Raised after each delete, each accepted edit and each addition.
        /// </summary>
        internal void NotifyNeedUpdateUI()
        {
            this.NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Left and Right are normally used for dialog navigation before OnKeyDown runs, so
            // they are routed to OnKeyDown here. They are consumed only if OnKeyDown marks them
            // handled; otherwise normal processing continues.
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                var keyEventArgs = new KeyEventArgs(keyData);
                OnKeyDown(keyEventArgs);
                if (keyEventArgs.Handled)
                {
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }        
        
        public int ElementCount
        {
            get
            {
                if (this._infos != null)
                {
                    return this._infos.Count;
                }

                return 0;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Every mouse handler hit-tests against the current list and the current width.
            var hitTest = FullViewInfo.HitTest(e.Location, this._infos, Width);
            this._hitTestController.NotifyMouseMove(hitTest);            
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this._hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A left click also takes focus, so later arrow keys come to this control.
            if (e.Button == MouseButtons.Left)
            {
                this.Select();
                this.Focus();
            }

            var hitTest = FullViewInfo.HitTest(e.Location, this._infos, Width);
            this._hitTestController.NotifyMouseClick(hitTest, e.Button);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left)
            {
                this.Select();
                this.Focus();
            }

            var hitTest = FullViewInfo.HitTest(e.Location, this._infos, Width);
            this._hitTestController.NotifyMouseDoubleClick(hitTest, e.Button);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var hitTest = FullViewInfo.HitTest(e.Location, this._infos, Width);
            this._hitTestController.NotifyMouseDown(hitTest, e.Button);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            var hitTest = FullViewInfo.HitTest(e.Location, this._infos, Width);
            this._hitTestController.NotifyMouseUp(hitTest);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Arrow keys are handled only when there are two or more marks; with fewer, Handled
            // stays false and the base processing applies.
            if (this._infos != null && this._infos.Count > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    this._hitTestController.KeyboardGoLeft(this._infos.ToArray());
                    e.Handled = true;
                }

                if (e.KeyCode == Keys.Right)
                {
                    this._hitTestController.KeyboardGoRight(this._infos.ToArray());
                    e.Handled = true;
                }
            }
        }

        public void SelectFirst()
        {
            // Does nothing when the list is missing or empty.
            if (_infos != null && _infos.Count > 0)
            {
                _hitTestController.KeyboardGoFirst(this._infos.ToArray());
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            // Height always reports and applies DimensionInfos.TotalHeight, and any assigned value
            // is ignored.
            get
            {
                return DimensionInfos.TotalHeight;
            }
            set
            {
                base.Height = DimensionInfos.TotalHeight;
            }
        }
        
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                // Both size limits use TotalHeight as their height and ignore assigned values, so
                // only the width can vary, from 10 to 16384.
                return new Size(10, DimensionInfos.TotalHeight);
            }
            set
            {
                base.MinimumSize = new Size(10, DimensionInfos.TotalHeight);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384, DimensionInfos.TotalHeight);
            }
            set
            {
                base.MaximumSize = new Size(16384, DimensionInfos.TotalHeight);
            }
        }

        public event EventHandler<DoEditStopMarkEventArgs>? DoEditStopMark;

        internal void DeleteStopMark(BackendStopMarkWrapper stopMark)
        {
            // Looks up the wrapper by reference first and falls back to IsEqualTo. When neither
            // finds it, nothing is removed, but the control still repaints and raises
            // NeedUpdateUI.
            var index = _infos.FindIndex(i => ReferenceEquals(i, stopMark));
            if (index < 0)
            {
                index = _infos.FindIndex(i => i.IsEqualTo(stopMark));
            }

            if (index >= 0)
            {
                _infos.RemoveAt(index);
            }
            Invalidate();
            Update();
            NotifyNeedUpdateUI();
        }

        internal void EditStopMark(BackendStopMarkWrapper stopMark)
        {
            // Handlers receive the underlying mark and may put a different one in
            // eventArgs.StopMark.
            var eventArgs = new DoEditStopMarkEventArgs(stopMark.UnderlyingStopMark);
            DoEditStopMark?.Invoke(this, eventArgs);

            // The result is applied when a handler set Handled or WasChanged reports a difference.
            // The list is then re-sorted because the mark's position may have moved.
            if (eventArgs.Handled || stopMark.WasChanged(eventArgs.StopMark))
            {
                stopMark.UnderlyingStopMark = eventArgs.StopMark;
                SortStopMarks();
                Invalidate();
                Update();
                NotifyNeedUpdateUI();
            }
        }

        public void AddNewStopMark(float percentagePosition)
        {
            // Creates the list on first use, so a mark can be added before AddStopMarks has run.
            if (_infos == null)
            {
                _infos = new List<BackendStopMarkWrapper>();
            }

            // A new mark is black and sits at the given percentage; its wrapper State is not set
            // here.
            _infos.Add(new BackendStopMarkWrapper()
            {
                UnderlyingStopMark = new GradientStopMark()
                {
                    Color = System.Drawing.Color.Black,
                    PercentagePosition = percentagePosition,
                }
            });

            SortStopMarks();
            Invalidate();
            Update();
            NotifyNeedUpdateUI();
        }

        public void SortStopMarks()
        {
            // Orders the marks by ascending PercentagePosition. List.Sort is not stable, so marks
            // at equal positions may change their order.
            _infos.Sort((x, y) => x.UnderlyingStopMark.PercentagePosition.CompareTo(y.UnderlyingStopMark.PercentagePosition));
        }
    }
}
