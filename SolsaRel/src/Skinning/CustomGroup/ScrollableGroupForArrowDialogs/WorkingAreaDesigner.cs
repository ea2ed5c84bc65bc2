/*
 * Designer for the inner scrollable control that hides its layout properties (dock, anchor,
 * position, size, name, tab index) and its reflection-backed internal properties from the property
 * grid, since the group panel sets this control's bounds itself.
 */
namespace SolsaRel.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
  using System.Collections;
  using System.Windows.Forms.Design;

  /// <summary>
  /// Removes some of the members from the propertygrid for the working area.
  /// </summary>
  public class WorkingAreaDesigner : ScrollableControlDesigner
  {

    protected override void PreFilterProperties(IDictionary properties)
    {
      properties.Remove("Dock");
      properties.Remove("Left");
      properties.Remove("Right");
      properties.Remove("Top");
      properties.Remove("Bottom");

      properties.Remove("Anchor");


      properties.Remove("displayRect");
      properties.Remove("hscrollVisible");

      properties.Remove("Location");
      properties.Remove("Name");
      properties.Remove("requestedScrollMargin");
      properties.Remove("scrollMargin");
      properties.Remove("Size");
      properties.Remove("TabIndex");
      properties.Remove("userAutoScrollMinSize");
      properties.Remove("vscrollVisible");

      // The base filtering runs after the removals, so it works on the reduced set.
      base.PreFilterProperties(properties);
    }

  }
}
