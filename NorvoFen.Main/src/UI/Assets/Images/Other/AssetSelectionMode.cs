/*
 * How many assets a picker lets the user select: none, one or several.
 */
namespace NorvoFen.Main.Assets.Images.Other
{
	public enum AssetSelectionMode
	{
		None,
		SingleSelect,
		MultiSelect,
	}
}
