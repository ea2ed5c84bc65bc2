/*
 * Turns the shop's article models (articles, variants, options, option values, attribute sets,
 * attributes and pictures) into the view models the editor lists. The variant, option and
 * option-value conversions fill names and prices in one legal entity's language, which is the
 * default entity's unless one is given. The file also picks the picture an article is shown with
 * and stores a picture's new position after reordering.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using EltaTor.Tools.Text;
	using NorvoFen.RuntimeBusinessLogic.Common;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using ZetaAsync;

	public static class ShopArticleModelExtensions
	{
		/// <summary>The picture an article is shown with, and whether the caller owns it.</summary>
		public sealed class PreviewImageIntelligentResult
		{
			public Image Image { get; set; }

			/// <summary>False for the shop's shared "no picture" image, which must stay.</summary>
			public bool CanCallerDispose { get; set; }
		}

		/// <summary>
		/// The article's first picture; else the picture of its first variant that has one; else the
		/// shop's "no picture" image.
		/// </summary>
		public static PreviewImageIntelligentResult GetPreviewImageIntelligent(this ShopArticleModel article, ShopContext context, IGenericImageCachingContext cachingContext)
		{
			// The article's own pictures come first, by OrderPosition, then the variants' pictures
			// in list order. A null list counts as empty.
			var oids = (article.Images ?? new List<ShopArticleImageModel>()).OrderBy(i => i.OrderPosition).Select(i => i.ImageOid)
				.Concat((article.Variants ?? new List<ShopArticleVariantModel>()).Select(v => v.ImageOid));

			// Empty object ids are skipped. An id whose asset is missing or yields no image falls
			// through to the next one, so the loop loads images only until the first one succeeds.
			foreach (var oid in oids.Where(o => !string.IsNullOrEmpty(o)))
			{
				var image = context.Project.AssetManager.GetImageAssetByObjectIDLazy(oid)?.GetImage(ImageFileVersion.FileVersion2);
				if (image != null)
				{
					return new PreviewImageIntelligentResult { Image = image, CanCallerDispose = true };
				}
			}

			// Also reached when the article has no pictures at all.
			return new PreviewImageIntelligentResult { Image = context.ShopImageNone, CanCallerDispose = false };
		}

		public static ShopArticleViewModel ToViewModel(this ShopArticleModel model, ShopContext context)
		{
			var viewModel = new ShopArticleViewModel(model);
			viewModel.RefillViewModel(context);
			return viewModel;
		}

		public static ShopArticleVariantViewModel ToViewModel(this ShopArticleVariantModel model, ShopContext context, bool withOptions)
		{
			// The default entity is looked up anew on each call. Without one, the language code is
			// null and the currency is empty, and TrimEnd then removes the space left after the
			// price.
			var entity = new ShopLegalEntityController(context).GetDefaultEntity();
			var code = entity?.LanguageCode;
			// A variant without a price in that language shows 0.
			var viewModel = new ShopArticleVariantViewModel(model)
			{
				Price = (ShopHelper.FormatCurrency(model.GetLanguage(code, context, true).Price ?? 0m) + @" " + entity?.CurrencyCode).TrimEnd()
			};
			if (withOptions)
			{
				var options = model.Article?.Options ?? new List<ShopArticleOptionModel>();
				// Values are ordered by the index of their option in the article's option list. A
				// value whose option is not found gets index -1 and so comes first, as do all
				// values when the variant has no Article set. The names are joined with ", ".
				viewModel.Options = string.Join(@", ", (model.OptionValues ?? new List<ShopArticleOptionValueModel>())
					.OrderBy(v => options.FindIndex(o => o.Id == v.ArticleOptionId))
					.Select(v => v.GetLanguage(code, context, true).Name));
			}
			return viewModel;
		}

		public static ShopArticleOptionViewModel ToViewModel(this ShopArticleOptionModel model, ShopContext context, ShopLegalEntityModel legalEntity = null, bool fallBackToDefault = true)
		{
			// A given entity's language wins. Otherwise the default entity's language is used, and
			// the code stays null if there is none.
			var code = legalEntity?.LanguageCode ?? new ShopLegalEntityController(context).GetDefaultEntity()?.LanguageCode;
			// The option's values are listed by OrderPosition, each in the same language as the
			// option's name.
			return new ShopArticleOptionViewModel(model)
			{
				Name = model.GetLanguage(code, context, fallBackToDefault).Name,
				Values = string.Join(@", ", (model.Values ?? new List<ShopArticleOptionValueModel>()).OrderBy(v => v.OrderPosition)
					.Select(v => v.GetLanguage(code, context, fallBackToDefault).Name))
			};
		}

		/// <summary>The value named in the given legal entity's language (none: the default one's).</summary>
		public static ShopArticleOptionValueViewModel ToViewModel(this ShopArticleOptionValueModel model, ShopContext context, ShopLegalEntityModel legalEntity, bool fallBackToDefault)
		{
			var code = legalEntity?.LanguageCode ?? new ShopLegalEntityController(context).GetDefaultEntity()?.LanguageCode;
			return new ShopArticleOptionValueViewModel(model) { Name = model.GetLanguage(code, context, fallBackToDefault).Name };
		}

		public static ShopArticleAttributeSetViewModel ToViewModel(this ShopArticleAttributeSetModel model, ShopContext context)
		{
			return new ShopArticleAttributeSetViewModel(model) { Name = model.GetLanguage(context).Name };
		}

		public static ShopArticleAttributeViewModel ToViewModel(this ShopArticleAttributeModel model, ShopContext context)
		{
			// Each alias carries the same description as the kind it equals, so the shown text
			// does not depend on which name the value resolves to.
			return new ShopArticleAttributeViewModel(model)
			{
				Name = model.GetLanguage(context).Name,
				Type = model.Type.GetEnumDescription(true)
			};
		}

		public static ShopArticleImageViewModel ToViewModel(this ShopArticleImageModel model, ShopContext context)
		{
			return new ShopArticleImageViewModel(model);
		}

		/// <summary>Stores the picture's new position (after the pictures of the article were reordered).</summary>
		public static void StoreOrderPosition(this ShopArticleImageModel model, OrderPositionStoreInformation information)
		{
			// Prefers a shop context passed in. Otherwise it creates one from the web project, and
			// it throws when neither is given.
			var context = information.ShopContext as ShopContext ??
				(information.WebProject as Webbing.Projects.WebProject)?.CreateShopContext() ??
				throw new ArgumentException(@"No shop context given.", nameof(information));
			// Stores the whole picture model, including the OrderPosition the reordering just set.
			new ShopArticleImageController(context).Store(model);
		}
	}
}
