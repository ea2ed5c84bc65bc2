namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor
{
	/// <summary>
	/// Marks a control whose legal entity switches work apart from those outside it
	/// (see LegalEntitySwitchControl.InternalDropDowns).
	/// </summary>
	public interface ILegalEntityCumulationWalledGarden
	{
	}
}
