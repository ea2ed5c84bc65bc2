namespace NorvoFen.Main.Main.ArticleContentOperations.DeleteArticle
{
	/// <summary>
	/// Ergebnis des Löschens.
	/// </summary>
	internal enum DeleteResult
	{
		/// <summary>
		/// Objekt wurde gelöscht.
		/// </summary>
		WasDeleted = 0,

		/// <summary>
		/// Abbruch durch User.
		/// </summary>
		WasCanceled = 1,

		/// <summary>
		/// Neue Objektauswahlaktivierung war nötig.
		/// </summary>
		WantGoto = 2,
	} // DeleteResult
}
