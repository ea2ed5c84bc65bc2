/*
 * Builds the web server's rewrite rules from the page addresses stored in the project's settings,
 * and writes them as one file into the render output folder. Generate reads the rewriting settings
 * and returns at once when rewriting is off. Otherwise it takes each page's address from
 * UrlRewritingInitialDBFiller.GetAll, turns each page ID into the page's relative file path, and
 * writes either an Apache rule or an IIS rule per address. After a successful write it stamps
 * LatestBuildDate into the project's settings.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting.Rendering
{
	using System;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Gui;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Writes the web server's rewrite rules (".htaccess" for Apache, "web.config" for IIS) that
	/// lead each page's readable address (<see cref="UrlRewritingInitialDBFiller"/>) to its file.
	/// <see cref="LatestBuildDate"/> remembers when they were written; reset, the next build writes
	/// them again.
	/// </summary>
	public sealed class UrlRewritingRenderingGenerator
	{
		private const string LatestBuildDateName = UrlRewritingSettings.Prefix + @"LatestBuildDate";

		private readonly WebProject _project;
		private readonly IRenderGui _gui;
		private readonly Cancelable _cancelable;

		public UrlRewritingRenderingGenerator(WebProject project, IRenderGui gui, Cancelable cancelable, StoreInformation storeInformation)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
			_gui = gui;
			_cancelable = cancelable;
		}

		/// <summary>When the rules were last written; <see cref="DateTime.MinValue"/> for never.</summary>
		public DateTime LatestBuildDate
		{
			get
			{
				// An empty or missing setting reads as DateTime.MinValue; a stored value is parsed
				// with RoundtripKind, so the local or UTC kind written by the "o" format comes
				// back unchanged.
				var text = _project.ReadSetting(LatestBuildDateName);
				return string.IsNullOrEmpty(text)
					? DateTime.MinValue
					: DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			}
			set => _project.WriteSetting(LatestBuildDateName, value.ToString(@"o", CultureInfo.InvariantCulture));
		}

		/// <summary>Writes the rules into the output folder when rewriting is on; returns the file written, else null.</summary>
		public ZlpFileInfo Generate()
		{
			var settings = new UrlRewritingSettings(_project);
			// With rewriting off nothing is written, and any earlier rules file in the output
			// folder stays as it is.
			if (!settings.IsActive) return null;

			var urls = UrlRewritingInitialDBFiller.GetAll(_project);
			var text = new StringBuilder();
			ZlpFileInfo file;
			var outputFolder = RenderEngine.GetOutputFolderPath(_project);

			// Every server type other than Apache, which leaves IIS, takes the else branch and
			// gets a web.config.
			if (settings.ServerType == UrlRewritingServerType.Apache)
			{
				file = outputFolder.CombineFile(@".htaccess");
				text.AppendLine(@"RewriteEngine On");
				// Ordering by address with ordinal comparison gives the same file text on every
				// build for the same addresses.
				foreach (var pair in urls.OrderBy(p => p.Value, StringComparer.Ordinal))
				{
					// Cancellation is checked once per rule, so a cancelled build throws before
					// the file is written.
					_cancelable?.CheckThrowCancel();
					var target = pageFile(pair.Key);
					// Addresses whose page is no longer found are skipped, so they get no rule.
					if (target == null) continue;
					// For the address "about-us" and the page file "about/index.html" this writes
					// RewriteRule ^about-us/?$ about/index.html [L], which matches the address
					// with or without a trailing slash.
					text.AppendLine($@"RewriteRule ^{pair.Value}/?$ {target} [L]");
				}
			}
			else
			{
				file = outputFolder.CombineFile(@"web.config");
				text.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
				text.AppendLine(@"<configuration><system.webServer><rewrite><rules>");
				foreach (var pair in urls.OrderBy(p => p.Value, StringComparer.Ordinal))
				{
					_cancelable?.CheckThrowCancel();
					var target = pageFile(pair.Key);
					if (target == null) continue;
					text.AppendLine($@"<rule name=""{pair.Value}"" stopProcessing=""true""><match url=""^{pair.Value}/?$"" /><action type=""Rewrite"" url=""{target}"" /></rule>");
				}
				text.AppendLine(@"</rules></rewrite></system.webServer></configuration>");
			}

			// The whole text is written in one go and replaces any earlier file of the same name.
			ZlpIOHelper.WriteAllText(file.FullName, text.ToString());
			_gui?.Log($"Wrote the URL rewrite rules '{file.Name}'.");
			// The timestamp is set only after the write went through.
			LatestBuildDate = DateTime.Now;
			return file;
		}

		private string pageFile(int pageID)
		{
			var page = _project.PageManager.GetPageByID(pageID);
			// Backslashes in the relative file path become forward slashes, the separator used in
			// URLs.
			return page == null ? null : RenderEngine.GetPageFileRelativePath(page).Replace('\\', '/');
		}
	}
}
