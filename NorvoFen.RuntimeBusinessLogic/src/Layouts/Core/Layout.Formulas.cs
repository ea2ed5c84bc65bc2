namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.InlineLayoutEditing;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	public partial class Layout
	{
		/// <summary>The attribute of a layout item whose value is computed from other items' values.</summary>
		public const string FormulaAttributeName = @"formula";

		/// <summary>
		/// Computes the values of the layout items that have a formula (their "formula" attribute: a
		/// text with value macros <c>&lt;$= variant.value("id") $&gt;</c>) into the variant, so that
		/// they follow the values they are made of; a formula made of other formulas gets their new
		/// values.
		/// </summary>
		public void CalculateFormulas(LayoutVariant variant, ProfilerInfos profilerInfos)
		{
			if (variant == null)
			{
				return;
			}

			var items = Configuration.Items.Where(i => !string.IsNullOrEmpty(i.GetAttributeByName(FormulaAttributeName))).ToList();

			// As often as there are formulas, so that a chain of formulas settles.
			for (var round = 0; round < items.Count; round++)
			{
				var changed = false;
				foreach (var item in items)
				{
					var value = LayoutValExpansionHelper.ExpandValMacros(this, variant, item.GetAttributeByName(FormulaAttributeName));
					if (!variant.Values.TryGetValue(item.UniqueID, out var old) || old != value)
					{
						variant.Values[item.UniqueID] = value;
						changed = true;
					}
				}

				if (!changed)
				{
					break;
				}
			}
		}
	}
}
