/*
 * Gives a project its layout and variant through a locator: the one kept in the project's context
 * when it belongs to this same project, else a new default locator.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Tools
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public static class WebProjectLayoutAndVariantExtensions
	{
		/// <summary>The project's layout, through the locator of its context (see <see cref="LayoutAndVariantLocatorBase.GetLayout"/>).</summary>
		public static Layout GetLayout(this WebProject project, bool throwIfNotFound = false)
		{
			return getLocator(project).GetLayout(throwIfNotFound);
		}

		/// <summary>The project's variant (see <see cref="LayoutAndVariantLocatorBase.GetVariant"/>).</summary>
		public static LayoutVariant GetVariant(this WebProject project, bool fallBackToFirst = true)
		{
			return getLocator(project).GetVariant(fallBackToFirst);
		}

		private static LayoutAndVariantLocatorBase getLocator(WebProject project)
		{
			var locator = project.Context?.LayoutAndVariantLocator;
			// The Project check keeps a locator set up for another project from answering; in that
			// case a new default locator is built on every call, and none is kept between calls.
			return locator != null && locator.Project == project ? locator : new DefaultLayoutAndVariantLocator(project);
		}
	}
}
