namespace NorvoFen.Main.UI.Assets.Images.Other
{
	public enum AssetSelectionMode
	{
		None,
		SingleSelect,
		MultiSelect,
	}
}
