namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

	/// <summary>A row of the articles grid (picture, name, number, price, active), in the default legal entity's language.</summary>
	public class ShopArticleViewModel
	{
		public ShopArticleViewModel(ShopArticleModel model)
		{
			Model = model;
		}

		public ShopArticleModel Model { get; }

		public string Name { get; set; }
		public string Number { get; set; }
		public string Price { get; set; }
		public bool IsActive { get; set; }
		public string FilterSearchString { get; set; }

		/// <summary>The article's preview picture, made when the grid first shows it.</summary>
		[JsonIgnore]
		public Image Image => _image ?? (_image = ImageFetch?.Invoke());

		[JsonIgnore]
		public Func<Image> ImageFetch { get; set; }

		private Image _image;

		/// <summary>Takes the values of the (changed) model again.</summary>
		public void RefillViewModel(ShopContext context)
		{
			var entity = new ShopLegalEntityController(context).GetDefaultEntity();
			var language = entity == null ? Model.Languages.FirstOrDefault() : Model.GetLanguage(entity.LanguageCode, context, true);

			Name = language?.Name;
			Number = Model.Number;
			Price = (ShopHelper.FormatCurrency(language?.Price ?? 0m) + @" " + entity?.CurrencyCode).TrimEnd();
			IsActive = Model.IsActive;
			FilterSearchString = Name + @" " + Number + @" " + language?.ShortDescription;

			_image = null;
			ImageFetch = () =>
			{
				var result = Model.GetPreviewImageIntelligent(context, null);
				return result.Image;
			};
		}
	}

	/// <summary>The rows of the articles grid.</summary>
	public class ShopArticleViewModelCollection : BindingList<ShopArticleViewModel>
	{
		public ShopArticleViewModelCollection(IList<ShopArticleViewModel> list) : base(list)
		{
		}
	}

	/// <summary>A row of an article's variants grid: the chosen option values and the price.</summary>
	public class ShopArticleVariantViewModel
	{
		public ShopArticleVariantViewModel(ShopArticleVariantModel model)
		{
			Model = model;
		}

		public ShopArticleVariantModel Model { get; }

		/// <summary>The option values, in the order of the options, e.g. "rot, XL".</summary>
		public string Options { get; set; }

		public string Price { get; set; }
		public string Number => Model.Number;
		public bool IsActive => Model.IsActive;
	}

	/// <summary>An option of an article as listed.</summary>
	public class ShopArticleOptionViewModel
	{
		public ShopArticleOptionViewModel(ShopArticleOptionModel model)
		{
			Model = model;
		}

		public ShopArticleOptionModel Model { get; }
		public string Name { get; set; }

		/// <summary>The option's values, e.g. "rot, grün, blau".</summary>
		public string Values { get; set; }

		public override string ToString()
		{
			return Name ?? string.Empty;
		}
	}

	/// <summary>An option value as listed and chosen (its name is shown).</summary>
	public class ShopArticleOptionValueViewModel
	{
		public ShopArticleOptionValueViewModel(ShopArticleOptionValueModel model)
		{
			Model = model;
		}

		public ShopArticleOptionValueModel Model { get; }
		public string Name { get; set; }

		public override string ToString()
		{
			return Name ?? string.Empty;
		}
	}

	/// <summary>An attribute set as listed and chosen (its name is shown).</summary>
	public class ShopArticleAttributeSetViewModel
	{
		public ShopArticleAttributeSetViewModel(ShopArticleAttributeSetModel model)
		{
			Model = model;
		}

		public ShopArticleAttributeSetModel Model { get; }
		public string Name { get; set; }

		public override string ToString()
		{
			return Name ?? string.Empty;
		}
	}

	/// <summary>A row of an attribute set's attributes grid (name, kind).</summary>
	public class ShopArticleAttributeViewModel
	{
		public ShopArticleAttributeViewModel(ShopArticleAttributeModel model)
		{
			Model = model;
		}

		public ShopArticleAttributeModel Model { get; }
		public string Name { get; set; }
		public string Type { get; set; }
	}

	/// <summary>A picture of an article as listed.</summary>
	public class ShopArticleImageViewModel
	{
		public ShopArticleImageViewModel(ShopArticleImageModel model)
		{
			Model = model;
		}

		public ShopArticleImageModel Model { get; }
	}
}
