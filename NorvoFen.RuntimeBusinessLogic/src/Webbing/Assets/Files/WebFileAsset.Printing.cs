namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files
{
	using System.Globalization;
	using EltaTor.Tools.Text;

	public partial class WebFileAsset
	{
		/// <summary>The file's size as the lists show it ("12 KB"); empty when the file is missing.</summary>
		public string PrintableFileSize => FileExists ? FileSize.FormatFileSize() : string.Empty;

		/// <summary>The file's change date as the lists show it; empty when the file is missing.</summary>
		public string FormattedFileChangeDate => FileExists ? FileChangeDate.ToString(@"g", CultureInfo.CurrentCulture) : string.Empty;
	}
}
