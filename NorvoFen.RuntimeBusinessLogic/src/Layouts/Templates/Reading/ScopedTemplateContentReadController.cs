namespace NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading;

	/// <summary>Reads article styles and their item templates from the style folders of all scopes.</summary>
	public class ScopedTemplateContentReadController
	{
		private readonly FolderScopeSearchContext _context;

		public ScopedTemplateContentReadController(FolderScopeSearchContext context)
		{
			_context = context;
		}

		/// <summary>Where it reads: the project, its layout and variant, and the scopes.</summary>
		public FolderScopeSearchContext Context => _context;

		/// <summary>The style of a name from the first scope that has it; null when none has.</summary>
		public WebArticleStyle GetArticleStyle(string styleName)
		{
			if (string.IsNullOrEmpty(styleName))
			{
				return null;
			}

			return new ScopedStylesReadController(_context).ReadAllArticleStyles(false, false, false).AllStyles
				.Select(s => s.Style)
				.FirstOrDefault(s => string.Equals(s.Name, styleName, StringComparison.OrdinalIgnoreCase));
		}
	}
}
