/*
 * Carries one selectable layout, its Index, state, tag and underlying info, between the painters,
 * hit testing and view-info code.
 */
using System.Diagnostics;
using EltaTor.Common;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos
	{
	[DebuggerDisplay("Layout index = {Index}")]
	internal sealed class BackendLayoutWrapper
		{
		public BaseLayoutInfo UnderlyingInfo { get; set; }
		/// <summary>
		/// Drives both horizontal placement in OneLayoutViewInfo and equality in
		/// BackendInfoWrapperExtensions.
		/// </summary>
		public int Index { get; set; }
		public object Tag { get; set; }
		public ItemState State { get; set; }
		}
	}
