/*
 * Hosts the editor browser control inside a panel set up by the designer code and exposes it
 * through WebBrowserEditor. Focus given to this user control is passed on to the editor, and at
 * run time the panel is taken out of tab order.
 */
using System;
using System.Runtime.InteropServices;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.Html.Advanced
{
    [ComVisible(true)]
    public partial class AdvancedWebBrowserEditorUserControl : DevExpressXtraUserControlBase
    {
        public AdvancedWebBrowserEditorUserControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                panelControl1.TabStop = false;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            webBrowserEditor.Focus();
        }

        public AdvancedExtendedWebBrowserEditorControlBase WebBrowserEditor
        {
            get { return webBrowserEditor; }
        }
    }
}
