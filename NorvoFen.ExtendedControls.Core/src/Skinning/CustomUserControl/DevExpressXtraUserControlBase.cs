/*
 * Base of the product's skinned user controls (dialog pages, editors inside forms). It carries the
 * UI refresh (PerformUpdateUI hands a request to DoUpdateUI through the UpdateUIController, then
 * raises NeedUpdateUI so the owner can refresh too) and the empty hooks the derived controls fill:
 * InitiallyFillLists, FillItemToControls, FillControlsToItem and ValidateItem.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl
{
    public class DevExpressXtraUserControlBase : MyUserControl, IUpdateUI
    {
        private UpdateUIController _uuiController;
        private bool _insideNeedUpdateUI;

        public static bool IsDesignMode(Control control)
        {
            if (DesignModeHelper.IsDesignMode) return true;

            for (var c = control; c != null; c = c.Parent)
            {
                if (c.Site != null && c.Site.DesignMode) return true;
            }

            return false;
        }

        /// <summary>Whether the form holding this control is the application's active (foreground) window.</summary>
        protected bool IsForegroundWindow => FindForm() is Form form && Form.ActiveForm == form;

        protected UpdateUIController UuiController
        {
            get { return _uuiController ?? (_uuiController = new UpdateUIController(this)); }
        }

        public virtual void DoUpdateUI(UpdateUIInformation information) { }

        public virtual void PerformUpdateUI(object userState = null)
        {
            if (DesignModeHelper.IsDesignMode) return;

            UuiController.PerformUpdateUI(this, userState);
            NotifyNeedUpdateUI();
        }

        /// <summary>
        /// A handler that notifies again while the event runs is not called a second time.
        /// </summary>
        public void NotifyNeedUpdateUI()
        {
            if (_insideNeedUpdateUI) return;

            _insideNeedUpdateUI = true;
            try
            {
                NeedUpdateUI?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                _insideNeedUpdateUI = false;
            }
        }

        public event EventHandler NeedUpdateUI;

        public override void InitiallyFillLists() { }

        public override void FillItemToControls() { }

        public virtual void FillControlsToItem() { }

        public virtual void ValidateItem() { }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool DesignMode => IsDesignMode(this);
    }
}
