/*
 * Event data that carries one tab page, set in the constructor and read-only to handlers
 * afterwards.
 */
using System;
using DevExpress.XtraTab;

namespace SolsaRel.Skinning.CustomListBox.ArrowImage
{
    public class InitializeTabPageEventArgs : EventArgs
    {
        public InitializeTabPageEventArgs(XtraTabPage page)
        {
            this.TabPage = page;
        }

        public XtraTabPage TabPage { get; private set; }
    }
}
