/*
 * Extends the DevExpress scrollable panel with a solid background fill, an update notification
 * hook and scroll positions that can be set with animation. Color changes from the BackColor
 * setter, the back color changed event and the Appearance object all lead to one flag, which
 * OnPaint reads to choose between its own fill and the base painting. PerformUpdateUI runs the
 * lazily created UpdateUIController and then raises NeedUpdateUI. Both the instant and the
 * animated scroll paths write AutoScrollPositionY.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraEditors;
using Transitions;
using EltaTor.Logging;
using EltaTor.WinForms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable
{
    public class MyScrollableControl : XtraScrollableControl, IUpdateUI
    {
        private UpdateUIController _uuiController;
        private bool _insideNeedUpdateUI;
        /// <summary>
        /// Recomputed on every color change; OnPaint reads it to decide whether the panel paints
        /// its own solid background.
        /// </summary>
        private bool _hasManualBackgroundColor = false;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            
            Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            if (!DesignModeHelper.IsDesignMode)
            {
                // Subscribed only outside design mode, so in the designer Appearance changes do
                // not update the fill flag.
                Appearance.Changed += appearance_Changed;
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                notifyColorChanged();
            }
        }


        private void appearance_Changed(object sender, EventArgs args)
        {
            notifyColorChanged();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            notifyColorChanged();
        }

        private void notifyColorChanged()
        {
            // True if BackColor itself is a real color, or if Appearance carries a real color and
            // is flagged for use; Empty and Transparent both count as unset.
            _hasManualBackgroundColor = this.BackColor != Color.Empty && this.BackColor != Color.Transparent
                || (this.Appearance.BackColor != Color.Empty && this.Appearance.BackColor != Color.Transparent
                    && this.Appearance.Options.UseBackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // When a background image is present, the base painting is kept even if a color is
            // set.
            if (_hasManualBackgroundColor && BackgroundImage == null)
            {
                // Fills only the clip rectangle with BackColor, then raises Paint for subscribers
                // in place of base.OnPaint.
                using (var bg = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(bg, e.ClipRectangle);
                }
                RaisePaintEvent(this, e);
            }
            else
            {
                base.OnPaint(e);
            }
        }

        protected UpdateUIController UuiController
        {
            // Created on first access and kept for the control's lifetime.
            get { return _uuiController ?? (_uuiController = new UpdateUIController(this)); }
        }

        public virtual void DoUpdateUI(UpdateUIInformation information) { }

        public void PerformUpdateUI(object userState = null)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                UuiController.PerformUpdateUI(this, userState);
                // NeedUpdateUI fires after the controller call returns; in design mode neither
                // happens.
                NotifyNeedUpdateUI();
            }
        }

        public void NotifyNeedUpdateUI()
        {
            if (!_insideNeedUpdateUI)
            {   // Bremse gegen ewige Schleifen
                // A handler that calls NotifyNeedUpdateUI again returns at once instead of raising
                // the event a second time.
                _insideNeedUpdateUI = true;
                try
                {
                    // Copied to a local so that a handler removed concurrently cannot null the
                    // field between the check and the call.
                    var handler = NeedUpdateUI;
                    if (handler != null) handler(this, EventArgs.Empty);
                }
                finally
                {
                    // Reset in finally so that an exception thrown by a handler does not block all
                    // later notifications.
                    _insideNeedUpdateUI = false;
                }
            }
        }

        public event EventHandler NeedUpdateUI;

        public virtual void ImmediatelyScrollToTop()
        {
            SetYScrollPosition(0, false);
        }

        public void SetYScrollPosition(int posY, bool animate = true)
        {
            if (animate)
            {
                // Animates linearly over 150 ms and addresses the target by its property name
                // string, so renaming AutoScrollPositionY breaks the animation.
                var transitionScroll = new Transition(new TransitionType_Linear(150));
                // Negative targets clamp to 0, so a target of -40 scrolls to the top.
                transitionScroll.add(this, "AutoScrollPositionY", posY <= 0 ? 0 : posY);
                transitionScroll.run();
            }
            else
            {
                AutoScrollPositionY = posY <= 0 ? 0 : posY;
            }
        }

        public int AutoScrollPositionX
        {
            get
            {
                checkThrowCreated();
                // WinForms reports AutoScrollPosition as negative offsets, so when the panel is
                // scrolled 120 pixels right, X is -120 and this returns 120.
                return Math.Abs(AutoScrollPosition.X);
            }
            set
            {
                checkThrowCreated();
                var p = AutoScrollPosition;
                // The setter expects positive offsets, so the current Y is made positive to keep
                // the vertical position.
                AutoScrollPosition = new Point(Math.Abs(value), Math.Abs(p.Y));
            }
        }

        public int AutoScrollPositionY
        {
            get
            {
                checkThrowCreated();
                return Math.Abs(AutoScrollPosition.Y);

            }
            set
            {
                checkThrowCreated();
                var p = AutoScrollPosition;
                // The current X is made positive in the same way, so only the vertical position
                // changes.
                AutoScrollPosition = new Point(Math.Abs(p.X), Math.Abs(value));
                if (!DesignModeHelper.IsDesignMode)
                {
                    LogCentral.Current.Info($"AutoScrollPositionY = {AutoScrollPositionY,4}, AutoScrollPosition.Y = {AutoScrollPosition.Y,4}");
                }
            }
        }

        private void checkThrowCreated()
        {
            if (!Created)
            {
                var e = new Exception("Steuerelement wurde noch nicht erstellt.");
                e.Data["EN"] = "Control.Created is FALSE.";
            }
        }
    }
}
