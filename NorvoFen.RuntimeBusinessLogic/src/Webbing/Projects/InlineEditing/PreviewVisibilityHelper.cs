/*
 * Keeps a project's main-window inline-editing mode as text in its dynamic settings; reading falls
 * back to Normal when nothing usable is stored.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.InlineEditing
{
	using System;

	/// <summary>
	/// The inline-editing mode of a project's main window, remembered with the project.
	/// </summary>
	public sealed class PreviewVisibilityHelper
	{
		private const string SettingName = @"MainWindowInlineEditingMode";

		private readonly WebProject _project;

		public PreviewVisibilityHelper(WebProject project)
		{
			_project = project ?? throw new ArgumentNullException(nameof(project));
		}

		public MainWindowInlineEditingMode Mode
		{
			get
			{
				var text = _project.SettingsDynamic.RetrieveValue(SettingName);
				// Numeric text such as "7" also parses, so IsDefined rejects numbers that name no
				// member; missing text gives Normal too.
				return Enum.TryParse(text, out MainWindowInlineEditingMode mode) &&
					   Enum.IsDefined(typeof(MainWindowInlineEditingMode), mode)
					? mode
					: MainWindowInlineEditingMode.Normal;
			}
			set => _project.SettingsDynamic.PersistValue(SettingName, value.ToString());
		}
	}
}
