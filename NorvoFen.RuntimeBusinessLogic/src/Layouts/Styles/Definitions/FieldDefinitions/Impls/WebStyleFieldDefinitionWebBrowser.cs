/*
 * Declares the field that shows a web page in the editor. Both constructors fix FieldType to
 * StyleFieldType.WebBrowser, and two GetInitialUri overloads turn InitialUri into a Uri, one of
 * them resolving a relative address inside the project's folder.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A web page shown in the editor (an online module).</summary>
	public class WebStyleFieldDefinitionWebBrowser : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionWebBrowser()
		{
			FieldType = StyleFieldType.WebBrowser;
		}

		/// <summary>
		/// Passes the style to the base, then sets the same field type.
		/// </summary>
		public WebStyleFieldDefinitionWebBrowser(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.WebBrowser;
		}

		public string InitialUri { get; set; }

		public bool SendOnlineModuleEvents { get; set; }

		/// <summary>
		/// Null for a null or empty InitialUri; any other text goes straight to the Uri
		/// constructor.
		/// </summary>
		public Uri GetInitialUri()
		{
			return string.IsNullOrEmpty(InitialUri) ? null : new Uri(InitialUri);
		}

		/// <summary>The start address; a relative one is taken within the project's folder.</summary>
		public Uri GetInitialUri(WebProject project)
		{
			if (string.IsNullOrEmpty(InitialUri) || project?.BaseFolderPath == null || Uri.IsWellFormedUriString(InitialUri, UriKind.Absolute))
			{
				return GetInitialUri();
			}

			// Joins the folder and the relative address as a file path; a base of "C:\Proj" and
			// "modules\index.html" gives a file Uri for "C:\Proj\modules\index.html".
			return new Uri(ZlpPathHelper.Combine(project.BaseFolderPath.FullName, InitialUri));
		}
	}
}
