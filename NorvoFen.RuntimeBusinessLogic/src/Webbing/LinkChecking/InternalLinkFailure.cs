namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking
{
	/// <summary>Why a link to an object of the project ("oid://page/…") is broken; the program words it for the result list.</summary>
	public enum InternalLinkFailure
	{
		ImageNotFound,
		FileNotFound,
		PageNotFound,
		PageInactive,
		ArticleNotFound,
		ArticleInactive,

		/// <summary>A template's link to a page ("oid://{template}.page/…").</summary>
		TemplatePageNotFound,
		TemplatePageInactive
	}
}
