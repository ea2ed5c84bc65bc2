namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	public static class ShopLegalEntityModelExtensions
	{
		/// <summary>A VAT rate offered for choice: from 0 % up to below 100 %.</summary>
		public static bool IsSelectableVatFactor(this decimal factor)
		{
			return factor >= 0m && factor < 1m;
		}
	}
}
