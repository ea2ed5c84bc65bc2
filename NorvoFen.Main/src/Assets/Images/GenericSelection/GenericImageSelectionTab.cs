using System;

namespace NorvoFen.Main.Assets.Images.GenericSelection
{
	/// <summary>
	/// The tabs of the image selection dialog; combined to say which ones are shown.
	/// </summary>
	[Flags]
	public enum GenericImageSelectionTab
	{
		None = 0,
		Computer = 1,
		Online = 2,
		Imported = 4,
		Unsplash = 8,
		All = Computer | Online | Imported | Unsplash
	}
}
