namespace NorvoFen.RuntimeBusinessLogic.Webbing.OpenGraph
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What a page shows when it is shared (og:title, og:description, og:image).</summary>
	public sealed class OpenGraphValuesModel
	{
		public string Title { get; set; }

		public string Description { get; set; }

		/// <summary>The image asset's ID as text; null for none.</summary>
		public string ImageOid { get; set; }

		/// <summary>Whether the image is set on this page itself (not taken from a page above it).</summary>
		public bool OwnsImage { get; set; }
	}

	/// <summary>
	/// Reads and writes the Open Graph values of a page (or project folder): they are attributes
	/// of the page that its child pages inherit, so a project folder's values count for all its
	/// pages that set none.
	/// </summary>
	public sealed class OpenGraphHelper
	{
		public const string TitleAttributeName = @"og_title";
		public const string DescriptionAttributeName = @"og_description";
		public const string ImageAttributeName = @"og_image";

		private readonly WebProject _project;

		public OpenGraphHelper(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		public OpenGraphValuesModel GetValues(WebPage page)
		{
			var manager = _project.AttributeManager;
			var image = manager.GetAttributeByName(page, ImageAttributeName);
			return new OpenGraphValuesModel
			{
				Title = manager.GetAttributeByName(page, TitleAttributeName)?.Value,
				Description = manager.GetAttributeByName(page, DescriptionAttributeName)?.Value,
				ImageOid = image?.Value,
				OwnsImage = image != null && image.PageID == page.ID
			};
		}

		/// <summary>Stores the values on the page; an empty value removes the page's own one, so the one from above counts again.</summary>
		public void SetValues(OpenGraphValuesModel values, WebPage page)
		{
			setValue(page, TitleAttributeName, values.Title);
			setValue(page, DescriptionAttributeName, values.Description);
			setValue(page, ImageAttributeName, values.ImageOid);
		}

		private void setValue(WebPage page, string name, string value)
		{
			var own = _project.AttributeManager.GetAttributes(page).FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
			if (string.IsNullOrEmpty(value))
			{
				own?.Delete();
				return;
			}

			if (own == null)
			{
				own = new WebAttribute(page) { Name = name, CategoryName = WebAttribute.StandardCategoryName, Entail = true };
			}
			if (own.Value != value)
			{
				own.Value = value;
				own.Store(StoreInformation.All);
			}
		}
	}
}
