/*
 * A fixed-height panel that draws a gradient bar with coloured stop marks the user can add, drag,
 * delete and edit. The marks are kept as wrappers in _infos, sorted by percentage position. Each
 * mouse event is hit-tested with FullViewInfo against the current width and passed to
 * HitTestController, which calls back DeleteStopMark, EditStopMark, AddNewStopMark and
 * SortStopMarks. Changes to the set of marks raise NeedUpdateUI, and editing a mark is left to
 * DoEditStopMark handlers. Painting fills the skin background, then draws the gradient and the
 * marks on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend
{
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class GradientSelectionControl : Panel
    {
        /// <summary>
        /// Raised after a mark is deleted, added, or edited and the edit accepted; not raised while
        /// a mark is dragged.
        /// </summary>
        public event EventHandler NeedUpdateUI;
        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow keys are normally consumed for focus navigation before reaching OnKeyDown;
            // they are routed there first, and returning true swallows them only when OnKeyDown
            // marks them handled.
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
                // Zero while no marks have been set.
                return _infos?.Count ?? 0;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var rHitTestResult = BackendViewInfos.FullViewInfo.HitTest(e.Location,
                                                                       _infos,
                                                                       this.Width);

            _hitTestController.NotifyMouseMove(rHitTestResult);
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            _hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // A left click takes focus so later arrow keys reach this control.
            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            var rHitTestResult = BackendViewInfos.FullViewInfo.HitTest(e.Location,
                                                                       _infos,
                                                                       this.Width);

            _hitTestController.NotifyMouseClick(rHitTestResult,
                                                e.Button);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            var rHitTestResult = BackendViewInfos.FullViewInfo.HitTest(e.Location,
                                                                       _infos,
                                                                       this.Width);

            _hitTestController.NotifyMouseDoubleClick(rHitTestResult,
                                                      e.Button);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var rHitTestResult = BackendViewInfos.FullViewInfo.HitTest(e.Location,
                                                                       _infos,
                                                                       this.Width);

            _hitTestController.NotifyMouseDown(rHitTestResult,
                                               e.Button);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            var rHitTestResult = BackendViewInfos.FullViewInfo.HitTest(e.Location,
                                                                       _infos,
                                                                       this.Width);

            _hitTestController.NotifyMouseUp(rHitTestResult);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Arrows are handled only with two or more marks; otherwise Handled stays false and
            // ProcessCmdKey passes the key to the base class.
            if (_infos != null && _infos.Count > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    _hitTestController.KeyboardGoLeft(_infos.ToArray());

                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    _hitTestController.KeyboardGoRight(_infos.ToArray());

                    e.Handled = true;
                }
            }
        }

        public void SelectFirst()
        {
            if (_infos != null && _infos.Count > 0)
            {
                _hitTestController.KeyboardGoFirst(_infos.ToArray());
            }
        }

        /// <summary>
        /// Hidden from the designer; the getter always returns TotalHeight and the setter ignores
        /// the value it is given.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get
            {
                return BackendDimensions.DimensionInfos.TotalHeight;
            }
            set
            {
                base.Height = BackendDimensions.DimensionInfos.TotalHeight;
            }
        }

        /// <summary>
        /// Width may shrink to 10 pixels, while height is held at TotalHeight by both this and
        /// MaximumSize.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                return new Size(10,
                                BackendDimensions.DimensionInfos.TotalHeight);
            }
            set
            {
                base.MinimumSize = new Size(10,
                                            BackendDimensions.DimensionInfos.TotalHeight);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384,
                                BackendDimensions.DimensionInfos.TotalHeight);
            }
            set
            {
                base.MaximumSize = new Size(16384,
                                            BackendDimensions.DimensionInfos.TotalHeight);
            }
        }

        public GradientSelectionControl()
        {
            // In the designer the custom painting and click styles are not enabled; OnPaint then
            // draws only a dashed placeholder frame.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                SetStyle(ControlStyles.StandardDoubleClick, true);
                SetStyle(ControlStyles.StandardClick, true);
                SetStyle(ControlStyles.Selectable, true);
                UpdateStyles();

                Enabled = true;
                Visible = true;
                TabStop = true;
            }

            // Goes through the hiding Height setter, which forces TotalHeight.
            Height = BackendDimensions.DimensionInfos.TotalHeight;
            if (!DesignModeHelper.IsDesignMode)
            {
                BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
            }

            // The controller must exist before any mouse or key event, since every handler calls
            // it without a null check.
            _hitTestController = new HitTestController(this);
        }

        internal void DeleteStopMark(BackendStopMarkWrapper stopMark)
        {
            // Matching by reference first, then by IsEqualTo, finds the mark even if the caller
            // holds an equivalent wrapper; if none matches, nothing is removed but the repaint and
            // NeedUpdateUI still happen.
            var index = _infos.FindIndex(i => ReferenceEquals(i, stopMark));
            if (index < 0)
            {
                index = _infos.FindIndex(i => i.IsEqualTo(stopMark));
            }

            if (index >= 0)
            {
                _infos.RemoveAt(index);
            }
            this.Invalidate();
            this.Update();

            NotifyNeedUpdateUI();
        }

        public event EventHandler<DoEditStopMarkEventArgs> DoEditStopMark;
        internal void EditStopMark(BackendStopMarkWrapper stopMark)
        {
            // The handler receives the underlying GradientStopMark, not the wrapper.
            var rEventArgs = new DoEditStopMarkEventArgs(stopMark.UnderlyingStopMark);
            DoEditStopMark?.Invoke(this, rEventArgs);


            // The edit is applied only if a handler set Handled or WasChanged reports a
            // difference; re-sorting follows because the edit may have moved the mark.
            if (rEventArgs.Handled || stopMark.WasChanged(rEventArgs.StopMark))
            {
                stopMark.UnderlyingStopMark = rEventArgs.StopMark;
                SortStopMarks();
                this.Invalidate();
                this.Update();

                NotifyNeedUpdateUI();
            }
        }
        public void AddNewStopMark(float percentagePosition)
        {
            // Adding is the only path besides AddStopMarks that creates the list, so a click on an
            // empty control starts a list.
            if (_infos == null)
            {
                _infos = new List<BackendStopMarkWrapper>();
            }

            // New marks are always black at the clicked percentage, in the wrapper's default
            // state.
            _infos.Add(new BackendStopMarkWrapper
            {
                UnderlyingStopMark = new GradientStopMark
                {
                    Color = Color.Black,
                    PercentagePosition = percentagePosition
                }

            });
            SortStopMarks();

            this.Invalidate();
            this.Update();

            NotifyNeedUpdateUI();
        }

        public void SortStopMarks()
        {
            // Ordered by ascending percentage; List.Sort is unstable, so marks at equal positions
            // may swap order.
            _infos.Sort((x,
                         y) => x.UnderlyingStopMark.PercentagePosition.CompareTo(y.UnderlyingStopMark.PercentagePosition));
        }


        protected override void WndProc(ref Message m)
        {
            // Message 7 is the Win32 WM_SETFOCUS; it is answered with Select and is not passed to
            // the base procedure.
            if (m.Msg == WMSetfocus)
            {
                Select();
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }


        public void SelectAndFocus()
        {
            Select();
            Focus();
        }

        private readonly HitTestController _hitTestController;

        private const int WMSetfocus = 7;

        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(0,
                                   0,
                                   0,
                                   0);
            }
        }

        /// <summary>
        /// Replaces any existing marks with fresh wrappers in state None, then sorts and asks the
        /// controller for a first selection.
        /// </summary>
        public void AddStopMarks(params GradientStopMark[] infos)
        {
            _infos = infos.Select(info => new BackendStopMarkWrapper
            {
                UnderlyingStopMark = info,
                State = BackendViewInfos.StopMarkState.None,
                Tag = null,
            }).ToList();

            SortStopMarks();
            SelectFirst();
        }

        public GradientStopMark[] GetStopMarks()
        {
            if (_infos != null)
            {
                // Returns the underlying objects themselves, so changes to them affect the
                // control's marks; with no list it returns an empty array.
                return _infos.Select(i => i.UnderlyingStopMark).ToArray();
            }
            else
            {
                return new GradientStopMark[0];
            }
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            // Fills only the invalidated area with the skin's dialog background, over whatever the
            // base class painted.
            args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor),
                                        args.ClipRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                var rectangle = new Rectangle(ClientRectangle.Left + Padding.Left,
                                              ClientRectangle.Top + Padding.Top,
                                              ClientRectangle.Width - Padding.Horizontal,
                                              ClientRectangle.Height - Padding.Vertical);
                // The dashed frame is inset one pixel inside the padded client area so both edges
                // stay visible.
                rectangle.Inflate(-1,
                                  -1);

                using (var hatchBrush = new HatchBrush(HatchStyle.DashedVertical,
                                                       SystemColors.ControlDark))
                using (Pen pen = new Pen(hatchBrush))
                {
                    e.Graphics.DrawRectangle(pen,
                                             rectangle);
                }
            }
            else
            {
                // Gradient first, marks second, so marks are drawn over the bar; both get the clip
                // rectangle and the current width.
                GradientPainter.Paint(e.Graphics,
                                      e.ClipRectangle,
                                      Width,
                                      _infos);
                AllStopMarksPainter.Paint(e.Graphics,
                                          e.ClipRectangle,
                                          Width,
                                          _infos);
            }
        }

        /// <summary>
        /// Null until AddStopMarks or AddNewStopMark runs; the paint, hit-test and key paths
        /// receive or check it as possibly null.
        /// </summary>
        private List<BackendStopMarkWrapper> _infos;
    }
}
