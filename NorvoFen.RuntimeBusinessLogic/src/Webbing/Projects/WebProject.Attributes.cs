/*
 * Gives each project one attribute manager, made on first access and kept for later calls.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;

	public partial class WebProject
	{
		private WebAttributeManager _attributeManager;

		public WebAttributeManager AttributeManager => _attributeManager ?? (_attributeManager = new WebAttributeManager(this));
	}
}
