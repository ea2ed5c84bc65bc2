namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting
{
	/// <summary>
	/// The answer to one checked link; 0 when no answer came.
	/// </summary>
	public sealed class LinkCheckResult
	{
		public string Url { get; set; }

		public int StatusCode { get; set; }

		public string Error { get; set; }

		public bool IsBad => StatusCode == 0 || StatusCode >= 400;
	}
}
