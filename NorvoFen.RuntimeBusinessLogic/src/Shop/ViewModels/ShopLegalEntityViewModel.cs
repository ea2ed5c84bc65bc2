namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>A legal entity as listed and switched between; two stand for the same entity when their ids match.</summary>
	public class ShopLegalEntityViewModel
	{
		public ShopLegalEntityViewModel(ShopLegalEntityModel model)
		{
			Model = model;
		}

		public ShopLegalEntityModel Model { get; }

		public string Name => Model.Name;
		public string LanguageCode => Model.LanguageCode;
		public string CurrencyCode => Model.CurrencyCode;

		public override bool Equals(object obj)
		{
			return obj is ShopLegalEntityViewModel other && other.Model.Id == Model.Id;
		}

		public override int GetHashCode()
		{
			return Model.Id.GetHashCode();
		}

		public override string ToString()
		{
			return $@"{Model.LanguageCode} ({Model.CurrencyCode})";
		}
	}
}
