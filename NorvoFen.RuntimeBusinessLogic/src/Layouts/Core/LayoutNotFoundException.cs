namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>The layout a project names is in none of the layout folders.</summary>
	[Serializable]
	public class LayoutNotFoundException : Exception
	{
		[NonSerialized]
		private readonly WebProject _webProject;

		public LayoutNotFoundException(WebProject webProject, string layoutName)
			: base(string.Format(@"The layout „{0}“ was not found.", layoutName))
		{
			_webProject = webProject;
			LayoutName = layoutName;
		}

		public WebProject WebProject => _webProject;

		public string LayoutName { get; }
	}
}
