using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos
{
	/// <summary>
	/// Contains the result of a hit test on the layout bar.
	/// </summary>
	internal class HitTestResult
	{
		public BackendLayoutWrapper Layout { get; set; }
	}

	internal static class HitTestResultExtensions
	{
		public static bool IsOnLayout(this HitTestResult one)
		{
			return one?.Layout != null;
		}

		public static bool IsOnAny(this HitTestResult one)
		{
			return one?.Layout != null;
		}
	}
}
