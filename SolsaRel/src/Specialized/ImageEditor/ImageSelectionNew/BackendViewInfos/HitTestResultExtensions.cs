/*
 * Null-safe hit test checks; both extensions return true only for a non-null result whose Layout
 * is set.
 */
namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos
{
	internal static class HitTestResultExtensions
	{
		public static bool IsOnLayout(this HitTestResult one)
		{
			return one != null && one.Layout != null;
		}

		public static bool IsOnAny(this HitTestResult one)
		{
			return one != null && one.Layout != null;
		}
	}
}
