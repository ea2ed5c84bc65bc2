namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	/// <summary>How the width or height of an article style's editor dialog is given.</summary>
	public enum DialogSizeType
	{
		Pixel,
		Percent
	}

	/// <summary>How an article style's editor dialog lays out its fields.</summary>
	public enum DialogLayoutMode
	{
		Classic,
		Flat,
		Fixed,
		Growing
	}
}
