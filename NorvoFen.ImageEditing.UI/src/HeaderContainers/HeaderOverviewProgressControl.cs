/*
 * A progress overlay for the image editor header: a label and a loading picture box on a panel
 * colored with the current skin's image-editor background. UIProgressDelayHelper creates it, sizes
 * it over the header and removes it when released.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ImageEditing.UI.HeaderContainers
{
    public class HeaderOverviewProgressControl : DevExpressXtraUserControlBase
    {
        private MyLabelControl myLabelControl2;
        private MyLoadingLightSmallForHeadPictureBox processingPictureBox;

        public HeaderOverviewProgressControl()
        {
            // The InitializeComponent here never assigns this container, so Dispose has nothing
            // extra to release.
            components = null;
            InitializeComponent();
            // Full double buffering with user painting is set only at run time, to reduce flicker
            // while the loading image animates.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }
            // The skin's background replaces the colors loaded from resources, first at
            // construction.
            processingPictureBox.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo
                .BackgroundColor;
            // ReSharper disable once DoNotCallOverridableMethodsInConstructor
            BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
        }

        private IContainer components;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignModeHelper.IsDesignMode)
            {
                // Both BackColor and the DevExpress Appearance color are set, with UseBackColor
                // on, so the appearance color loaded from resources in InitializeComponent is
                // overridden once the control exists.
                BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo.BackgroundColor;
                Appearance.BackColor = ProducerSkinManager.Instance.CurrentSkin.ImageEditorAppearanceInfo
                    .BackgroundColor;
                Appearance.Options.UseBackColor = true;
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderOverviewProgressControl));
            this.myLabelControl2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.processingPictureBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MyLoadingLightSmallForHeadPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.processingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabelControl2
            // 
            resources.ApplyResources(this.myLabelControl2, "myLabelControl2");
            this.myLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl2.Appearance.Font")));
            this.myLabelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("myLabelControl2.Appearance.ForeColor")));
            this.myLabelControl2.Name = "myLabelControl2";
            // 
            // processingPictureBox
            // 
            resources.ApplyResources(this.processingPictureBox, "processingPictureBox");
            this.processingPictureBox.Name = "processingPictureBox";
            this.processingPictureBox.TabStop = false;
            // 
            // HeaderOverviewProgressControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("HeaderOverviewProgressControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("HeaderOverviewProgressControl.Appearance.Font")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.processingPictureBox);
            this.Controls.Add(this.myLabelControl2);
            this.Name = "HeaderOverviewProgressControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.processingPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
