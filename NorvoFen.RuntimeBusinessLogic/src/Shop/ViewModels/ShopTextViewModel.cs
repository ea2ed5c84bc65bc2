namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>A row of the shop texts grid: the text's name and its value in the default legal entity's language.</summary>
	public class ShopTextViewModel
	{
		public ShopTextViewModel(ShopTextModel model, ShopContext context)
		{
			Model = model;
			Refill(context);
		}

		public ShopTextModel Model { get; }

		public string Name => Model.Info?.Name ?? Model.Key;

		public string Value { get; private set; }

		public string FilterSearchString => Name + @" " + Value;

		public void Refill(ShopContext context)
		{
			var code = new ShopLegalEntityController(context).GetDefaultEntity()?.LanguageCode;
			Value = Model.GetValueIntelli(code, context);
		}
	}
}
