namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	public partial class WebPage
	{
		/// <summary>The name of the attribute that holds the language of the page's content.</summary>
		public const string LanguageAttributeName = @"language";

		/// <summary>
		/// The two-letter language of the page's content ("de", "en"): the "language" attribute that
		/// counts for the page (its own, a folder's above it or the project's); null when none is set.
		/// </summary>
		public string Language2
		{
			get
			{
				var value = WebProject?.AttributeManager.GetAttributeByName(this, LanguageAttributeName)?.Value;
				return string.IsNullOrEmpty(value) ? null : value.Trim().ToLowerInvariant();
			}
		}
	}
}
