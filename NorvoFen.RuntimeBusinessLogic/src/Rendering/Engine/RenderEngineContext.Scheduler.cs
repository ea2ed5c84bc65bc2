namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;

	public partial class RenderEngineContext
	{
		/// <summary>Finds the layout and variant of the project being rendered.</summary>
		public LayoutAndVariantLocatorBase LayoutAndVariantLocator { get; set; }
	}
}
