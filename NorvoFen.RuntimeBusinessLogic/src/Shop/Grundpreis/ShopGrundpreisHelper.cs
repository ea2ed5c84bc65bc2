namespace NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis
{
	using System;
	using System.Linq;

	public static class ShopGrundpreisHelper
	{
		/// <summary>The unit groups; a unit price is given per 1 kg, 1 l, 1 m, 1 m² or 1 piece.</summary>
		public static ShopGrundpreisUnitGroup[] GetGroups()
		{
			return new[]
			{
				new ShopGrundpreisUnitGroup(1m, @"kg", new ShopGrundpreisUnit(@"mg", 0.001m), new ShopGrundpreisUnit(@"g", 1m), new ShopGrundpreisUnit(@"kg", 1000m)),
				new ShopGrundpreisUnitGroup(1m, @"l", new ShopGrundpreisUnit(@"ml", 1m), new ShopGrundpreisUnit(@"cl", 10m), new ShopGrundpreisUnit(@"l", 1000m)),
				new ShopGrundpreisUnitGroup(1m, @"m", new ShopGrundpreisUnit(@"mm", 1m), new ShopGrundpreisUnit(@"cm", 10m), new ShopGrundpreisUnit(@"m", 1000m)),
				new ShopGrundpreisUnitGroup(1m, @"m²", new ShopGrundpreisUnit(@"cm²", 1m), new ShopGrundpreisUnit(@"m²", 10000m)),
				new ShopGrundpreisUnitGroup(1m, @"Stück", new ShopGrundpreisUnit(@"Stück", 1m))
			};
		}

		/// <summary>The group holding the unit (case ignored); null for an unknown unit.</summary>
		public static ShopGrundpreisUnitGroup GetGroupOf(string unit)
		{
			return GetGroups().FirstOrDefault(g => g.Units.Any(u => string.Equals(u.Unit, unit, StringComparison.OrdinalIgnoreCase)));
		}
	}
}
