namespace NorvoFen.RuntimeBase.Sys
{
	using System;

	/// <summary>Disposing of objects that may not be there.</summary>
	public static class DisposeExtensions
	{
		/// <summary>Disposes the object, if there is one.</summary>
		public static void CheckDispose(this IDisposable disposable)
		{
			disposable?.Dispose();
		}
	}
}
