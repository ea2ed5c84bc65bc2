/*
 * Hooks a form's Load, VisibleChanged and Closing events and answers each with one AnimateWindow
 * call, combining the chosen method with a show or hide flag and, where it applies, the direction.
 * MDI children, a zero or negative duration, a form without a window handle and systems other than
 * Windows get no animation. The form then appears or disappears at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    /// <summary>
    /// Shows and hides a form with an animation (slide, centre, blend) in the given direction over
    /// <see cref="Duration"/> milliseconds. Windows animates the window itself (AnimateWindow);
    /// elsewhere the form shows and hides at once.
    /// </summary>
    public sealed class FormAnimator
    {
        /// <summary>
        /// The values are AnimateWindow flag bits. Roll is zero, so a roll passes only the
        /// direction and the show or hide bit.
        /// </summary>
        public enum AnimationMethod
        {
            Roll = 0x0,
            Centre = 0x10,
            Slide = 0x40000,
            Blend = 0x80000
        }

        /// <summary>
        /// Directions combine; for example Right | Down gives 0x5, a diagonal movement.
        /// </summary>
        [Flags]
        public enum AnimationDirection
        {
            Right = 0x1,
            Left = 0x2,
            Down = 0x4,
            Up = 0x8
        }

        /// <summary>
        /// The AnimateWindow hide and activate bits; exactly one of them is added to each call.
        /// </summary>
        private const int AwHide = 0x10000;
        private const int AwActivate = 0x20000;

        private readonly Form _form;

        public FormAnimator(Form form, AnimationMethod method, AnimationDirection direction, int duration)
        {
            _form = form;
            Method = method;
            Direction = direction;
            Duration = duration;

            // The form is expected to outlive this object's use, since the handlers stay
            // subscribed to it.
            _form.Load += form_Load;
            _form.VisibleChanged += form_VisibleChanged;
            _form.Closing += form_Closing;
        }

        public AnimationMethod Method { get; set; }

        public AnimationDirection Direction { get; set; }

        public int Duration { get; set; }

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        private void form_Load(object sender, EventArgs e)
        {
            // Blend is not started on Load. For a blend the show is left to the VisibleChanged
            // handler.
            if (_form.MdiParent == null && Method != AnimationMethod.Blend)
            {
                animate(AwActivate);
            }
        }

        private void form_VisibleChanged(object sender, EventArgs e)
        {
            if (_form.MdiParent == null)
            {
                // Becoming visible animates in with activation, and becoming hidden animates out.
                var flags = _form.Visible ? AwActivate : AwHide;
                animate(flags);
            }
        }

        private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A close that another handler has canceled leaves the form as it is.
            if (!e.Cancel && _form.MdiParent == null)
            {
                animate(AwHide);
            }
        }

        private void animate(int showOrHide)
        {
            // Checking IsHandleCreated first keeps Handle from creating a window just to animate
            // it.
            if (!IsWindows || Duration <= 0 || !_form.IsHandleCreated)
            {
                return;
            }
            // For example, Slide shown upwards gives 0x40000 | 0x20000 | 0x8 = 0x60008. Blend
            // hidden gives 0x80000 | 0x10000 = 0x90000 with no direction, since Blend and Centre
            // ignore it.
            var flags = (int)Method | showOrHide;
            if (Method != AnimationMethod.Blend && Method != AnimationMethod.Centre)
            {
                flags |= (int)Direction;
            }
            animateWindow(_form.Handle, Duration, flags);
        }

        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        private static extern bool animateWindow(IntPtr hWnd, int dwTime, int dwFlags);
    }
}
