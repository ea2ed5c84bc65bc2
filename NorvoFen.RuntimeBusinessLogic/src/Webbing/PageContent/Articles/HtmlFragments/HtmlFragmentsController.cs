namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.HtmlFragments
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The HTML fragments the HTML editor offers to insert: the ".html"/".htm" files of the
	/// "HtmlFragments" folders of the project, of its layout and of the user's storage folder (in this
	/// order; a file name found earlier hides the same name later). A fragment's title is the file's
	/// &lt;title&gt;, else its file name; its HTML is the &lt;body&gt; content, else the whole file.
	/// </summary>
	public class HtmlFragmentsController
	{
		public const string FolderName = @"HtmlFragments";

		private readonly IGlobalFolderEnvironment _globalFolderEnvironment;
		private readonly WebProject _project;

		public HtmlFragmentsController(IGlobalFolderEnvironment globalFolderEnvironment, WebProject project)
		{
			_globalFolderEnvironment = globalFolderEnvironment;
			_project = project;
		}

		public HtmlFragment[] GetFragments()
		{
			var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			var result = new List<HtmlFragment>();
			foreach (var folder in getFolders().Where(f => f != null && f.Exists))
			{
				foreach (var file in folder.GetFiles()
					.Where(f => f.Extension.Equals(@".html", StringComparison.OrdinalIgnoreCase) ||
					            f.Extension.Equals(@".htm", StringComparison.OrdinalIgnoreCase))
					.OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
				{
					if (names.Add(file.NameWithoutExtension))
					{
						result.Add(HtmlFragment.FromText(file.NameWithoutExtension, File.ReadAllText(file.FullName)));
					}
				}
			}

			return result.ToArray();
		}

		private IEnumerable<ZlpDirectoryInfo> getFolders()
		{
			if (_project != null && _project.IsLoaded)
			{
				yield return _project.BaseFolderPath.CombineDirectory(FolderName);

				var layout = (_project.Context.LayoutAndVariantLocator ?? new DefaultLayoutAndVariantLocator(_project)).GetLayout(false);
				if (layout != null)
				{
					yield return layout.BaseFolderPath.CombineDirectory(FolderName);
				}
			}

			var storage = _globalFolderEnvironment?.FolderStorageManager;
			if (storage != null)
			{
				yield return storage.CurrentUserStorageBaseFolderPath.CombineDirectory(FolderName);
			}
		}
	}

	/// <summary>One HTML fragment of <see cref="HtmlFragmentsController"/>.</summary>
	public class HtmlFragment
	{
		private static readonly Regex TitleRegex = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex BodyRegex = new Regex(@"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		public string Title { get; set; }

		public string Html { get; set; }

		internal static HtmlFragment FromText(string fileTitle, string text)
		{
			var title = TitleRegex.Match(text);
			var body = BodyRegex.Match(text);
			return new HtmlFragment
			{
				Title = title.Success && title.Groups[1].Value.Trim().Length > 0 ? System.Net.WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : fileTitle,
				Html = (body.Success ? body.Groups[1].Value : text).Trim()
			};
		}
	}
}
