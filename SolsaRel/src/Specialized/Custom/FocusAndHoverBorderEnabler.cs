using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomUserControl;

namespace SolsaRel.Specialized.Custom
{
    /// <summary>
    /// This class implements hover and focus border inside borderTo control.
    /// 
    /// The user control must be paintet with specific colors and add space for the border on outside,
    /// but must not be paintet when focused or hovered. The user control must be big enough so that the
    /// client area does not exceed from this instance, when user control is paintet with width+2 and height+2.
    /// 
    /// An own color management is necessary here because of problems of distinguish user control "enter"
    /// and "leave" events from controls drawed onto them
    /// </summary>
    public sealed class FocusAndHoverBorderEnabler
    {
        private readonly List<Control> _controls = new List<Control>();
        private readonly List<Control> _others = new List<Control>();
        private Timer _pollTimer;

        private readonly
            List<IFocusAndHoverBorderPollProvider> _pollProviders = new List<IFocusAndHoverBorderPollProvider>();

        private DevExpressXtraUserControlBase _borderTo;
        private bool _initialized;

        /// <summary>
        /// The user control must be paintet with specific colors and add space for the border on outside,
        /// but must not be paintet when focused or hovered. The user control must be big enough so that the
        /// client area does not exceed from this instance, when user control is paintet with width+2 and height+2.
        /// </summary>
        public void Attach(DevExpressXtraUserControlBase borderTo, bool wantEnablePolling = false, bool wantAttachOthersInvers = false)
        {
            if (_borderTo != null)
            {
                throw new Exception("Only call 'Attach' once.");
            }
            _borderTo = borderTo;
            _borderTo.Padding = new Padding(1, 1, 1, 1);
            _borderTo.HandleCreated += delegate { checkChangeBorderColor(_borderTo); };
            _borderTo.BackColor = SkinHelper.FormElementThinBorderColor;
            _borderTo.VisibleChanged += delegate
            {
                if (!_initialized)
                {
                    _initialized = true;
                    checkChangeBorderColor(_borderTo);
                }
            };
            AttachEvent(borderTo);

            if (wantEnablePolling)
            {
                enablePolling();
            }
            if (wantAttachOthersInvers)
            {
                attachOthersInvers(borderTo);
            }
        }

        /// <summary>
        /// The user control must be paintet with specific colors and add space for the border on outside,
        /// but must not be paintet when focused or hovered. The user control must be big enough so that the
        /// client area does not exceed from this instance, when user control is paintet with width+2 and height+2.
        /// </summary>
        public void AttachEvent(Control control, bool wantAttachOthersInvers = false)
        {
            _controls.Add(control);
            control.Enter += delegate { checkChangeBorderColor(control); };
            control.Leave += delegate { checkChangeBorderColor(control); };
            control.GotFocus += delegate { checkChangeBorderColor(control); };
            control.LostFocus += delegate { checkChangeBorderColor(control); };
            control.MouseMove += delegate { checkChangeBorderColor(control); };
            control.MouseLeave += delegate { checkChangeBorderColor(control); };
            checkChangeBorderColor(control);

            if (wantAttachOthersInvers)
            {
                attachOthersInvers(control);
            }

            cleanOthers();
        }

        private void attachOthersInvers(Control control)
        {
            List<Control> all = new List<Control>();
            foreach (Control ctl in _borderTo.Controls)
            {
                getAllControls(ctl, all);
            }
            foreach (Control ctl in all)
            {
                if (ctl != control)
                {
                    ctl.Enter += delegate { checkChangeBorderColor(control); };
                    ctl.Leave += delegate { checkChangeBorderColor(control); };
                    ctl.GotFocus += delegate { checkChangeBorderColor(control); };
                    ctl.LostFocus += delegate { checkChangeBorderColor(control); };
                    ctl.MouseMove += delegate { checkChangeBorderColor(control); };
                    ctl.MouseLeave += delegate { checkChangeBorderColor(control); };
                }
            }
        }

        private static void getAllControls(Control control, List<Control> all)
        {
            if (control.TabStop)
            {
                all.Add(control);
            }
            foreach (Control ctl in control.Controls)
            {
                getAllControls(ctl, all);
            }
        }

        private void cleanOthers()
        {
            foreach (Control cc in _controls.Where(control => _others.Contains(control)))
            {
                _others.Remove(cc);
            }
        }

        public void AttachEvent(IFocusAndHoverBorderPollProvider control)
        {
            AttachEvent(control.Control);
            _pollProviders.Add(control);
            enablePolling();
        }

        private void enablePolling()
        {
            if (_pollTimer == null)
            {
                _pollTimer = new Timer { Interval = 150 };
                _pollTimer.Tick += delegate
                {
                    if (_borderTo.IsDisposed)
                    {
                        _pollTimer.Stop();
                        _pollTimer.Dispose();
                        _pollTimer = null;
                        return;
                    }
                    foreach (Control control in _controls)
                    {
                        checkChangeBorderColor(control);
                    }
                    foreach (IFocusAndHoverBorderPollProvider control in _pollProviders)
                    {
                        checkChangeBorderColor(control);
                    }
                };
                _pollTimer.Enabled = true;
            }
        }

        public void AttachEvent(TextEdit control)
        {
            AttachEvent((Control)control);
            AttachEvent(control.MaskBox);
        }

        private void checkChangeBorderColor(Control control)
        {
            if (!control.IsDisposed && _controls.Contains(control))
            {
                if (control.Focused || control.ContainsFocus || _borderTo.Focused || _borderTo.ContainsFocus)
                {
                    _borderTo.BackColor = SkinHelper.DialogTextBoxFocusedBorderColor;
                }
                else if (_borderTo.ClientRectangle
                     .IntersectsWith(new Rectangle(
                                         _borderTo.PointToClient(Control.MousePosition),
                                         new Size(1, 1))))
                {
                    _borderTo.BackColor = SkinHelper.DialogTextBoxHoverBorderColor;
                }
                else
                {
                    _borderTo.BackColor = SkinHelper.FormElementThinBorderColor;
                }
            }
        }

        private void checkChangeBorderColor(IFocusAndHoverBorderPollProvider control)
        {
            if (!control.Control.IsDisposed && _controls.Contains(control.Control))
            {
                if (control.HasFocus || control.Control.Focused || control.Control.ContainsFocus || _borderTo.Focused ||
                    _borderTo.ContainsFocus)
                {
                    _borderTo.BackColor = SkinHelper.DialogTextBoxFocusedBorderColor;
                }
                else if (_borderTo.ClientRectangle
                     .IntersectsWith(new Rectangle(
                                         _borderTo.PointToClient(Control.MousePosition),
                                         new Size(1, 1))))
                {
                    _borderTo.BackColor = SkinHelper.DialogTextBoxHoverBorderColor;
                }
                else
                {
                    _borderTo.BackColor = SkinHelper.FormElementThinBorderColor;
                }
            }
        }
    }

    public interface IFocusAndHoverBorderPollProvider
    {
        Control Control { get; }

        /// <summary>
        /// This is tested when user leaves control, to collect final state.
        /// </summary>
        bool HasFocus { get; }
    }
}
