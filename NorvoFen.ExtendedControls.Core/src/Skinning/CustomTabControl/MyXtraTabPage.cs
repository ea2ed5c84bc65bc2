/*
 * Declares a tab page type that adds nothing to XtraTabPage.
 */
using DevExpress.XtraTab;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyXtraTabPage : XtraTabPage
    {
    }
}
