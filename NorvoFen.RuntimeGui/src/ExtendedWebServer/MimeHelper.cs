namespace NorvoFen.RuntimeGui.ExtendedWebServer
{
	using System.Web;

	/// <summary>The content types of the files the program's web servers send.</summary>
	public static class MimeHelper
	{
		/// <summary>The content type of a file extension (with or without its dot).</summary>
		public static string MapFileExtensionToMimeType(string extension)
		{
			extension = (extension ?? string.Empty).TrimStart('.');
			return MimeMapping.GetMimeMapping(@"file." + extension);
		}
	}
}
