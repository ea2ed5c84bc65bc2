using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;

public class RightClickOnItemEventArgs : CancelEventArgs
{
    #region public constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="RightClickOnItemEventArgs"/> class.
    /// </summary>
    public RightClickOnItemEventArgs(int index, BaseTabItemInfo item, MouseButtons buttons, Point screenPos)
    {
        Index = index;
        Item = item;
        Buttons = buttons;
        ScreenPos = screenPos;
    }

    #endregion public constructor

    #region public readonly property

    /// <summary>
    /// Gets the item index.
    /// </summary>
    public int Index { get; private set; }

    /// <summary>
    /// Gets the item.
    /// </summary>
    public BaseTabItemInfo Item { get; private set; }

    /// <summary>
    /// Gets the pressed mouse buttons.
    /// </summary>
    public MouseButtons Buttons { get; private set; }

    /// <summary>
    /// Gets the screen position where the user has clicked.
    /// </summary>
    public Point ScreenPos { get; private set; }

    #endregion public readonly property
}
