using System;
using System.Windows.Forms;

namespace ExtendedToolTipsLibrary.Base
{
    /// <summary>
    /// A borderless window that belongs to the form of the control it points at and moves with it.
    /// </summary>
    public class ArrowToolTipFormBase : Form
    {
        private Form _followedForm;

        public ArrowToolTipFormBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        private const int WS_EX_DLGMODALFRAME = 0x1;

        /// <summary>
        /// Leaves out the dialog frame that mono gives a form without an icon even when it has no
        /// border, which would make the client area smaller than the form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle &= ~WS_EX_DLGMODALFRAME;
                return cp;
            }
        }

        protected internal virtual void CloseOrHide()
        {
            Hide();
        }

        /// <summary>
        /// Called when the owning form moved or changed its size.
        /// </summary>
        protected virtual void FollowParent()
        {
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _followedForm = Owner;
            if (_followedForm != null)
            {
                _followedForm.Move += followedForm_Changed;
                _followedForm.Resize += followedForm_Changed;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_followedForm != null)
            {
                _followedForm.Move -= followedForm_Changed;
                _followedForm.Resize -= followedForm_Changed;
                _followedForm = null;
            }
            base.OnFormClosed(e);
        }

        private void followedForm_Changed(object sender, EventArgs e)
        {
            if (!IsDisposed && Visible)
            {
                FollowParent();
            }
        }
    }
}
