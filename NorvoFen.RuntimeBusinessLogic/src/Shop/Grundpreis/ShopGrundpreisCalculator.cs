namespace NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis
{
	using System;
	using System.Linq;

	public static class ShopGrundpreisCalculator
	{
		/// <summary>
		/// The price per base quantity of an item whose price is for the given quantity, e.g. 3.00 for
		/// 250 g gives 12.00 per 1 kg. Quantities must be above zero and both units of one group;
		/// otherwise the result is empty.
		/// </summary>
		public static ShopCalculatedGrundpreis CalculateGrundpreis(decimal preis, string currencyCode,
			decimal masseinheitValue, string masseinheitUnit, decimal basiseinheitValue, string basiseinheitUnit)
		{
			var group = ShopGrundpreisHelper.GetGroupOf(masseinheitUnit);
			var masse = group?.Units.FirstOrDefault(u => string.Equals(u.Unit, masseinheitUnit, StringComparison.OrdinalIgnoreCase));
			var basis = group?.Units.FirstOrDefault(u => string.Equals(u.Unit, basiseinheitUnit, StringComparison.OrdinalIgnoreCase));
			if (masse == null || basis == null || masseinheitValue <= 0m || basiseinheitValue <= 0m)
			{
				return new ShopCalculatedGrundpreis { Formatted = string.Empty };
			}

			var value = Math.Round(preis / (masseinheitValue * masse.Factor) * (basiseinheitValue * basis.Factor), 2, MidpointRounding.AwayFromZero);
			return new ShopCalculatedGrundpreis
			{
				Value1 = value,
				Unit1 = currencyCode,
				Value2 = basiseinheitValue,
				Unit2 = basis.Unit,
				Formatted = $@"{value:N2} {currencyCode} / {basiseinheitValue:0.###} {basis.Unit}"
			};
		}
	}
}
