using System;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend
{
	/// <summary>
	/// Raised before another layout gets selected; setting Cancel keeps the current one.
	/// </summary>
	public class SelectedLayoutChangingEventArgs : CancelEventArgs
	{
		public SelectedLayoutChangingEventArgs(int index, BaseLayoutInfo layoutInfo)
		{
			Index = index;
			LayoutInfo = layoutInfo;
		}

		public int Index { get; }

		public BaseLayoutInfo LayoutInfo { get; }
	}

	/// <summary>
	/// Raised after another layout got selected.
	/// </summary>
	public class SelectedLayoutChangedEventArgs : EventArgs
	{
		public SelectedLayoutChangedEventArgs(int index, BaseLayoutInfo layoutInfo)
		{
			Index = index;
			LayoutInfo = layoutInfo;
		}

		public int Index { get; }

		public BaseLayoutInfo LayoutInfo { get; }
	}
}
