/*
 * Hosts the editing panel of one image operation below the header and couples it to the image
 * canvas. The owning controller first hands itself in through Initialize. InitializeEditing then
 * docks the operation's edit control here and turns off mouse panning and zooming on the canvas.
 * ApplyEditing or CancelEditing later raises the matching event and takes the panel out again
 * through RemoveDetailsContent, which turns mouse panning and zooming back on. The background
 * follows the current skin's image editor color, not the value loaded from resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.UI.Helper.RealUISuspending;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using Control = System.Windows.Forms.Control;

namespace NorvoFen.ImageEditing.UI.HeaderContainers
{
    public class HeaderEditContainerControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set by InitializeEditing and kept after the panel is removed; its operation's edit
        /// control is what the methods below add, apply and remove.
        /// </summary>
        private HeaderEditInitialInformation _headerEditInitialInformation;
        /// <summary>
        /// Supplies the canvas. It must be set through Initialize before any editing method runs,
        /// because those methods dereference it directly.
        /// </summary>
        private UIControlsController _uiController;

        private IContainer components = null;

        public HeaderEditContainerControl()
        {
            InitializeComponent();
            // Double buffering, painting only in WM_PAINT and user painting reduce flicker, and
            // ResizeRedraw repaints the whole control on every resize. UpdateStyles makes the new
            // styles take effect.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }

            base.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The color is applied here as well as in the constructor, and also to Appearance
                // with UseBackColor set, so the skin color replaces the color InitializeComponent
                // loaded from resources.
                var color = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
                base.BackColor = color;
                Appearance.BackColor = color;
                Appearance.Options.UseBackColor = true;

            }
        }

        internal void ApplyEditing()
        {
            if (_headerEditInitialInformation != null)
            {
                // Canvas updates stay suspended for the whole sequence. Apply runs first, then
                // UserHasApplied subscribers see the event while the panel is still attached, then
                // the panel is removed and the canvas is zoomed to fit the window. Nothing happens
                // if InitializeEditing was never called.
                using (UISuspenderExtensions.GetUISuspender(_uiController.CanvasControl, null))
                {
                    _headerEditInitialInformation.UIImageOperation.HeaderEditControl.Apply();
                    UserHasApplied?.Invoke(this, EventArgs.Empty);
                    RemoveDetailsContent();
                    _uiController.CanvasControl.ZoomToFitWindow();
                }
            }
        }

        internal void CancelEditing()
        {
            // Unlike ApplyEditing, this calls no Apply and does no zoom-to-fit, and the event is
            // raised before the panel is removed.
            using (UISuspenderExtensions.GetUISuspender(_uiController.CanvasControl, null))
            {
                UserHasCancelled?.Invoke(this, EventArgs.Empty);
                RemoveDetailsContent();
            }
        }

        public event EventHandler UserHasApplied;
        public event EventHandler UserHasCancelled;

        internal void Initialize(UIControlsController uiController)
        {
            _uiController = uiController;
        }

        public void InitializeEditing(HeaderEditInitialInformation headerEditInitialInformation, bool useEmbeddedColorManagement)
        {
            _headerEditInitialInformation = headerEditInitialInformation;

            // Redrawing of this container is paused while the panel is swapped in.
            using (new ControlRedrawPauser(this))
            {
                addDetailsContent(useEmbeddedColorManagement);
            }
        }

        private void addDetailsContent(bool useEmbeddedColorManagement)
        {
            RemoveDetailsContent();

            IBaseHeaderEditControl headerEditControl = _headerEditInitialInformation.UIImageOperation.HeaderEditControl;

            // The control stays hidden while it is docked, added and initialized, and it is shown
            // only after all of that is done.
            headerEditControl.MyselfControl.Visible = false;
            headerEditControl.MyselfControl.Dock = DockStyle.Fill;

            Controls.Add(headerEditControl.MyselfControl);
            // Mouse panning and zooming on the canvas stay off while a panel is shown;
            // RemoveDetailsContent turns them back on.
            _uiController.CanvasControl.AllowPanWithMouse = false;
            _uiController.CanvasControl.AllowZoomWithMouse = false;
            headerEditControl.Initialize(_headerEditInitialInformation);

            headerEditControl.MyselfControl.Visible = true;
        }

        public void RemoveDetailsContent()
        {
            // The null-conditional chain makes this do nothing when editing was never started or
            // the operation yields no edit control.
            IBaseHeaderEditControl headerEditControl = _headerEditInitialInformation?.UIImageOperation?.HeaderEditControl;
            if (headerEditControl != null)
            {
                Controls.Remove(headerEditControl.MyselfControl);
                headerEditControl.Detach();
                _uiController.CanvasControl.AllowPanWithMouse = true;
                _uiController.CanvasControl.AllowZoomWithMouse = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The back color loaded here is overwritten by the skin color in the
        /// constructor and again in OnCreateControl.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(HeaderEditContainerControl));
            SuspendLayout();

            resources.ApplyResources(this, "$this");
            Appearance.BackColor = (Color)resources.GetObject("HeaderEditContainerControl.Appearance.BackColor");
            Appearance.Font = (Font)resources.GetObject("HeaderEditContainerControl.Appearance.Font");
            Appearance.GradientMode = (LinearGradientMode)resources.GetObject("HeaderEditContainerControl.Appearance.GradientMode");
            Appearance.Image = (Image)resources.GetObject("HeaderEditContainerControl.Appearance.Image");
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Name = "HeaderEditContainerControl";

            ResumeLayout(false);
        }
    }
}
