namespace NorvoFen.Main.Main.ArticleContentOperations.AddArticle
{
	/// <summary>
	/// AddArticle: Bewegungsrichtung im Api.
	/// </summary>
	internal enum AddArticleDirection
	{
		/// <summary>
		/// None.
		/// </summary>
		None,

		/// <summary>
		/// Richtung oben.
		/// </summary>
		Top,

		/// <summary>
		/// Richtung rechts.
		/// </summary>
		Right,

		/// <summary>
		/// Richtung unten.
		/// </summary>
		Bottom,

		/// <summary>
		/// Richtung links.
		/// </summary>
		Left,
	} // enum AddArticleDirection
}
