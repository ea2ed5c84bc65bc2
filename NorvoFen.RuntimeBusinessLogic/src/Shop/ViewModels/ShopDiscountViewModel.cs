namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>A row of the vouchers grid (code, amount, validity, active).</summary>
	public class ShopDiscountViewModel
	{
		private readonly ShopLegalEntityModel _defaultEntity;

		public ShopDiscountViewModel(ShopDiscountModel model, ShopLegalEntityModel defaultEntity)
		{
			Model = model;
			_defaultEntity = defaultEntity;
		}

		public ShopDiscountModel Model { get; }

		public string Code => Model.Code;
		public bool IsActive => Model.IsActive;

		/// <summary>The amount for the default legal entity with its unit: "5,00 EUR" or "10 %".</summary>
		public string AmountIntelli
		{
			get
			{
				var amount = Model.Languages.FirstOrDefault(l => l.LanguageCode == _defaultEntity?.LanguageCode)?.Amount ?? 0m;
				return Model.AmountMode == ShopAmountMode.Percentage
					? $@"{amount:0.##} %"
					: $@"{amount:N2} {_defaultEntity?.CurrencyCode}".TrimEnd();
			}
		}

		public DateTime? From => Model.LimitValidFrom ? Model.ValidFrom : null;
		public DateTime? Until => Model.LimitValidUntil ? Model.ValidUntil : null;
	}
}
