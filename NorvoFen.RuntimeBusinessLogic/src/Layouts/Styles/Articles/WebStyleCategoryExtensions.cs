namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;

	public static class WebStyleCategoryExtensions
	{
		/// <summary>The root category of the internal name (case ignored); null when there is none.</summary>
		public static WebStyleRootCategory GetByInternalName(this IEnumerable<WebStyleRootCategory> categories, string internalName)
		{
			return categories?.FirstOrDefault(c => string.Equals(c.InternalName, internalName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The sub category of the internal name (case ignored); null when there is none.</summary>
		public static WebStyleChildCategory GetByInternalName(this IEnumerable<WebStyleChildCategory> categories, string internalName)
		{
			return categories?.FirstOrDefault(c => string.Equals(c.InternalName, internalName, StringComparison.OrdinalIgnoreCase));
		}
	}
}
