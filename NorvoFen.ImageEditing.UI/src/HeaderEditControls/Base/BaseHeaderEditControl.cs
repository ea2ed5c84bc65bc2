/*
 * Base class for header edit controls. It sets up skinned, double-buffered painting, keeps the
 * HeaderEditInitialInformation passed to Initialize, and offers a 400 ms debounce for delayed
 * work. Initialize must run before Apply, because Apply reads InitialInformation.UIController
 * without a null check, while Detach tolerates a missing one. Apply and Detach both tell the
 * UIController that something changed, and Apply also forces a garbage collection.
 * ExecuteDelayedFunction and _timer_Tick share _function and _timer, so only the most recently
 * queued delegate runs, once, after calls stop for the interval.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.UI.UIImageOperations;
using Timer = System.Windows.Forms.Timer;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Base
{
    public class BaseHeaderEditControl : DevExpressXtraUserControlBase
    {
        #region Constructors

        public BaseHeaderEditControl()
        {
            // Custom paint styles are skipped in the designer. AllPaintingInWmPaint with
            // OptimizedDoubleBuffer avoids a separate background erase, and ResizeRedraw repaints
            // the whole control on every resize.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.UpdateStyles();
            }

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
            this.Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
            this.Appearance.Options.UseBackColor = true;
        }

        public Control MyselfControl => this;

        public HeaderEditInitialInformation InitialInformation { get; private set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The colors are reapplied here because a derived InitializeComponent runs after
                // this constructor and can overwrite them; the focus point control, for example,
                // sets Appearance.BackColor to Transparent.
                this.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
                this.Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
                this.Appearance.Options.UseBackColor = true;
            }
        }

        #endregion

        #region Public Methods

        public virtual void Initialize(HeaderEditInitialInformation information)
        {
            this.InitialInformation = information;
        }

        public virtual void Apply()
        {
            InitialInformation.UIController.NotifySomethingChanged();
            DoSomeCleanup();
        }

        public void DoSomeCleanup()
        {
            System.GC.Collect();
        }

        public virtual void Detach()
        {
            InitialInformation?.UIController?.NotifySomethingChanged();
        }

        public void ExecuteDelayedFunction(DelayedFunctionDelegate function)
        {
            // The timer is created lazily on the first call and reused after that.
            if (_timer == null)
            {
                _timer = new Timer();
                _timer.Tick += _timer_Tick;
                _timer.Interval = 400;
            }

            _function = function;

            // Stop followed by Start restarts the countdown. Repeated calls within 400 ms postpone
            // execution and replace the pending delegate, so only the last one runs.
            _timer.Stop();
            _timer.Start();
        }

        #endregion

        #region Event handlers

        private void _timer_Tick(object sender, System.EventArgs e)
        {
            // Stopping first makes the timer fire only once per scheduled call.
            _timer.Stop();

            // The delegate is read into a local, invoked, and then cleared, so the same delegate
            // does not run again on a later tick.
            var localFunction = _function;
            localFunction?.Invoke();

            _function = null;
        }

        #endregion

        #region Private Members

        private DelayedFunctionDelegate _function;
        private Timer _timer;

        #endregion
    }



}
