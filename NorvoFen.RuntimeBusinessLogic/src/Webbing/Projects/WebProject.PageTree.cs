namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;

	public partial class WebProject
	{
		private WebProjectSettingsDynamic _settingsDynamicUser;

		/// <summary>
		/// Free named values of the project that each Windows user keeps for himself (what the page
		/// tree and the preview remember); like <see cref="SettingsDynamic"/>, in the project's database.
		/// </summary>
		public WebProjectSettingsDynamic SettingsDynamicUser =>
			_settingsDynamicUser ??= new WebProjectSettingsDynamic(this, @"DynamicUser." + Environment.UserName + @".");
	}
}
