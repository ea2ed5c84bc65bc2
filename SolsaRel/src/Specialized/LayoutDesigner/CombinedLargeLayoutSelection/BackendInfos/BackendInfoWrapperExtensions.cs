/*
 * Compares two layout wrappers, treating null as empty and matching only on Index; State, Tag and
 * UnderlyingInfo are ignored, so WasChanged always returns the opposite of IsEqualTo.
 */
using System.Linq;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos
	{
	internal static class BackendInfoWrapperExtensions
		{
		public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
			{
			if (IsEmpty(before) && IsEmpty(after))
				return false;
			if (IsEmpty(before) || IsEmpty(after))
				return true;

			return before.Index != after.Index;
			}

		private static bool IsEmpty(this BackendLayoutWrapper one)
			{
			return one == null;
			}

		public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
			{
			if (IsEmpty(one) && IsEmpty(two))
				return true;
			if (IsEmpty(one) || IsEmpty(two))
				return false;

			return (one.Index == two.Index);
			}
		}
	}
