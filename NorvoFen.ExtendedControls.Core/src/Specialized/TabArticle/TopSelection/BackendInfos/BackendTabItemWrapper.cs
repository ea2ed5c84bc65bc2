using System;
using System.Diagnostics;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;

/// <summary>
/// Ein Item, welches zur Anzeige verwendet wird.
/// 
/// Layout-Infos beziehen sich immer auf die Anzeige-Position.
/// Zum Mappen auf die reale ListView / ListBox - Position gibt es das Feld "UnderlyingInfo".
/// </summary>
[DebuggerDisplay("Layout index = {Index}")]
internal sealed class BackendTabItemWrapper
{
    #region public constructor

    public BackendTabItemWrapper()
    {
        Unique = Guid.NewGuid().ToString();
    }

    #endregion public constructor

    #region public readonly property

    public string Unique { get; private set; }

    #endregion public readonly property

    #region public property

    public BaseTabItemInfo? UnderlyingInfo { get; set; }

    /// <summary>
    /// Gets or sets the item index on the ListView.
    /// </summary>
    public int Index { get; set; }

    public object? Tag { get; set; }

    public ItemState State { get; set; }

    /// <summary>
    /// Gets or sets wether we have to display a marker that indicates where a droppend element will jump in
    /// when the user drops it currently.
    /// </summary>
    public DragState DragState { get; set; }

    #endregion public property
}
