namespace NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis
{
	/// <summary>
	/// A calculated unit price: Value1 in Unit1 (the currency) per Value2 Unit2 (the base quantity),
	/// e.g. 12.50 EUR per 1 kg. Empty when the inputs do not allow a calculation.
	/// </summary>
	public class ShopCalculatedGrundpreis
	{
		public decimal? Value1 { get; set; }
		public string Unit1 { get; set; }
		public decimal? Value2 { get; set; }
		public string Unit2 { get; set; }

		/// <summary>The unit price as shown, e.g. "12,50 EUR / 1 kg"; empty when not calculated.</summary>
		public string Formatted { get; set; }
	}
}
