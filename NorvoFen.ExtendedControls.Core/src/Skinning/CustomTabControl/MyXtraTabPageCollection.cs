/*
 * Makes the tab page collection create MyXtraTabPage instances when it builds pages itself;
 * MyXtraTabControl installs this collection.
 */
using DevExpress.XtraTab;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyXtraTabPageCollection : XtraTabPageCollection
    {
        public MyXtraTabPageCollection(XtraTabControl tabControl) : base(tabControl)
        {
            
        }

        protected override XtraTabPage CreatePage()
        {
            return new MyXtraTabPage();
        }
    }
}
