namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	/// <summary>The headline of an article: its text and how it is shown.</summary>
	public class HeadlineInformation
	{
		public string Text { get; set; }

		public string Align { get; set; }

		public string Level { get; set; }

		public string Color { get; set; }
	}

	/// <summary>Whether a change is shown in the preview right away.</summary>
	public enum NotifyMode
	{
		Normal,
		Live
	}

	/// <summary>How a selection of articles is turned into the articles it means.</summary>
	public enum TypedSelectionMode
	{
		Normal,
		UnwindAll,
		RemoveExplicitChildren
	}
}
