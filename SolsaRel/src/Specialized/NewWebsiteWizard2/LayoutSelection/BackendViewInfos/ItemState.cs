/*
 * Single-bit flags that combine freely; hovering the select button of a selected item is Selected
 * | HoverSelectButton = 0x05.
 */
using System;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
	[Flags]
	internal enum ItemState
	{
		None = 0x00,
		Selected = 0x01,
		Hover = 0x02,
		HoverSelectButton = 0x04,
		PressedSelectButton = 0x08,
		HoverPreviewButton = 0x10,
		PressedPreviewButton = 0x20,
	}
}
