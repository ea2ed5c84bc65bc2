/*
 * Makes the tab page collection create MyLazyHelperXtraTabPage instances whenever it builds a page
 * itself through CreatePage.
 */
using DevExpress.XtraTab;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyLazyHelperXtraTabPageCollection : XtraTabPageCollection
    {
        public MyLazyHelperXtraTabPageCollection(XtraTabControl tabControl) : base(tabControl)
        {
            
        }

        protected override XtraTabPage CreatePage()
        {
            return new MyLazyHelperXtraTabPage();
        }
    }
}
