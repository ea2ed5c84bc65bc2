/*
 * Wraps an HTML editor control in a thin skinned border and passes value and modified-state access
 * through to it. The constructor builds the inner editor with InitializeComponent. At run time it
 * then applies the border and registers both this control and the inner browser with a
 * focus-and-hover border enabler. The border is this control's back color showing through its
 * one-pixel padding around the fill-docked editor. HideBorder clears the padding and sets a flag
 * that stops later setBorder calls from restoring it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.Html.Advanced
{
    public class AdvancedAdvancedHtmlEditorUserControl :
        NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, EltaTor.WinForms.Common.IGetSetValue,
        NorvoFen.RuntimeGui.MiscControls.IModifyAware
    {
        private IContainer components;
        private AdvancedHtmlEditorUserControl webBrowserEditor;

        protected override Padding DefaultMargin
        {
            get
            {
                // A zero default margin lets the control sit flush against its neighbours in
                // parent layouts.
                return new Padding(0, 0, 0, 0);
            }
        }

        public AdvancedAdvancedHtmlEditorUserControl()
        {
            // Both readonly fields are assigned before InitializeComponent, so DefaultPadding and
            // Padding already return the one-pixel value while the designer-generated setup runs.
            _enabler = new FocusAndHoverBorderEnabler();
            _defaultPadding = new Padding(1, 1, 1, 1);

            InitializeComponent();

            // The border and enabler hooks are applied only outside design mode, so the designer
            // surface shows just the plain control.
            if (!this.DesignMode)
            {
                setBorder();
                _enabler.Attach(this, true, false);
                // WebBrowser reads through webBrowserEditor, which InitializeComponent creates, so
                // this call must come after it.
                _enabler.AttachEvent(this.WebBrowser, false);
            }
        }

        #region ColorChange
        /// <summary>
        /// Once HideBorder sets this flag, nothing resets it, so every later setBorder call,
        /// including the one in OnCreateControl, leaves the border off.
        /// </summary>
        bool _wantHideBorder;
        private readonly FocusAndHoverBorderEnabler _enabler;

        private readonly Padding _defaultPadding;

        public void HideBorder()
        {
            base.Padding = Padding.Empty;
            _wantHideBorder = true;
        }

        /// <summary>
        /// Runs from the constructor and again when the control is created, reapplying the skin
        /// color and one-pixel padding unless the border was hidden.
        /// </summary>
        void setBorder()
        {
            if (!_wantHideBorder)
            {
                base.BackColor = SkinHelper.FormElementThinBorderColor;
                this.Padding = _defaultPadding;
            }
        }
        #endregion ColorChange

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            setBorder();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected override Padding DefaultPadding
        {
            get
            {
                return this._defaultPadding;
            }
        }

        #region Hide Padding
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get
            {
                // Overiding this prevents WinForms designer from
                // persisting an initialized (default) value for the
                // Padding property to InitializeComponent's body.
                // And, the chages in DefaultPadding will take effect automatically.
                return _defaultPadding;
            }
            // The assigned value is ignored and the base padding is forced back to the default, so
            // the Padding property never applies a caller's value.
            set
            {
                base.Padding = _defaultPadding;
            }
        }

        #endregion Hide Padding

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public AdvancedHtmlEditorUserControl WebBrowserEditor
        {
            get
            {
                return this.webBrowserEditor;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public AdvancedExtendedWebBrowserEditorControlBase WebBrowser
        {
            // Exposes the inner editor's browser so the constructor can hand it to the border
            // enabler.
            get
            {
                return this.webBrowserEditor.WebBrowser;
            }
        }

        #region IGetSetValue Members

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            // In design mode the getter returns null and the setter does nothing, so the designer
            // never reads or writes the inner editor's content.
            get
            {
                if (DesignMode)
                    return null;
                return ((EltaTor.WinForms.Common.IGetSetValue)this.webBrowserEditor).ControlValue;
            }
            set
            {
                if (!DesignMode)
                    ((EltaTor.WinForms.Common.IGetSetValue)this.webBrowserEditor).ControlValue = value;
            }
        }

        #endregion

        #region IModifyAware Members

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsModified
        {
            // Mirrors ControlValue: false in design mode, otherwise the inner editor's own
            // modified state.
            get
            {
                if (DesignMode)
                    return false;
                return ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)this.webBrowserEditor).IsModified;
            }
            set
            {
                if (!DesignMode)
                    ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)this.webBrowserEditor).IsModified = value;
            }
        }

        #endregion

        /// <summary>
        /// Only the components container is disposed here, and only when disposing managed
        /// resources; the base call disposes the child controls, including the inner editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inner editor gets the same font and text color as this control and fills it, so only
        /// the padding strip of this control stays visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserEditor = new AdvancedHtmlEditorUserControl();
            this.SuspendLayout();
            // 
            // webBrowserEditor
            // 
            this.webBrowserEditor.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.webBrowserEditor.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.webBrowserEditor.Appearance.Options.UseFont = true;
            this.webBrowserEditor.Appearance.Options.UseForeColor = true;
            this.webBrowserEditor.Dock = DockStyle.Fill;
            this.webBrowserEditor.Language2 = null;
            this.webBrowserEditor.Location = new Point(0, 0);
            this.webBrowserEditor.MinimumSize = new Size(20, 20);
            this.webBrowserEditor.Name = "webBrowserEditor";
            this.webBrowserEditor.Size = new Size(858, 569);
            this.webBrowserEditor.TabIndex = 1;
            // 
            // AdvancedAdvancedHtmlEditorUserControl
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.webBrowserEditor);
            this.Name = "AdvancedAdvancedHtmlEditorUserControl";
            this.Size = new Size(858, 569);
            this.ResumeLayout(false);
        }
    }
}
