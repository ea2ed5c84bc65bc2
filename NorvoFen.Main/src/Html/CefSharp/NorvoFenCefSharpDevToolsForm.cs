/*
 * Hosts a developer tools window and remembers its placement per key. Load restores the state
 * saved under the key, or zooms the form to 70 percent when restoring did not move it, and only
 * then allows saving. State is saved when the form closes, when the owner closes once an owner is
 * found, and on every resize until that happens. Resizing also stretches the first child window,
 * the embedded dev tools, over the client area.
 */
using CefSharp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.WinForms.Persistance;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Html.CefSharp
{

    public class NorvoFenCefSharpDevToolsForm : DevExpressXtraFormBase
    {
        #region Fields

        /// <summary>
        /// Set once the owner's Closing event is hooked, so the hook is added at most once and
        /// saving on resize stops.
        /// </summary>
        private bool _everConnected;
        /// <summary>
        /// Stays false until Load has finished restoring, so the resizes that restoring and zooming
        /// cause don't overwrite the stored values.
        /// </summary>
        private bool _canPersist;

        private IContainer components = null;

        #endregion // Fields

        #region Properties

        public string Key { get; private set; }

        #endregion // Properties

        #region Constructors

        public NorvoFenCefSharpDevToolsForm()
        {
            InitializeComponent();
        }

        #endregion // Constructors

        #region Methods

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            checkConnectToParentForm();
        }

        private void checkConnectToParentForm()
        {
            if (!_everConnected) {
                // try to connect to owner
                Form owner = Owner;
                if (owner != null) {
                    _everConnected = true;
                    owner.Closing += (a, b) => corePersist();
                }
            }
        }

        private void NorvoFenCefSharpDevToolsForm_SizeChanged(object sender, EventArgs e)
        {
            var devToolsHandleInfo = new CefSharpWindowHandleInfo(Handle);
            var allChildHandles = devToolsHandleInfo.GetAllChildHandles();
            // With no child window yet, before ShowDevTools has embedded anything, nothing is
            // moved.
            if (allChildHandles.Count > 0) {
                CefSharpPInvokeHelper.MoveWindow(allChildHandles[0], ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height, true);
            }
            if (!_everConnected) corePersist();
        }

        private void NorvoFenCefSharpDevToolsForm_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode) {
                var restoreInformation = new RestoreInformation() {
                    AdditionalPrefix = Key,
                    AutoCorrectPositionAndSize = false
                };
                var restoreResult = WinFormsPersistanceHelper.RestoreState(this, restoreInformation);
                // When restoring did not move the form, it is zoomed to 70 percent of the
                // suggested size, ignoring the window ratio.
                if (!restoreResult.DidMoveForm) {
                    var zoomRestoreInformation = new RestoreInformation() {
                        RespectWindowRatio = false,
                        SuggestZoomPercent = 70,
                        AdditionalPrefix = Key,
                        AutoCorrectPositionAndSize = false
                    };
                    WinFormsPersistanceHelper.ZoomForm(this, zoomRestoreInformation);
                }
                Text = "Browser-Entwicklertools" + @" — NorvoFen " + ProducerAssemblyInformation.ApplicationBuildVersionShort;
                _canPersist = true;
            }
        }

        private void NorvoFenCefSharpDevToolsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            corePersist();
        }

        private void corePersist()
        {
            // Saving is skipped in design mode, before Load, on a dead or minimized form, and
            // below 100 pixels in either direction; for example, a 90 by 600 window is never
            // stored.
            if (DesignModeHelper.IsDesignMode) return;
            if (!_canPersist) return;
            if (!IsHandleCreated) return;
            if (IsDisposed) return;
            if (WindowState == FormWindowState.Minimized) return;
            if (Width < 100) return;
            if (Height < 100) return;
            WinFormsPersistanceHelper.SaveState(this, new SaveInformation() { AdditionalPrefix = Key });
        }

        public void Initialize(string key)
        {
            Key = key;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NorvoFenCefSharpDevToolsForm));
            SuspendLayout();
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(884, 661);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(300, 300);
            Name = "NorvoFenCefSharpDevToolsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Browser-Entwicklertools";
            FormClosing += NorvoFenCefSharpDevToolsForm_FormClosing;
            Load += NorvoFenCefSharpDevToolsForm_Load;
            SizeChanged += NorvoFenCefSharpDevToolsForm_SizeChanged;
            ResumeLayout(false);
        }

        #endregion // Methods

    }

}
