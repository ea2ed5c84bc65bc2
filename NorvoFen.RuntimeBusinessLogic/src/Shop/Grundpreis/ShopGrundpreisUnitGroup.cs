namespace NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis
{
	/// <summary>Units that convert into each other (weight, volume, ...), and the base quantity offered first.</summary>
	public class ShopGrundpreisUnitGroup
	{
		public ShopGrundpreisUnitGroup(decimal defaultSelectBasiseinheitValue, string defaultSelectBasiseinheitUnit, params ShopGrundpreisUnit[] units)
		{
			DefaultSelectBasiseinheitValue = defaultSelectBasiseinheitValue;
			DefaultSelectBasiseinheitUnit = defaultSelectBasiseinheitUnit;
			Units = units;
		}

		public ShopGrundpreisUnit[] Units { get; }
		public string DefaultSelectBasiseinheitUnit { get; }
		public decimal DefaultSelectBasiseinheitValue { get; }
	}
}
