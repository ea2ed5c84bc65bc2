/*
 * Public bit flags; an expanded, selected item is Selected | Expanded = 0x05.
 */
using System;

namespace SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos
{
	[Flags]
	public enum ItemState
	{
		None = 0x00,
		Selected = 0x01,
		Hover = 0x02,
		Expanded = 0x04,
	}
}
