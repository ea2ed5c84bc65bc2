namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import
{
	/// <summary>How far importing a website is: the stage (of all stages) and the current step.</summary>
	public class NotifyInfo
	{
		public string ProgressText { get; set; }

		public string StageText { get; set; }

		public int Stage { get; set; }

		public int OfStage { get; set; }
	}

	/// <summary>As <see cref="NotifyInfo"/>, with the line under the progress.</summary>
	public class ImportNotifyInfo : NotifyInfo
	{
		public string FooterText { get; set; }
	}
}
