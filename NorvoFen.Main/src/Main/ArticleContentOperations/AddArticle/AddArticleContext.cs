namespace NorvoFen.Main.Main.ArticleContentOperations.AddArticle
{
	/// <summary>
	/// Einfüge-Kontext als Enum.
	/// </summary>
	internal enum AddArticleContext
	{
		/// <summary>
		/// Direkt am Objekt.
		/// </summary>
		Article,

		/// <summary>
		/// Im Absatz durch Cursorplatzierung.
		/// </summary>
		Paragraph,

		/// <summary>
		/// Innerhalb einer Spalte.
		/// </summary>
		Column,

		/// <summary>
		/// Innerhalb einer Bereichsspalte.
		/// </summary>
		Area,
	} // enum AddArticleContext
}
