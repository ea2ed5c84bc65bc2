using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.Main.Html.Advanced;

namespace NorvoFen.Main.Html.Minimal
{
    /// <summary>
    /// The minimal HTML editor (<see cref="MinimalHtmlEditorUserControl"/>, whose values, text and
    /// browser it is) in a thin border that shows focus and hover, as
    /// <see cref="AdvancedAdvancedHtmlEditorUserControl"/> does for the advanced one.
    /// </summary>
    public class MinimalMinimalHtmlEditorUserControl : MinimalHtmlEditorUserControl
    {
        private readonly FocusAndHoverBorderEnabler _enabler = new FocusAndHoverBorderEnabler();
        private readonly Padding _defaultPadding = new Padding(1, 1, 1, 1);

        public MinimalMinimalHtmlEditorUserControl()
        {
            if (!this.DesignMode)
            {
                setBorder();
                _enabler.Attach(this, true, false);
                _enabler.AttachEvent(this.WebBrowser, false);
            }
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        public new MinimalHtmlEditorUserControl WebBrowserEditor => this;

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
    }
}
