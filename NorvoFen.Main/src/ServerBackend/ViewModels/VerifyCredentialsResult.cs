namespace NorvoFen.Main.ServerBackend.ViewModels
{
	/// <summary>
	/// Model.
	/// </summary>
	public sealed class VerifyCredentialsResult
	{
		/// <summary>
		/// Valid or not.
		/// </summary>
		public bool Valid { get; set; }

		/// <summary>
		/// Can checkout repository.
		/// </summary>
		public bool CanCheckout { get; set; }

		/// <summary>
		/// Force or not.
		/// </summary>
		public bool Force { get; set; }

		/// <summary>
		/// Force message.
		/// </summary>
		public string ForceMessage { get; set; }

		/// <summary>
		/// Message if any.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Project token if returned.
		/// </summary>
		public string ProjectToken { get; set; }

		/// <summary>
		/// Project name if returned.
		/// </summary>
		public string ProjectName { get; set; }
	}
}
