namespace NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure
{
	using System.Globalization;

	public static class ShopHelper
	{
		/// <summary>An amount of money with two decimals in the program's number format, e.g. "1.234,50".</summary>
		public static string FormatCurrency(decimal amount)
		{
			return amount.ToString(@"N2", CultureInfo.CurrentCulture);
		}
	}
}
