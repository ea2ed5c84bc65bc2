namespace NorvoFen.RuntimeGui.ExtendedWebBrowser
{
	/// <summary>
	/// Hides parts of a document that the HTML editor would change (scripts, placeholders)
	/// before it edits the document, and puts them back afterwards.
	/// </summary>
	public interface ISpecialsProtector
	{
		string Protect(string html);

		string Unprotect(string html);
	}
}
