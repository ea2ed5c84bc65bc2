namespace NorvoFen.Main.UI.Upgrading
{
	/// <summary>
	/// A high level upgrade result.
	/// </summary>
	public sealed class HighLevelUpgradeResult
	{
	    /// <summary>
		/// Gets or sets a value indicating whether [web site must rebuild].
		/// </summary>
		/// <value><c>true</c> if [web site must rebuild]; otherwise, <c>false</c>.</value>
		public bool MustRebuild { get; set; }
	}
}
