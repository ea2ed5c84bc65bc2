/*
 * Single-bit flags, so Selected and Hover can be set together as 0x03.
 */
using System;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos
{
	[Flags]
	internal enum ItemState
	{
		None = 0x00,
		Selected = 0x01,
		Hover = 0x02,
	}
}
