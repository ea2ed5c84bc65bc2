namespace NorvoFen.Main.ServerBackend.ViewModels
{
	/// <summary>
	/// Model.
	/// </summary>
	internal class ProjectDownloadCheckResultModel
	{
		#region Properties

		/// <summary>
		/// Operation was cancelled or not.
		/// </summary>
		public bool WasCancelled { get; set; }

		/// <summary>
		/// Need to reload project.
		/// </summary>
		public bool NeedReloadProject { get; set; }

		/// <summary>
		/// Need to rebuild.
		/// </summary>
		public bool NeedRebuild { get; set; }

		#endregion
	}
}
