namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Finds the layout and the variant a project uses.</summary>
	public abstract class LayoutAndVariantLocatorBase
	{
		protected LayoutAndVariantLocatorBase(WebProject project)
		{
			Project = project;
		}

		/// <summary>The project whose layout is looked for.</summary>
		public WebProject Project { get; set; }

		/// <summary>
		/// The project's layout. With <paramref name="throwIfNotFound"/> a layout that the
		/// project names and no folder holds throws <see cref="LayoutNotFoundException"/>; else it
		/// gives null.
		/// </summary>
		public abstract Layout GetLayout(bool throwIfNotFound);

		/// <summary>The variants of a layout.</summary>
		protected abstract System.Collections.Generic.List<LayoutVariant> ReadAllVariants(Layout layout);

		/// <summary>
		/// The project's variant of its layout. When the project names none (or one the layout
		/// lacks), <paramref name="fallBackToFirst"/> gives the layout's first variant, else null.
		/// </summary>
		public LayoutVariant GetVariant(bool fallBackToFirst)
		{
			var layout = GetLayout(false);
			if (layout == null)
			{
				return null;
			}

			var variant = GetVariantByFolderName(layout, Project?.SettingsLayout.VariantFolderName);
			return variant ?? (fallBackToFirst ? ReadAllVariants(layout).FirstOrDefault() : null);
		}

		/// <summary>The variant of the located layout, when its folder name is <paramref name="layoutFolderName"/>; else null.</summary>
		public LayoutVariant GetVariantByFolderName(string layoutFolderName, string folderName)
		{
			var layout = GetLayout(false);
			return layout != null && string.Equals(layout.FolderNameIntelligent, layoutFolderName, StringComparison.OrdinalIgnoreCase)
				? GetVariantByFolderName(layout, folderName)
				: null;
		}

		/// <summary>The variant of a layout with the given folder name; null when it has none of that name.</summary>
		public LayoutVariant GetVariantByFolderName(Layout layout, string folderName)
		{
			if (layout == null || string.IsNullOrEmpty(folderName))
			{
				return null;
			}

			return ReadAllVariants(layout).FirstOrDefault(
				v => string.Equals(v.FolderNameIntelligent, folderName, StringComparison.OrdinalIgnoreCase));
		}
	}
}
