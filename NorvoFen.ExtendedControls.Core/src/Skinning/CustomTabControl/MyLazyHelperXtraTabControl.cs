/*
 * The page-holding tab control (no headers, no border) whose collection creates
 * MyLazyHelperXtraTabPage instances.
 */
using DevExpress.XtraTab;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyLazyHelperXtraTabControl : MyHelperXtraTabControl
    {
        protected override XtraTabPageCollection CreateTabCollection()
        {
            return new MyLazyHelperXtraTabPageCollection(this);
        }
    }
}
