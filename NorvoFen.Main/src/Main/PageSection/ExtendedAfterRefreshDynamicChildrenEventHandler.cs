namespace NorvoFen.Main.Main.PageSection
{
	/// <summary>
	/// Handler.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">Args.</param>
	public delegate void ExtendedAfterRefreshDynamicChildrenEventHandler(object sender, ExtendedAfterRefreshDynamicChildrenEventArgs e);
}
