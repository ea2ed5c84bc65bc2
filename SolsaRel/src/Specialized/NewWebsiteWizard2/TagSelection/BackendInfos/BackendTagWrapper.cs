/*
 * Node of a tag tree used by the tag selection view, holding its name, position, state, drawing
 * rectangles, the underlying string node, and links to its parent and children.
 */
using System;
using System.Windows.Forms;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendViewInfos;
using EltaTor.Common.Collections;
using System.Diagnostics;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.Configuration;

namespace SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos
{
  [DebuggerDisplay("{TagName}: {Children.Length} children")]
  public class BackendTagWrapper
  {
    public String TagName { get; set; }

    public Int32 Index { get; set; }

    public Object Tag { get; set; }

    public ItemState State { get; set; }

    public Rectangle Rect { get; set; }

    public Rectangle Rect2 { get; set; }

    public INode<String> UnderlyingTag { get; set; }

    public BackendTagWrapper Parent { get; set; }

    /// <summary>
    /// Parent and Children are set independently; nothing here keeps the two links consistent.
    /// </summary>
    public BackendTagWrapper[] Children { get; set; }
  }
}
