namespace NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Gives every page of a project its readable address ("about-us") when URL rewriting is switched
	/// on for the first time; the addresses are kept in the project's database.
	/// </summary>
	public sealed class UrlRewritingInitialDBFiller
	{
		internal const string UrlPrefix = UrlRewritingSettings.Prefix + @"Url.";

		private readonly WebProject _project;

		public UrlRewritingInitialDBFiller(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		/// <summary>Whether rewriting is on and no page has its address yet.</summary>
		public bool MustFill => new UrlRewritingSettings(_project).IsActive && !GetAll(_project).Any();

		public void CheckFill(Cancelable cancelable)
		{
			if (!MustFill) return;

			var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var page in _project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All))
			{
				cancelable?.CheckThrowCancel();

				var slug = MakeSlug(page.NameOrTitle);
				if (string.IsNullOrEmpty(slug)) slug = @"page";
				var unique = slug;
				for (var i = 2; !used.Add(unique); i++)
				{
					unique = slug + @"-" + i.ToString(CultureInfo.InvariantCulture);
				}
				_project.WriteSetting(UrlPrefix + page.ID.ToString(CultureInfo.InvariantCulture), unique);
			}
		}

		/// <summary>The readable address of each page by its ID.</summary>
		public static Dictionary<int, string> GetAll(WebProject project)
		{
			var result = new Dictionary<int, string>();
			foreach (var pair in project.ReadSettings(UrlPrefix))
			{
				if (!string.IsNullOrEmpty(pair.Value) &&
				    int.TryParse(pair.Key.Substring(UrlPrefix.Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out var id))
				{
					result[id] = pair.Value;
				}
			}
			return result;
		}

		/// <summary>"Über uns!" becomes "ueber-uns".</summary>
		public static string MakeSlug(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return string.Empty;

			var s = text.Trim().ToLowerInvariant()
				.Replace(@"ä", @"ae").Replace(@"ö", @"oe").Replace(@"ü", @"ue").Replace(@"ß", @"ss");
			var result = new StringBuilder();
			foreach (var c in s.Normalize(NormalizationForm.FormD))
			{
				if (c >= 'a' && c <= 'z' || c >= '0' && c <= '9')
				{
					result.Append(c);
				}
				else if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark && result.Length > 0 && result[result.Length - 1] != '-')
				{
					result.Append('-');
				}
			}
			return result.ToString().Trim('-');
		}
	}
}
