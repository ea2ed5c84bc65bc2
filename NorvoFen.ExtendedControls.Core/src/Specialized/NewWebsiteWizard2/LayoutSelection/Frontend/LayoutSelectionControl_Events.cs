using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend;

public class LayoutItemEventArgs : EventArgs
{
  #region Constructors and Destructors

  public LayoutItemEventArgs(BaseLayoutInfo layout)
  {
    Layout = layout;
  }

  #endregion

  #region Properties

  /// <summary>
  /// Gets the layout.
  /// </summary>
  public BaseLayoutInfo Layout { get; }

  #endregion
}

public class LayoutItemRightClickEventArgs : CancelEventArgs
{
  #region Constructors and Destructors

  public LayoutItemRightClickEventArgs(int index, BaseLayoutInfo item, MouseButtons buttons, Point screenPos)
  {
    Index = index;
    Item = item;
    Buttons = buttons;
    ScreenPos = screenPos;
  }

  #endregion

  #region Properties

  /// <summary>
  /// Gets the index.
  /// </summary>
  public int Index { get; }

  /// <summary>
  /// Gets the item.
  /// </summary>
  public BaseLayoutInfo Item { get; }

  /// <summary>
  /// Gets the buttons.
  /// </summary>
  public MouseButtons Buttons { get; }

  /// <summary>
  /// Gets the screen pos.
  /// </summary>
  public Point ScreenPos { get; }

  #endregion
} // class

public partial class LayoutSelectionControl
{
  #region Events

  /// <summary>
  /// Called when layout double click.
  /// </summary>
  public event EventHandler<LayoutItemEventArgs> LayoutDoubleClick;

  public event EventHandler<LayoutItemEventArgs> LayoutSelectClick;
  public event EventHandler<LayoutItemEventArgs> LayoutPreviewClick;

  public event EventHandler<LayoutItemRightClickEventArgs> LayoutRightClick;

  #endregion
}
