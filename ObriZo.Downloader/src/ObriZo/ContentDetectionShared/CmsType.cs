namespace ObriZo.ContentDetectionShared
{
	/// <summary>
	/// The systems that CmsTypeDetector tells apart.
	/// </summary>
	public enum CmsType
	{
		Unknown,
		Contao,
		Drupal,
		Jimdo,
		Joomla,
		Typo3,
		WebToDate,
		Siquando,
		WordPress,
		Webnode,
		HomepageBaukastenDe,
		Yola,
		Weebly,
		Ghost,
		IWeb,
		BuddyW,
		NorvoFen
	}
}
