/*
 * Shows a DevExpress loading overlay over an owner form for as long as the holder keeps it open.
 * Construction shows it when the configuration's Use flag is set; Close or Dispose hides it again.
 * The overlay handle is the only state: null means no overlay is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomMisc {
    public sealed class MyOverlayFormHolder : IDisposable {
        private IOverlaySplashScreenHandle _holder;
        private readonly MyOverlayFormHolderConfiguration _configuration;

        public bool IsVisible => this._holder != null;

        /// <summary>
        /// Clears the field before closing, so a second call finds nothing; returns true only if an
        /// overlay was actually open.
        /// </summary>
        public bool Close() {
            var handleToClose = this._holder;
            this._holder = null;
            handleToClose?.Close();
            return handleToClose != null;
        }

        /// <summary>
        /// Returns false when it just opened the overlay and true when one was already showing, the
        /// reverse of what Close returns.
        /// </summary>
        public bool Show() {
            if(this._holder == null) {
                MyDialogElementAppearanceInfos screenColors = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                // Colors and opacity are taken from the skin active at the moment the overlay is
                // shown.
                this._holder = SplashScreenManager.ShowOverlayForm(this._configuration.Owner, new OverlayWindowOptions {
                    BackColor = screenColors.LoadingOverlayBackgroundColor,
                    ForeColor = screenColors.DialogElementTextColor,
                    Opacity   = screenColors.LoadingOverlayOpacity
                });
                return false;
            }
            return true;
        }

        public MyOverlayFormHolder(MyOverlayFormHolderConfiguration configuration) {
            this._configuration = configuration;
            if (configuration.Use)
                this.Show();
        }


        #region IDisposable

        private bool _disposedValue;

        /// <summary>
        /// Works only on the first call; later calls do nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if(!this._disposedValue) {
                if(disposing) {
                    var handleToClose = this._holder;
                    this._holder = null;
                    if(handleToClose != null)
                        SplashScreenManager.CloseOverlayForm(handleToClose);
                }
                this._disposedValue = true;
            }
        }

        /// <summary>
        /// Implemented explicitly, so callers dispose through a using block or an IDisposable cast.
        /// </summary>
        void IDisposable.Dispose() => this.Dispose(true);

        #endregion
    }

    public sealed class MyOverlayFormHolderConfiguration {
        public Form Owner { get; set; }

        /// <summary>
        /// Defaults to true, so the overlay appears on construction unless disabled.
        /// </summary>
        public bool Use { get; set; } = true;
    }

    public sealed class MyPadding4AppearanceInfos {
        public Color DeleteColorNormal { get; set; }
        public Color DeleteColorHover { get; set; }
        public Color ExpandCollapseColorNormal { get; set; }
        public Color ExpandCollapseColorHover { get; set; }
    }
}
