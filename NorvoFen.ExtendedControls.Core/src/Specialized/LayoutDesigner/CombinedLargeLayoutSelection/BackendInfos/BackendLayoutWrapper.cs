/*
 * Pairs each layout info with its strip position, a free tag and the hover and selection flags
 * that painting and hit testing read.
 */
using System.Diagnostics;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos
{
	/// <summary>
	/// Wraps the layout info into a structure the LayoutSelectRootControl can understand.
	/// </summary>
	[DebuggerDisplay("Layout index = {Index}")]
	internal sealed class BackendLayoutWrapper
	{
		public BaseLayoutInfo UnderlyingInfo { get; set; }

		/// <summary>
		/// Set by AddLayouts to the wrapper's array position. Equality checks and tile positions
		/// rely on it.
		/// </summary>
		public int Index { get; set; }

		public object Tag { get; set; }

		/// <summary>
		/// Hover and Selected flags are set and cleared by the hit-test controller and by
		/// SelectLayoutByIndex.
		/// </summary>
		public ItemState State { get; set; }
	}
}
