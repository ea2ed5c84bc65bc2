namespace NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The web fonts the project's pages use: the families of its variant's font items (items
	/// whose editor is "Zeta.FontFamilySelection") that are not among the layout's preset fonts, which every
	/// browser has.
	/// </summary>
	public class ActuallyUsedFontsController
	{
		private readonly WebProject _project;

		public ActuallyUsedFontsController(WebProject project)
		{
			_project = project;
		}

		public IEnumerable<string> GetAllWebFontsThatNeedToBeIncluded(IEnumerable<string> additionalFamilies = null, bool distinct = true)
		{
			var layout = _project.GetLayout(false);
			var families = new List<string>();
			if (layout != null)
			{
				var variant = _project.GetVariant(true);
				foreach (var item in layout.Configuration.Items.Where(i => string.Equals(i.EditorTypeName, @"Zeta.FontFamilySelection", StringComparison.OrdinalIgnoreCase)))
				{
					string value = null;
					var family = variant != null && variant.Values.TryGetValue(item.UniqueID ?? string.Empty, out value) ? value : item.DefaultValue;
					if (!string.IsNullOrWhiteSpace(family))
					{
						families.Add(family.Trim());
					}
				}

				families.RemoveAll(f => layout.Configuration.PresetFontNames.Contains(f, StringComparer.OrdinalIgnoreCase));
			}

			if (additionalFamilies != null)
			{
				families.AddRange(additionalFamilies.Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => f.Trim()));
			}

			return distinct ? families.Distinct(StringComparer.OrdinalIgnoreCase).ToList() : families;
		}
	}
}
