/*
 * Compares layout and variant wrappers by index, treating null as an empty selection. For each
 * type, WasChanged returns the opposite of IsEqualTo.
 */
using System;
namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos
{
	internal static class BackendInfoWrapperExtensions
	{
		public static bool WasChanged(this BackendLayoutWrapper before, BackendLayoutWrapper after)
		{
			// Two nulls count as unchanged, and exactly one null counts as a change.
			if (before.IsEmpty() && after.IsEmpty())
				return false;
			if (before.IsEmpty() || after.IsEmpty())
				return true;
			return before.Index != after.Index;
		}
		private static bool IsEmpty(this BackendLayoutWrapper one)
		{
			return one == null;
		}
		public static bool IsEqualTo(this BackendLayoutWrapper one, BackendLayoutWrapper two)
		{
			if (one.IsEmpty() && two.IsEmpty())
				return true;
			if (one.IsEmpty() || two.IsEmpty())
				return false;
			return one.Index == two.Index;
		}





		public static bool WasChanged(this BackendVariantWrapper before, BackendVariantWrapper after)
		{
			if (before.IsEmpty() && after.IsEmpty())
				return false;
			if (before.IsEmpty() || after.IsEmpty())
				return true;
			// Variant indexes repeat across layouts, so variant 0 of layout 1 and variant 0 of
			// layout 2 differ only by Parent.Index. For this reason Parent must be set on both
			// wrappers.
			return before.Index != after.Index || before.Parent.Index != after.Parent.Index;
		}
		private static bool IsEmpty(this BackendVariantWrapper one)
		{
			return one == null;
		}
		public static bool IsEqualTo(this BackendVariantWrapper one, BackendVariantWrapper two)
		{
			if (one.IsEmpty() && two.IsEmpty())
				return true;
			if (one.IsEmpty() || two.IsEmpty())
				return false;
			return one.Index == two.Index && one.Parent.Index == two.Parent.Index;
		}
		public static BackendLayoutWrapper GetParent(this BackendVariantWrapper one)
		{
			// A null variant gives a null layout instead of throwing.
			return one?.Parent;
		}
	}
}
