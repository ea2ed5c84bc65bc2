namespace NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting
{
	using System;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>The web server software whose rewrite rules the website gets.</summary>
	public enum UrlRewritingServerType
	{
		/// <summary>Rules in a "web.config".</summary>
		IIS,

		/// <summary>Rules in a ".htaccess".</summary>
		Apache
	}

	/// <summary>
	/// Whether the website's pages are reached by readable addresses ("/about-us") that the web
	/// server rewrites to the page files; kept in the project's database, read when made,
	/// <see cref="Store"/> writes them.
	/// </summary>
	public sealed class UrlRewritingSettings
	{
		internal const string Prefix = @"UrlRewriting.";

		private readonly WebProject _project;

		public UrlRewritingSettings(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
			IsActive = ConvertHelper.ToBoolean(project.ReadSetting(Prefix + nameof(IsActive)), false);
			Enum.TryParse(project.ReadSetting(Prefix + nameof(ServerType)), out UrlRewritingServerType serverType);
			ServerType = serverType;
		}

		public bool IsActive { get; set; }

		public UrlRewritingServerType ServerType { get; set; }

		public void Store()
		{
			_project.WriteSetting(Prefix + nameof(IsActive), IsActive.ToString());
			_project.WriteSetting(Prefix + nameof(ServerType), ServerType.ToString());
		}
	}
}
