/*
 * Compares two possibly null wrappers by Index alone, and WasChanged always returns the opposite
 * of IsEqualTo.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos
{
	internal static class BackendInfoWrapperExtensions
	{
		/// <summary>
		/// Two nulls count as unchanged and one null as changed. Otherwise only the indices are
		/// compared, so two different wrappers with the same Index count as unchanged.
		/// </summary>
		public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
		{
			if (isEmpty(before) && isEmpty(after))
			{
				return false;
			}
			if (isEmpty(before) || isEmpty(after))
			{
				return true;
			}

			return before.Index != after.Index;
		}

		private static bool isEmpty(BackendLayoutWrapper one)
		{
			return one == null;
		}

		public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
		{
			if (isEmpty(one) && isEmpty(two))
			{
				return true;
			}
			if (isEmpty(one) || isEmpty(two))
			{
				return false;
			}

			return one.Index == two.Index;
		}
	}
}
