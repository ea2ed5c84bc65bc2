namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
	/// <summary>Sizes shared by the input controls of the article dialogs.</summary>
	internal static class ControlConstants
	{
		/// <summary>The height of a single-line input field (the designer's 28 pixels).</summary>
		public const int HeightLineSingleInputField = 28;
	}
}
