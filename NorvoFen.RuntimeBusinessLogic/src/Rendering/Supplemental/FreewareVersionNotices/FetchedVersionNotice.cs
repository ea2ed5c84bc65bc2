namespace NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices
{
	/// <summary>
	/// The notice that a site made with the freeware edition carries: a link template and the
	/// anchor texts and link targets to choose from, each with its weight.
	/// </summary>
	public sealed class FetchedVersionNotice
	{
		public string AnchorTemplate { get; set; }

		public AnchorText[] AnchorTexts { get; set; }

		public LinkDestination[] LinkDestinations { get; set; }
	}

	public sealed class AnchorText
	{
		public string Text { get; set; }

		public bool NoFollow { get; set; }

		public int Count { get; set; }

		/// <summary>The link target of this text, null for one of <see cref="FetchedVersionNotice.LinkDestinations"/>.</summary>
		public string Url { get; set; }
	}

	public sealed class LinkDestination
	{
		public string Url { get; set; }

		public int Count { get; set; }
	}

	/// <summary>
	/// Fetches the current notice from the backend; null when it cannot.
	/// </summary>
	public interface IFreewareVersionNoticeFetcher
	{
		FetchedVersionNotice Fetch();
	}
}
