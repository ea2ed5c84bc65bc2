namespace NorvoFen.RuntimeBase.Model
{
	/// <summary>
	/// An object that may stand for "nothing" (an empty page, article, asset).
	/// </summary>
	public interface IEmpty
	{
		bool IsEmpty { get; }
	}

	public static class EmptyHelper
	{
		/// <summary>
		/// True for null and for an object that is empty.
		/// </summary>
		public static bool IsNullOrEmpty(this IEmpty o)
		{
			return o == null || o.IsEmpty;
		}
	}
}
