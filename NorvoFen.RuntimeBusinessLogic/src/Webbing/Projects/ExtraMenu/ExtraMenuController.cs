namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ExtraMenu
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using EltaTor.Common;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>
	/// The extra menu of a project: its links (for the whole project, or for one project folder of
	/// a multi-language project), whether it is shown, and whether it shows the language picker.
	/// Everything is kept in the project's database and written at once.
	/// </summary>
	public sealed class ExtraMenuController
	{
		private const string Prefix = @"ExtraMenu.";

		private readonly WebProject _project;

		public ExtraMenuController(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		/// <summary>Whether a language picker makes sense: the project has more than one project folder (language).</summary>
		public bool CanLanguageMenu => _project.PageManager.ProjectFolderCount() > 1;

		public bool WantExtraMenu
		{
			get => ConvertHelper.ToBoolean(_project.ReadSetting(Prefix + nameof(WantExtraMenu)), false);
			set => _project.WriteSetting(Prefix + nameof(WantExtraMenu), value.ToString());
		}

		public bool WantLanguageMenu
		{
			get => CanLanguageMenu && ConvertHelper.ToBoolean(_project.ReadSetting(Prefix + nameof(WantLanguageMenu)), false);
			set => _project.WriteSetting(Prefix + nameof(WantLanguageMenu), value.ToString());
		}

		/// <summary>The links of the project folder <paramref name="page"/>, or of the whole project with null.</summary>
		public List<ExtraMenuModel> GetModels(WebPage page)
		{
			var text = _project.ReadSetting(linksName(page));
			return string.IsNullOrEmpty(text)
				? new List<ExtraMenuModel>()
				: JsonConvert.DeserializeObject<List<ExtraMenuModel>>(text) ?? new List<ExtraMenuModel>();
		}

		public void SetModels(IEnumerable<ExtraMenuModel> models, WebPage page)
		{
			_project.WriteSetting(linksName(page), JsonConvert.SerializeObject((models ?? Enumerable.Empty<ExtraMenuModel>()).ToList()));
		}

		private static string linksName(WebPage page) =>
			page == null ? Prefix + @"Links" : Prefix + @"Links." + page.ID.ToString(CultureInfo.InvariantCulture);
	}
}
