/*
 * Builds a dialog base form that turns off auto-scaling and applies the skin font and colours,
 * both at construction and again on load. Dialog keys go first to WantProcessDialogKey
 * subscribers, which may decide the result. PositionAtMouse places the form at the cursor and
 * keeps it inside the working area. An owner offset recorded when the form is shown lets a
 * Ctrl-drag move the owner along with the form.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using EltaTor.Common;

namespace SolsaRel.Skinning.CustomForm
{
    public class MyXtraForm : XtraForm
    {
        private Point _parentOffset;
        private bool _wasShown;

        public bool MoveParentOnMyMoveAndControlKeyPressed { get; set; } = true;

        public MyXtraForm()
        {
            var notUsed = DesignModeHelper.IsDesignMode;

            AutoScaleMode = AutoScaleMode.None;
            Appearance.Font = SkinHelper.DialogNormalControlFont;
            ForeColor = SkinHelper.DialogElementTextColor;
            BackColor = SkinHelper.DialogBackgroundColor;
        }
        /// <summary>
        /// True if either the base flag or DesignModeHelper reports design mode.
        /// </summary>
        public new bool DesignMode
        {
            get
            {
                return base.DesignMode || DesignModeHelper.IsDesignMode;
            }
        }

        
        /// <summary>
        /// Hides the base property: the getter always returns None, and the setter ignores its
        /// value and writes None.
        /// </summary>
        public new AutoScaleMode AutoScaleMode
        {
            get
            {
                return AutoScaleMode.None;
            }
            set
            {
                base.AutoScaleMode = AutoScaleMode.None;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reapplied here because a derived constructor body runs after this one and may
            // overwrite these values.
            AutoScaleMode = AutoScaleMode.None;
            this.Appearance.Font = SkinHelper.DialogNormalControlFont;
            this.ForeColor = SkinHelper.DialogElementTextColor;
            this.BackColor = SkinHelper.DialogBackgroundColor;
        }

        public event EventHandler<WantProcessDialogKeyEventArgs> WantProcessDialogKey;

        /// <summary>
        /// All subscribers share one args object, so the last Result written wins. If no subscriber
        /// sets Result, or there are none, base handling runs.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            var eh = WantProcessDialogKey;
            if (eh != null)
            {
                WantProcessDialogKeyEventArgs args = new WantProcessDialogKeyEventArgs(keyData);
                eh(this, args);
                if (args.Result.HasValue)
                    return args.Result.Value;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected virtual void InitiallyFillLists()
        {
        }

        protected virtual void FillItemToControls()
        {
        }

        protected virtual void FillControlsToItem()
        {
        }

        protected virtual void ValidateItem()
        {
        }

        /// <summary>
        /// Returns the zero-based index of the first item the predicate accepts. Returns -1 when
        /// the list is empty or nothing matches.
        /// </summary>
        protected static int FindListControlIndex(ComboBoxEdit listControl, Predicate<object> finder)
        {
            int result = 0;
            foreach (object item in listControl.Properties.Items)
            {
                if (finder(item))
                {
                    return result;
                }
                result++;
            }
            return -1;
        }

        public void PositionAtMouse()
        {
            Form owner = Owner;
            // Acts only when the owner has no owner of its own; otherwise the location is left as
            // it is.
            if (owner != null && owner.Owner == null)
            {
                var faintPos = Control.MousePosition;
                Point screenToPlaceAt = faintPos;
                // With the mouse at (500,400) and a 32x32 cursor, the location becomes (484,384).
                // The screen is still chosen from the unshifted point.
                faintPos.Offset(-this.Cursor.Size.Width / 2, -this.Cursor.Size.Height / 2);
                StartPosition = FormStartPosition.Manual;

                this.Location = faintPos;
                var faintScreen = Screen.FromPoint(screenToPlaceAt);
                if (this.Left < faintScreen.WorkingArea.Left)
                    this.Left = faintScreen.WorkingArea.Left;
                if (this.Top < faintScreen.WorkingArea.Top)
                    this.Top = faintScreen.WorkingArea.Top;

                // The form is pulled back by its overshoot: a 300-wide form at Left 1800 in an
                // area ending at 1920 has Right 2100, so Left becomes 1620. This runs after the
                // left clamp, so a form wider than the area ends up aligned to the right edge.
                if (this.Right > faintScreen.WorkingArea.Right)
                    this.Left = this.Left - (this.Right - faintScreen.WorkingArea.Right );
                if (this.Bottom > faintScreen.WorkingArea.Bottom)
                    this.Top = this.Top - (this.Bottom - faintScreen.WorkingArea.Bottom);

            }
            
        }
        protected virtual void OnDisposing(EventArgs args)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Runs before base disposal on both the explicit and the finalizer path.
            this.OnDisposing(EventArgs.Empty);
            base.Dispose(disposing);
        }

        protected override void OnShown(EventArgs e)
        {
            if (Owner != null)
            {

                // The offset is captured once. With the owner at (100,50) and this form at
                // (300,200), the offset is (200,150).
                _parentOffset = new Point(this.Left- Owner.Left, Top - Owner.Top);
                _wasShown = true;
            }
            base.OnShown(e);
        }

        private static bool disableMoveParentOnMyMove 
        {
            get { return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["disableMoveParentOnMyMove"]); }
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            // The owner follows only after the form is shown, with Ctrl held, the property true,
            // the app setting off and the owner itself owned.
            if (_wasShown 
                && Owner!=null 
                && MoveParentOnMyMoveAndControlKeyPressed
                && !disableMoveParentOnMyMove
                && Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control)
                && Owner.Owner!=null
                )
            {
                // Moving this form to (320,210) with offset (200,150) puts the owner at (120,60).
                Owner.Location = new Point(this.Left-_parentOffset.X,this.Top-_parentOffset.Y);
            }
            base.OnLocationChanged(e);
        }
    }
}
