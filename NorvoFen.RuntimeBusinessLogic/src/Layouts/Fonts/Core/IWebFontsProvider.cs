namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;

	/// <summary>
	/// The web fonts a project can use.
	/// </summary>
	public interface IWebFontsProvider
	{
		IEnumerable<GoogleFontModel> AllFonts { get; }
	}
}
