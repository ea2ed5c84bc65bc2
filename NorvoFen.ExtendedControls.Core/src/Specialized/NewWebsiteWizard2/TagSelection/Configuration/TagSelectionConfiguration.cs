/*
 * Settings holder with no logic: a ShowOpenNode flag, the initial selection kind, and the tag tree
 * given as INode<string> roots.
 */
using System.Collections.Generic;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend;
using EltaTor.Common.Collections;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Configuration;

public sealed class TagSelectionConfiguration
{
  public bool ShowOpenNode { get; set; }

  public InitialSelectionType InitialSelection { get; set; }

  public IEnumerable<INode<string>> Tags { get; set; }
}
