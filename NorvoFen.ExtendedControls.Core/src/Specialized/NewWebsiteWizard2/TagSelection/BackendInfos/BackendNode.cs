using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendHelper;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using EltaTor.Common.Collections;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;

[DebuggerDisplay("{DebugDump}")]
internal sealed class BackendNode
{
  #region Properties

  /// <summary>
  /// Gets or sets the type of the node.
  /// </summary>
  public TagNodeType NodeType { get; set; }

  /// <summary>
  /// Gets or sets the name of the ui.
  /// </summary>
  public string UIName { get; set; }

  /// <summary>
  /// Gets or sets the indent level.
  /// </summary>
  public int IndentLevel { get; set; }

  /// <summary>
  /// Gets or sets the index.
  /// </summary>
  public int Index { get; set; }

  /// <summary>
  /// Gets the unique ID.
  /// </summary>
  public Guid UniqueID { get; } = Guid.NewGuid();

  /// <summary>
  /// Gets the cache.
  /// </summary>
  public BackendNodeCache Cache { get; } = new();

  /// <summary>
  /// Gets or sets the tag.
  /// </summary>
  public object Tag { get; set; }

  /// <summary>
  /// Gets or sets the state.
  /// </summary>
  public ItemState State { get; set; }

  /// <summary>
  /// Gets or sets the underlying tag.
  /// </summary>
  public INode<string> UnderlyingTag { get; set; }

  /// <summary>
  /// Gets or sets the associated control.
  /// </summary>
  public Control AssociatedControl { get; set; }

  /// <summary>
  /// Gets or sets the parent.
  /// </summary>
  public BackendNode Parent { get; set; }

  /// <summary>
  /// Gets or sets the children.
  /// </summary>
  public BackendNode[] Children { get; set; }

  private string DebugDump
  {
    get { return $"{UIName} ({NodeType}): {Children?.Length} children"; }
  }

  /// <summary>
  /// Gets or sets the info icon command.
  /// </summary>
  public string InfoIconCommand { get; set; }

  #endregion
}

internal static class BackendNodeExtensions
{
  #region Methods

  public static bool HasInfoIcon(this BackendNode node)
  {
    return !string.IsNullOrEmpty(node?.InfoIconCommand);
  }

  #endregion
}
