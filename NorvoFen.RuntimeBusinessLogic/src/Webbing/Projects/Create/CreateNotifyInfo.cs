namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create
{
	/// <summary>How far creating a project is, as the wizard's progress page shows it.</summary>
	public class CreateNotifyInfo
	{
		public string ProgressText { get; set; }

		public string FooterText { get; set; }
	}
}
