/*
 * Design-time support for the scrollable helper control: PreFilterProperties removes the layout,
 * name and tab-order properties and the scroll-state accessor names before the base filter runs,
 * so the designer cannot show or edit them.
 */
using System.Windows.Forms.Design;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
	public class WorkingAreaDesigner : ScrollableControlDesigner
	{
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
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
			base.PreFilterProperties(properties);
		}
	}
}
