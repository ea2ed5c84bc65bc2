/*
 * Holds drag-indicator state: whether it is visible, which header item it sits beside, and its
 * indicator location value.
 */
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal sealed class DragIndicatorInformation
    {
        public bool DragIndicatorVisible { get; set; }
        public BackendHeaderItemWrapper ShowIndicatorBesideItem { get; set; }
        public DragIndicatorLocation IndicatorLocation { get; set; }
    }
}
