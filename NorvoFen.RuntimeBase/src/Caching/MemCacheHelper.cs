namespace NorvoFen.RuntimeBase.Caching
{
	public static class MemCacheHelper
	{
		/// <summary>
		/// A key for the in-memory cache made of the parts (see EltaTor's MemCacheHelper, which does the work).
		/// </summary>
		public static string MakeKey(params object[] parts)
		{
			return EltaTor.Common.InMemoryCaching.MemCacheHelper.MakeKey(parts);
		}
	}
}
