/*
 * Makes the tab page collection create MyHelperXtraTabPage instances whenever it builds a page
 * itself through CreatePage.
 */
using DevExpress.XtraTab;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyHelperXtraTabPageCollection : XtraTabPageCollection
    {
        public MyHelperXtraTabPageCollection(XtraTabControl tabControl) : base(tabControl)
        {
            
        }

        protected override XtraTabPage CreatePage()
        {
            return new MyHelperXtraTabPage();
        }
    }
}
