/*
 * Carries the settings for one URL entry: flags that choose which inputs are offered, plus the
 * URL, target, no-follow and attribute values passed in and out. The default constructor turns on
 * every flag except CanEnterMoreHtmlAttributes. The copy constructor runs that default and then
 * copies every property from the other instance, so any new property has to be added there as
 * well.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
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

			this.CanEnterMoreHtmlAttributes = false;
		}

		/// <summary>
		/// A null argument throws a NullReferenceException on the first property read.
		/// </summary>
		public UrlEnterInformation(UrlEnterInformation other)
			: this()
		{
			this.ForbiddenPageID = other.ForbiddenPageID;
			this.HasNoLinkButton = other.HasNoLinkButton;

			// url bits & pieces
			this.CanEnterExternalUrl = other.CanEnterExternalUrl;
			this.CanEnterNoFollow = other.CanEnterNoFollow;
			this.CanEnterLinkTarget = other.CanEnterLinkTarget;

			this.CanSelectFileAssets = other.CanSelectFileAssets;
			this.CanSelectImageAssets = other.CanSelectImageAssets;
			this.CanSelectLinkAssets = other.CanSelectLinkAssets;
			this.CanSelectArticles = other.CanSelectArticles;
			this.CanEnterAdditionalQueryString = other.CanEnterAdditionalQueryString;
			this.CanSelectPages = other.CanSelectPages;

			this.CanEnterMoreHtmlAttributes = other.CanEnterMoreHtmlAttributes;

			this.Url = other.Url;
			this.Target = other.Target;
			this.NoFollow = other.NoFollow;
			this.ReturnSameWindowAsTargetSelf = other.ReturnSameWindowAsTargetSelf;
			this.AdditionalHtmlAttributes = other.AdditionalHtmlAttributes;
		}

		/// <summary>
		/// The default constructor leaves this at 0.
		/// </summary>
		public int ForbiddenPageID { get; set; }

		public bool HasNoLinkButton { get; set; }

		public bool CanEnterMoreHtmlAttributes { get; set; }

		#region url boxes

		public bool CanEnterExternalUrl { get; set; }

		public bool CanEnterNoFollow { get; set; }
		public bool CanEnterLinkTarget { get; set; }

		public bool CanSelectFileAssets { get; set; }
		public bool CanSelectImageAssets { get; set; }
		public bool CanSelectLinkAssets { get; set; }
		public bool CanSelectArticles { get; set; }
		public bool CanEnterAdditionalQueryString { get; set; }
		public bool CanSelectPages { get; set; }

		#endregion url boxes

		#region input/output fields

		public string Url { get; set; }
		public string Target { get; set; }
		public bool NoFollow { get; set; }
		public bool ReturnSameWindowAsTargetSelf { get; set; }
		public string AdditionalHtmlAttributes { get; set; }

		#endregion
	}
}
