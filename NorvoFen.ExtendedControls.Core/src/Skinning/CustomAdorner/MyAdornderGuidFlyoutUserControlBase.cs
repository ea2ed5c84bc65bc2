/*
 * Base user control for flyout content; it exposes the adorner manager, which only this assembly
 * can assign.
 */
using DevExpress.Utils.VisualEffects;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner
{
    public class MyAdornderGuidFlyoutUserControlBase
        : DevExpressXtraUserControlBase
    {
        public MyAdornerUIManager Manager { get; internal set; }
    }
}
