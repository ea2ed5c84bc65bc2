namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using NorvoFen.CommonInterfaces;

	/// <summary>Containers, paragraphs, columns and articles carry their own CSS class and inline style.</summary>
	public abstract partial class WebPageContentEntity : ICssProps
	{
	}
}
