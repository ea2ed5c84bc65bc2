namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The locator while the layout designer edits working copies: the layout is the working copy,
	/// its variants are those in the designer's temporary layouts tree
	/// (&lt;tree&gt;\&lt;layout&gt;\variants\&lt;variant&gt;), then those of the layout itself.
	/// </summary>
	public class AlternativeLocationLayoutAndVariantLocator : LayoutAndVariantLocatorBase
	{
		private readonly ZlpDirectoryInfo _alternativeFolder;
		private readonly Ref<Layout> _layout;
		private readonly Ref<LayoutVariant> _variant;

		public AlternativeLocationLayoutAndVariantLocator(ZlpDirectoryInfo alternativeFolder, WebProject project,
			Ref<Layout> layout, Ref<LayoutVariant> variant)
			: base(project)
		{
			_alternativeFolder = alternativeFolder;
			_layout = layout;
			_variant = variant;
		}

		public override Layout GetLayout(bool throwIfNotFound)
		{
			var layout = _layout?.Value ?? new DefaultLayoutAndVariantLocator(Project).GetLayout(false);
			if (layout == null && throwIfNotFound)
			{
				throw new LayoutNotFoundException(Project, Project?.SettingsLayout.LayoutFolderName);
			}

			return layout;
		}

		protected override List<LayoutVariant> ReadAllVariants(Layout layout)
		{
			var result = ScopedVariantReadController.ReadVariantsBeside(_alternativeFolder, layout, FolderScope.Memory);

			result.AddRange(new ScopedVariantReadController(null).ReadAllVariants(layout)
				.Where(v => result.All(r => !string.Equals(r.FolderNameIntelligent, v.FolderNameIntelligent, StringComparison.OrdinalIgnoreCase))));

			// The working copy stands for its own folder.
			var working = _variant?.Value;
			if (working != null)
			{
				var i = result.FindIndex(v => string.Equals(v.FolderNameIntelligent, working.FolderNameIntelligent, StringComparison.OrdinalIgnoreCase));
				if (i >= 0)
				{
					result[i] = working;
				}
			}

			return result;
		}
	}
}
