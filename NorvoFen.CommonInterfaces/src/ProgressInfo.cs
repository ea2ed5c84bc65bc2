namespace NorvoFen.CommonInterfaces
{
	/// <summary>
	/// How far a long running job is: a text, and the position out of a count (0 of 0 when unknown).
	/// </summary>
	public sealed class ProgressInfo
	{
		public string Text { get; set; }

		public int Position { get; set; }

		public int Count { get; set; }

		/// <summary>The article the reported item belongs to (e.g. a broken link found in it); 0 for none.</summary>
		public int ArticleID { get; set; }

		/// <summary>What was found about the item (e.g. why a link is broken).</summary>
		public string Description { get; set; }
	}
}
