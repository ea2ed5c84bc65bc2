namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets
{
	/// <summary>The kind of an asset and of the categories that group it; kept in the [Type] columns.</summary>
	public enum AssetType
	{
		Image = 1,
		File = 2
	}
}
