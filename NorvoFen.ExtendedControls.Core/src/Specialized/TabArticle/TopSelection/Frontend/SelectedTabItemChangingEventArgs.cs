using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;

/// <summary>
/// Argumente für das Event <see cref="CombinedTopSelectionSelectionControl.SelectedHeaderItemChanging"/>.
/// </summary>
public class SelectedTabItemChangingEventArgs : CancelEventArgs
{
    #region public constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="SelectedTabItemChangingEventArgs"/> class.
    /// </summary>
    public SelectedTabItemChangingEventArgs(BaseTabItemInfo? previouslySelectedItem, int index, BaseTabItemInfo newSelectedItem, MouseButtons buttons, Point? pos)
    {
        PreviouslySelectedItem = previouslySelectedItem;
        Index = index;
        NewSelectedItem = newSelectedItem;
        Buttons = buttons;
        Pos = pos;
    }

    #endregion public constructor

    #region public readonly property

    public BaseTabItemInfo? PreviouslySelectedItem { get; private set; }

    public int Index { get; private set; }

    public BaseTabItemInfo NewSelectedItem { get; private set; }

    public MouseButtons Buttons { get; private set; }

    /// <summary>
    /// Gets the position in control where the user has clicked and the selection was changed.
    /// If <c>null</c>, then the selection has been changed from outside this Control.
    /// </summary>
    public Point? Pos { get; private set; }

    #endregion public readonly property
}
