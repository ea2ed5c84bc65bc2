/*
 * Holds settings and initial values for entering a link. Capability flags say which ways of
 * choosing or refining a URL are offered, and Url, Target, NoFollow and AdditionalHtmlAttributes
 * give the starting values. The default constructor turns every capability on except
 * CanEnterMoreHtmlAttributes. The copy constructor runs the default one first and then overwrites
 * every property from the source, so a copy matches the source field for field.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputs.Link
{
	public sealed class UrlEnterInformation
	{
		public UrlEnterInformation()
		{
			this.HasNoLinkButton = true;
			this.CanSelectPages = true;
			this.CanSelectArticles = true;
			this.CanSelectLinkAssets = true;
			this.CanEnterExternalUrl = true;
			this.CanEnterNoFollow = true;
			this.CanEnterLinkTarget = true;
			this.CanSelectFileAssets = true;
			this.CanSelectImageAssets = true;
			this.CanEnterAdditionalQueryString = true;

			// This is the only capability that is off by default, so a caller must enable it
			// explicitly.
			this.CanEnterMoreHtmlAttributes = false;
		}

		/// <summary>
		/// The source must not be null, because its properties are read directly.
		/// </summary>
		public UrlEnterInformation(UrlEnterInformation other) : this()
		{
			this.ForbiddenPageID = other.ForbiddenPageID;
			this.HasNoLinkButton = other.HasNoLinkButton;
			this.CanEnterExternalUrl = other.CanEnterExternalUrl;
			this.CanEnterNoFollow = other.CanEnterNoFollow;
			this.CanEnterLinkTarget = other.CanEnterLinkTarget;
			this.CanSelectFileAssets = other.CanSelectFileAssets;
			this.CanSelectImageAssets = other.CanSelectImageAssets;
			this.CanSelectLinkAssets = other.CanSelectLinkAssets;
			this.CanSelectArticles = other.CanSelectArticles;
			this.CanSelectPages = other.CanSelectPages;
			this.CanEnterAdditionalQueryString = other.CanEnterAdditionalQueryString;
			this.CanEnterMoreHtmlAttributes = other.CanEnterMoreHtmlAttributes;

			this.Url = other.Url;
			this.Target = other.Target;
			this.NoFollow = other.NoFollow;
			this.AdditionalHtmlAttributes = other.AdditionalHtmlAttributes;
		}

		/// <summary>
		/// Neither constructor sets this to anything other than the source's value, so a fresh
		/// instance holds 0.
		/// </summary>
		public int ForbiddenPageID { get; set; }

		public bool HasNoLinkButton { get; set; }

		public bool CanEnterMoreHtmlAttributes { get; set; } // für Bilder-Bereich ausgeblendet

		public bool CanEnterExternalUrl { get; set; }

		public bool CanEnterNoFollow { get; set; }

		public bool CanEnterLinkTarget { get; set; }

		public bool CanSelectFileAssets { get; set; }

		public bool CanSelectImageAssets { get; set; }

		public bool CanSelectLinkAssets { get; set; }

		public bool CanSelectArticles { get; set; }

		public bool CanEnterAdditionalQueryString { get; set; }

		public bool CanSelectPages { get; set; }

		public string Url { get; set; }

		public string Target { get; set; }

		public bool NoFollow { get; set; }

		public string AdditionalHtmlAttributes { get; set; }
	}
}
