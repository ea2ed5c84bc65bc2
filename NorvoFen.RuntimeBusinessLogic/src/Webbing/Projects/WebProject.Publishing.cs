namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Publishing;

	public partial class WebProject
	{
		/// <summary>
		/// Forgets what was sent to the web server (e.g. after everything was removed from it), so
		/// that the next publishing sends the whole website again and the website counts as never published.
		/// </summary>
		public void MarkAsNeverPublished()
		{
			PublishFileOperationManager.ClearCacheAll(this);
			WasEverPublished = false;
		}
	}
}
