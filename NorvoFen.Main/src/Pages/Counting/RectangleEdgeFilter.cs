namespace NorvoFen.Main.Pages.Counting
{
	/// <summary>
	/// Filter.
	/// </summary>
	[System.Flags]
	public enum RectangleEdgeFilter
	{
		/// <summary>
		/// Keine.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// Oben links.
		/// </summary>
		TopLeft = 0x1,

		/// <summary>
		/// Oben rechts.
		/// </summary>
		TopRight = 0x2,

		/// <summary>
		/// Unten links.
		/// </summary>
		BottomLeft = 0x4,

		/// <summary>
		/// Unten rechts.
		/// </summary>
		BottomRight = 0x8,

		/// <summary>
		/// Alle.
		/// </summary>
		All = TopLeft | TopRight | BottomLeft | BottomRight,
	} // enum RectangleEdgeFilter
}
