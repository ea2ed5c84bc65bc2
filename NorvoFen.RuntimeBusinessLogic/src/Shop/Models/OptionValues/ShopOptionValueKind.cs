namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues
{
	/// <summary>What kind of value a shop option holds, and so with which dialog it is edited.</summary>
	public enum ShopOptionValueKind
	{
		TextSingleLine,
		TextMultiLinePlain,
		TextMultiLineHtml,
		Integer,
		Boolean,
		SelectList,
		ImageAsset,
		Password
	}
}
