using System.Windows.Forms;

namespace NorvoFen.Main.ServerBackend.ViewModels
{
	/// <summary>
	/// Model.
	/// </summary>
	public sealed class HighLevelVerifyCredentialsResult
	{
		/// <summary>
		/// Project token if returned.
		/// </summary>
		public string ProjectToken { get; set; }

		/// <summary>
		/// Project name if returned.
		/// </summary>
		public string ProjectName { get; set; }

		/// <summary>
		/// Force or not.
		/// </summary>
		public bool Force { get; set; }

		/// <summary>
		/// Force message.
		/// </summary>
		public string ForceMessage { get; set; }

		/// <summary>
		/// Dialog result.
		/// </summary>
		public DialogResult DialogResult { get; set; } = DialogResult.None;
	}
}
