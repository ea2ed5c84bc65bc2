namespace EltaTor.Tools.Miscellaneous
{
	/// <summary>
	/// Turns a local file path into the URL under which a web server serves it.
	/// </summary>
	public interface ILocalFilePathToHttpUrlMapper
	{
		string MapLocalFilePathToHttpUrl(string localFilePath, string absoluteUrl);
	}
}
