namespace NorvoFen.Main.Tools.SearchAndReplace
{
	/// <summary>
	/// The replace dialog of the options actions. Until the older replace form (src/UI/Tools) is
	/// joined it is the search dialog: it finds the text in the chosen scope and hands back the
	/// page and article to go to (SelectedPageID/SelectedArticleID); it replaces nothing.
	/// </summary>
	public class ReplaceForm : SearchForm
	{
	}
}
