using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.Main.Html.Advanced;

namespace NorvoFen.Main.Html.Minimal
{
    /// <summary>
    /// The minimal HTML editor (<see cref="MinimalHtmlEditorUserControl"/>) in a thin border that
    /// shows focus and hover, as <see cref="AdvancedAdvancedHtmlEditorUserControl"/> does for the
    /// advanced one; <see cref="Text"/> is the editor's HTML.
    /// </summary>
    public class MinimalMinimalHtmlEditorUserControl :
        NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, EltaTor.WinForms.Common.IGetSetValue,
        NorvoFen.RuntimeGui.MiscControls.IModifyAware
    {
        private IContainer components;
        private MinimalHtmlEditorUserControl webBrowserEditor;
        private readonly FocusAndHoverBorderEnabler _enabler;
        private readonly Padding _defaultPadding;

        public MinimalMinimalHtmlEditorUserControl()
        {
            _enabler = new FocusAndHoverBorderEnabler();
            _defaultPadding = new Padding(1, 1, 1, 1);

            InitializeComponent();

            if (!this.DesignMode)
            {
                setBorder();
                _enabler.Attach(this, true, false);
                _enabler.AttachEvent(this.WebBrowser, false);
            }
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        private void setBorder()
        {
            base.BackColor = SkinHelper.FormElementThinBorderColor;
            base.Padding = _defaultPadding;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            setBorder();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MinimalHtmlEditorUserControl WebBrowserEditor => this.webBrowserEditor;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AdvancedExtendedWebBrowserEditorControlBase WebBrowser => this.webBrowserEditor.WebBrowser;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return DesignMode ? string.Empty : this.webBrowserEditor.Text; }
            set
            {
                if (!DesignMode)
                    this.webBrowserEditor.Text = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get { return DesignMode ? null : this.webBrowserEditor.ControlValue; }
            set
            {
                if (!DesignMode)
                    this.webBrowserEditor.ControlValue = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsModified
        {
            get { return !DesignMode && this.webBrowserEditor.IsModified; }
            set
            {
                if (!DesignMode)
                    this.webBrowserEditor.IsModified = value;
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
            this.webBrowserEditor = new MinimalHtmlEditorUserControl();
            this.SuspendLayout();
            // 
            // webBrowserEditor
            // 
            this.webBrowserEditor.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.webBrowserEditor.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.webBrowserEditor.Appearance.Options.UseFont = true;
            this.webBrowserEditor.Appearance.Options.UseForeColor = true;
            this.webBrowserEditor.Dock = DockStyle.Fill;
            this.webBrowserEditor.Location = new Point(0, 0);
            this.webBrowserEditor.MinimumSize = new Size(20, 20);
            this.webBrowserEditor.Name = "webBrowserEditor";
            this.webBrowserEditor.Size = new Size(660, 125);
            this.webBrowserEditor.TabIndex = 1;
            // 
            // MinimalMinimalHtmlEditorUserControl
            // 
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.webBrowserEditor);
            this.Name = "MinimalMinimalHtmlEditorUserControl";
            this.Size = new Size(660, 125);
            this.ResumeLayout(false);
        }
    }
}
