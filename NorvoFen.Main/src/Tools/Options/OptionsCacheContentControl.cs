/*
 * Hosts two memory-freeing buttons in the options dialog. Initialize stores the owning form.
 * DoUpdateUI passes update requests to the base only outside design mode, while the host is not
 * exiting, and when the update controller accepts the request. The cache button invalidates the
 * SQL and memory caches, runs a full collection, clears the thread pool's queue item log, and then
 * requests an update pass. The collection button does only the collection and the log clearing.
 */
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.ThreadPooling;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Tools.Options {
    /// <summary>
    /// Options panel for freeing memory: one button clears caches and collects, the other only
    /// collects.
    /// </summary>
    public class OptionsCacheContentControl : DevExpressXtraUserControlBase {
        /// <summary>
        /// Designer container. It can stay null, which Dispose checks before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private OptionsForm _owner;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonGac;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonClearMemoryCache;

        public OptionsCacheContentControl() {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode) {
            }
        }

        /// <summary>
        /// Until this is called, _owner stays null.
        /// </summary>
        public void Initialize(OptionsForm owner) {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            // Returning early means the base update never runs in the designer, during shutdown,
            // or for requests the controller rejects.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) {
                return;
            }

            base.DoUpdateUI(information);
        }

        private void buttonClearMemoryCache_Click(object sender, System.EventArgs e) {
            // Caches are invalidated before the collection so the released entries can be
            // reclaimed in the same pass.
            using (new WaitCursor(this)) {
                ((ICachingEnvironment)MainHost.Instance).SqlCacheManager.InvalidateData();
                ((ICachingEnvironment)MainHost.Instance).MemCacheManager.InvalidateData(null);
                // The using block disposes the wait cursor even if any of these calls throws.
                CommonInterfaces.GCHelper.FullCollect(true);
                ThreadPoolManager.Instance.ClearQueueItemLog();
                // Each button disables itself after one use while the panel stays open.
                buttonClearMemoryCache.Enabled = false;
                // This runs after the button is disabled, so the update pass sees the disabled
                // state.
                PerformUpdateUI(null);
            }
        }

        private void buttonGac_Click(object sender, System.EventArgs e) {
            // Unlike clearing the cache, this leaves cached data in place and does not run an
            // update pass.
            using (new WaitCursor(this)) {
                CommonInterfaces.GCHelper.FullCollect(true);
                ThreadPoolManager.Instance.ClearQueueItemLog();
                buttonGac.Enabled = false;
            }
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true, and the base control is
        /// always released afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.buttonGac = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonClearMemoryCache = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.SuspendLayout();
            // 
            // buttonGac
            // 
            this.buttonGac.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonGac.Appearance.Options.UseFont = true;
            this.buttonGac.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonGac.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonGac.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonGac.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonGac.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonGac.Location = new System.Drawing.Point(0, 33);
            this.buttonGac.Name = "buttonGac";
            this.buttonGac.Size = new System.Drawing.Size(157, 26);
            this.buttonGac.TabIndex = 6;
            this.buttonGac.Text = "GARBAGE COLLECTION";
            this.buttonGac.WantDrawFocusRectangle = true;
            this.buttonGac.Click += new System.EventHandler(this.buttonGac_Click);
            // 
            // buttonClearMemoryCache
            // 
            this.buttonClearMemoryCache.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonClearMemoryCache.Appearance.Options.UseFont = true;
            this.buttonClearMemoryCache.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonClearMemoryCache.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonClearMemoryCache.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.buttonClearMemoryCache.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonClearMemoryCache.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonClearMemoryCache.Location = new System.Drawing.Point(0, 0);
            this.buttonClearMemoryCache.Name = "buttonClearMemoryCache";
            this.buttonClearMemoryCache.Size = new System.Drawing.Size(157, 26);
            this.buttonClearMemoryCache.TabIndex = 5;
            this.buttonClearMemoryCache.Text = "&CACHE LEEREN";
            this.buttonClearMemoryCache.WantDrawFocusRectangle = true;
            this.buttonClearMemoryCache.Click += new System.EventHandler(this.buttonClearMemoryCache_Click);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonGac);
            this.Controls.Add(this.buttonClearMemoryCache);
            this.Name = "OptionsCacheContentControl";
            this.Size = new System.Drawing.Size(185, 111);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
