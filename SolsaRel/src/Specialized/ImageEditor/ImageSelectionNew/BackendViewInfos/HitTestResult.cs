/*
 * Holds the result of hit-testing a point in the strip: the entry under it, if any, and whether
 * the point lies on the plus button.
 */
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos
{
    /// <summary>
    /// Ergebnis-Klasse einer HitTest-Operation auf ein NodeWrapper-Item.
    /// </summary>
    internal class HitTestResult
    {
        /// <summary>
        /// Shared default instance with Layout null and OverPlus false.
        /// </summary>
        public static readonly HitTestResult Empty=new HitTestResult();

        public HitTestResult()
        {
        }
        public BackendHeaderItemWrapper Layout { get; set; }
        public bool OverPlus { get; set; }
    }
}
