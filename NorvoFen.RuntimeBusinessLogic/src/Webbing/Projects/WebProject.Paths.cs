namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	public partial class WebProject
	{
		private static readonly Regex MacroRegex = new Regex(@"\$\((\w+)\)", RegexOptions.Compiled);

		/// <summary>
		/// Expands the project's path macros ("$(WebProjectFolder)", "$(WebOutputBaseFolder)",
		/// "$(WebPreviewBaseFolder)" ...) in a path, URL or command line. A macro the project does not
		/// know stays as written.
		/// </summary>
		public string CompletePaths(string text)
		{
			return CompletePaths(text, null, null);
		}

		/// <summary>
		/// As <see cref="CompletePaths(string)"/>, and with a page also its path below the output
		/// ("$(PageRelativeOutputPathVirtual)", "$(PageRelativePreviewPathVirtual)").
		/// </summary>
		public string CompletePaths(string text, WebPage page, StoreInformation storeInformation)
		{
			if (string.IsNullOrEmpty(text) || text.IndexOf(@"$(", StringComparison.Ordinal) < 0) return text;

			var macros = getPathMacros(page);
			return MacroRegex.Replace(text, m => macros.TryGetValue(m.Groups[1].Value, out var value) ? value : m.Value);
		}

		private Dictionary<string, string> getPathMacros(WebPage page)
		{
			var outputFolder = RenderEngine.GetOutputFolderPath(this).FullName;

			var macros = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				[@"WebProjectFolder"] = BaseFolderPath.FullName,
				[@"ProjectDir"] = BaseFolderPath.FullName,
				[@"WebOutputBaseFolder"] = outputFolder,
				[@"WebPreviewBaseFolder"] = SettingsOutput.GetPreviewBaseFolder().FullName,
				[@"WebOutputBaseFolderVirtual"] = outputFolder.Replace('\\', '/'),
				[@"WebTitle"] = SettingsGeneral.Title,
				[@"WebProjectName"] = SettingsGeneral.Title,
				[@"PersonalFolder"] = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
				[@"WindowsUserName"] = Environment.UserName,
				[@"WindowsUserDomainName"] = Environment.UserDomainName,
				[@"WindowsMachineName"] = Environment.MachineName
			};

			// The host's preview web server serves the preview folder (internal) and the output folder (external).
			var previewServer = Context?.PreviewOutputWebServerEnvironment;
			if (previewServer != null)
			{
				macros[@"PreviewWebServerUrl"] = previewServer.InternalPreviewBaseFullAbsoluteUrl?.TrimEnd('/');
				macros[@"OutputWebServerUrl"] = previewServer.ExternalPreviewBaseFullAbsoluteUrl?.TrimEnd('/');
				macros[@"ExternalPreviewWebServerRootUrl"] = previewServer.ExternalPreviewBaseFullRootAbsoluteUrl?.TrimEnd('/');
			}

			if (page != null)
			{
				var pagePath = RenderEngine.GetPageFileRelativePath(page).Replace('\\', '/');
				macros[@"PageRelativeOutputPathVirtual"] = pagePath;
				macros[@"PageRelativePreviewPathVirtual"] = pagePath;
			}

			return macros;
		}
	}
}
