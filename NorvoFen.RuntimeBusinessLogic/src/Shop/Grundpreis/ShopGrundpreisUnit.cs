namespace NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis
{
	/// <summary>A unit of measure and how many of its group's smallest unit it holds.</summary>
	public class ShopGrundpreisUnit
	{
		public ShopGrundpreisUnit(string unit, decimal factor)
		{
			Unit = unit;
			Factor = factor;
		}

		public string Unit { get; }
		public decimal Factor { get; }
	}
}
