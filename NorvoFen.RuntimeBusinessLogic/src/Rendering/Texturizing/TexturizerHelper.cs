namespace NorvoFen.RuntimeBusinessLogic.Rendering.Texturizing
{
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Reads and stores the typographic formatting of a project (a global attribute) and of a page
	/// (an attribute of the page; a page without one has the project's).
	/// </summary>
	public class TexturizerHelper
	{
		/// <summary>The name of the attribute that holds <see cref="TexturizerValuesModel.WantApply"/>.</summary>
		public const string AttributeName = @"texturize";

		private readonly WebProject _project;

		public TexturizerHelper(WebProject project)
		{
			_project = project;
		}

		/// <summary>The program offers the typographic formatting.</summary>
		public static bool IsEnabled => true;

		public TexturizerValuesModel GetValues()
		{
			return new TexturizerValuesModel
			{
				WantApply = ConvertHelper.ToBoolean(_project.AttributeManager.GetGlobalAttribute(AttributeName, @"false", true, true))
			};
		}

		public TexturizerValuesModel GetValues(WebPage page)
		{
			var attribute = _project.AttributeManager.GetAttributeByName(page, AttributeName);
			return attribute == null || string.IsNullOrEmpty(attribute.Value)
				? GetValues()
				: new TexturizerValuesModel { WantApply = ConvertHelper.ToBoolean(attribute.Value) };
		}

		public void SetValues(TexturizerValuesModel values)
		{
			_project.AttributeManager.SetGlobalAttributeIfModified(AttributeName, toValue(values));
		}

		public void SetValues(TexturizerValuesModel values, WebPage page)
		{
			var value = toValue(values);
			var attribute = _project.AttributeManager.GetAttributes(page).Find(a => string.Equals(a.Name, AttributeName, System.StringComparison.OrdinalIgnoreCase));
			if (attribute == null)
			{
				// A page that keeps the project's value needs no attribute of its own.
				if (value == toValue(GetValues(page))) return;
				attribute = new WebAttribute(page) { Name = AttributeName, CategoryName = WebAttribute.StandardCategoryName };
			}
			else if (attribute.Value == value)
			{
				return;
			}

			attribute.Value = value;
			attribute.Store();
		}

		private static string toValue(TexturizerValuesModel values)
		{
			return values.WantApply ? @"true" : @"false";
		}
	}
}
