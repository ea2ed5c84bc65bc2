/*
 * Wraps a header item's info together with its position, paint state and drag state. The position,
 * Index, is what the comparison extensions use to tell two wrappers apart.
 */
using System;
using System.Diagnostics;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos
{
    [DebuggerDisplay("Layout index = {" + nameof(Index) + "}")]
    internal sealed class BackendHeaderItemWrapper
    {
        public BackendHeaderItemWrapper()
        {
            // Each instance gets a new GUID string, so two wrappers with the same Index still have
            // distinct Unique values.
            Unique = Guid.NewGuid().ToString();
        }
        public string Unique { get; }
        public BaseHeaderItemInfo UnderlyingInfo { get; set; }
        public int Index { get; set; }
        public object Tag { get; set; }
        public ItemState State { get; set; }
        public DragState DragState { get; set; }

    }
}
