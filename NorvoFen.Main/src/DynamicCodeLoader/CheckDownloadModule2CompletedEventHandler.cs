namespace NorvoFen.Main.DynamicCodeLoader
{
	/// <summary>
	/// Aufruf-Event.
	/// </summary>
	/// <param name="sender">sender.</param>
	/// <param name="e">e.</param>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
	public delegate void CheckDownloadModule2CompletedEventHandler(object sender, CheckDownloadModule2CompletedEventArgs e);
}
