namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google
{
	/// <summary>
	/// One web font of the Google fonts directory, by its family name.
	/// </summary>
	public sealed partial class GoogleFontModel
	{
		public string Family { get; set; }
	}
}
