/*
 * Hosts the zoom and reset controls for the image editor: a slider from 10 to 800 percent, a label
 * showing the current percentage that zooms to fit when clicked, and a reset button. Initialize
 * hooks the controller's Zoomed event once, turns on mouse pan and zoom on the canvas and zooms to
 * fit. Slider changes go to the controller's Zoom, while zoom changes from the controller are
 * written back to the slider under the _ignoreSlider flag so they are not sent back again.
 */
using System;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Home
{
    /// <summary>
    /// Represents the <see cref="HomeHeaderEditControl"/>.
    /// 
    /// Is used as control for rehabilitating the components from <see cref="HeaderProducer"/>.
    /// All code operates on <see cref="IUIImageController"/>.
    /// </summary>
    public class HomeHeaderEditControl : BaseHeaderEditControl, IBaseHeaderEditControl
    {        
        #region private member data
        /// <summary>
        /// True only while the Zoomed handler writes the controller's percentage into the slider,
        /// so zoomSlider_EditValueChanged updates the label but skips calling Zoom and avoids a
        /// slider-controller feedback loop.
        /// </summary>
        private bool _ignoreSlider;
        /// <summary>
        /// Keeps repeated Initialize calls from attaching a second Zoomed handler to the same
        /// controller.
        /// </summary>
        private bool _wasInitialized;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl zoomPercentLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar.MyTrackBarControl zoomSlider;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonReset;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region public methods

        /// <summary>
        /// ctor
        /// </summary>
        public HomeHeaderEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="information"></param>
        public override void Initialize(HeaderEditInitialInformation information)
        {
            base.Initialize(information);
            // The subscription happens once, but the canvas settings and fit-to-window below run
            // on every Initialize.
            if (!_wasInitialized)
            {
                _wasInitialized = true;
                information.UIController.Zoomed+=(sender, e) =>
                                                     {
                                                         _ignoreSlider = true;
                                                         zoomSlider.Value = e.Percentage;
                                                         _ignoreSlider = false;                 
                                                     };
            }

            information.UIController.CanvasControl.AllowPanWithMouse = true;
            information.UIController.CanvasControl.AllowZoomWithMouse = true;
            // The percentage returned by ZoomToFitWindow becomes the slider position, so the
            // slider and label start at the fitted zoom.
            zoomSlider.Value = information.UIController.CanvasControl.ZoomToFitWindow();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Handle actual change of slider
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomSlider_EditValueChanged(object sender, EventArgs e)
        {
            var value = zoomSlider.Value;
            // The label is updated before the guard, so it shows the value even when it came from
            // the controller.
            zoomPercentLabel.Text = string.Format("{0}%", value);

            if (_ignoreSlider) return;
            InitialInformation.UIController.Zoom(value);            
        }

        /// <summary>
        /// Zoom to fit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomPercentLabel_Click(object sender, EventArgs e)
        {
            // Unlike Initialize, this call does not write the returned percentage into the slider.
            InitialInformation.UIController.CanvasControl.ZoomToFitWindow();
        }

        /// <summary>
        /// Resets the image
        /// 
        /// Redo all changes operations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            InitialInformation.UIController.ResetImage();
            ZlpGarbageCollectionHelper.DoGcAsynchron();
        }

        /// <summary>
        /// Release engines
        /// </summary>
        /// <param name="disposing">Release managed and unmanaged recourses</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Generated gui code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeHeaderEditControl));
            this.zoomPercentLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.zoomSlider = new NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar.MyTrackBarControl();
            this.buttonReset = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // zoomPercentLabel
            // 
            resources.ApplyResources(this.zoomPercentLabel, "zoomPercentLabel");
            this.zoomPercentLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("zoomPercentLabel.Appearance.Font")));
            this.zoomPercentLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("zoomPercentLabel.Appearance.ForeColor")));
            this.zoomPercentLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zoomPercentLabel.Name = "zoomPercentLabel";
            this.zoomPercentLabel.Click += new System.EventHandler(this.zoomPercentLabel_Click);
            // 
            // zoomSlider
            // 
            resources.ApplyResources(this.zoomSlider, "zoomSlider");
            this.zoomSlider.Name = "zoomSlider";
            this.zoomSlider.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("zoomSlider.Properties.Appearance.Font")));
            this.zoomSlider.Properties.Appearance.Options.UseFont = true;
            this.zoomSlider.Properties.AutoSize = false;
            this.zoomSlider.Properties.HighlightSelectedRange = false;
            this.zoomSlider.Properties.LargeChange = 10;
            this.zoomSlider.Properties.Maximum = 800;
            this.zoomSlider.Properties.Minimum = 10;
            this.zoomSlider.Properties.SmallChange = 10;
            this.zoomSlider.Properties.TickFrequency = 10;
            this.zoomSlider.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.zoomSlider.Value = 200;
            this.zoomSlider.EditValueChanged += new System.EventHandler(this.zoomSlider_EditValueChanged);
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonReset.Appearance.Font")));
            this.buttonReset.Appearance.Options.UseFont = true;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.WantDrawFocusRectangle = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // HomeHeaderEditControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("HomeHeaderEditControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("HomeHeaderEditControl.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.zoomPercentLabel);
            this.Controls.Add(this.zoomSlider);
            this.Name = "HomeHeaderEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
