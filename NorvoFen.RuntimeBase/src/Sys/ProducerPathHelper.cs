namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Text;
	using EltaTor.Common.IO;

	/// <summary>
	/// Paths and URLs (hands on to EltaTor's <see cref="PathHelper"/>).
	/// </summary>
	public static class ProducerPathHelper
	{
		public static string UrlEncode(this string text)
		{
			return PathHelper.UrlEncode(text);
		}

		public static string UrlDecode(this string text)
		{
			return text == null ? null : Uri.UnescapeDataString(text.Replace('+', ' '));
		}

		public static string UrlEncode(string text, PathHelper.UrlEncoding encoding, Encoding textEncoding)
		{
			return PathHelper.UrlEncode(text, encoding, textEncoding);
		}

		/// <summary>
		/// "file:///C:/a%20b/c.txt" gives "C:\a b\c.txt".
		/// </summary>
		public static string ConvertFileUrlToFilePath(string url)
		{
			return PathHelper.ConvertFileUrlToFilePath(url);
		}

		/// <summary>
		/// "C:\a b\c.txt" gives "file:///C:/a%20b/c.txt".
		/// </summary>
		public static string ConvertFilePathToFileUrl(string filePath)
		{
			return string.IsNullOrEmpty(filePath) ? filePath : new Uri(filePath).AbsoluteUri;
		}
	}
}
