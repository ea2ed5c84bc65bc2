namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;

	/// <summary>The CSS background of the simple background field (the same settings, edited in a drop-down).</summary>
	public class CssBackgroundImageSelectSimpleModel : CssBackgroundImageSelectModel
	{
	}
}
