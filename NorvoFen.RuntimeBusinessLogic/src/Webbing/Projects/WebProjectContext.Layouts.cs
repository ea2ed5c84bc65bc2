namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;

	public partial class WebProjectContext
	{
		/// <summary>Finds the layout and variant of the project; null for the default locator.</summary>
		public LayoutAndVariantLocatorBase LayoutAndVariantLocator { get; set; }
	}
}
