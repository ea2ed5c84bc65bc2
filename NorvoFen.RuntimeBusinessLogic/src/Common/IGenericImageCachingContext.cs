namespace NorvoFen.RuntimeBusinessLogic.Common
{
	using System.Drawing;

	/// <summary>
	/// Keeps scaled preview pictures (e.g. the thumbnails of a list) while a list is shown, so that a
	/// picture is scaled once per source file state.
	/// </summary>
	public interface IGenericImageCachingContext
	{
		/// <summary>The scaled picture stored under the key; null if there is none or its source file changed since.</summary>
		Image GetScaledImageFromCache(string key, string sourceFilePath, bool loadWithColorProfile);

		void PutScaledImageToCache(string key, Image scaledImage);

		/// <summary>Forgets the pictures stored under the key (e.g. after the picture of an article changed).</summary>
		void Invalidate(string key);
	}
}
