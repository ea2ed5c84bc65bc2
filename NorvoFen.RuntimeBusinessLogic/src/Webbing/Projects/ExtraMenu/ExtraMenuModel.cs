namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ExtraMenu
{
	/// <summary>One link of the extra menu (the small menu beside the main navigation).</summary>
	public sealed class ExtraMenuModel
	{
		public string Name { get; set; }

		public string Url { get; set; }

		public bool NoFollow { get; set; }

		/// <summary>The window the link opens in ("_blank" ...); null for the same.</summary>
		public string Target { get; set; }
	}
}
