/*
 * Gathers the shop editing entry points behind the application's commands. Dialog methods open one
 * modal form owned by the active window, dispose it afterwards and tell the command routing engine
 * that state may have changed. List-style editors always run a rebuild check after closing,
 * whatever the dialog result. Single-item editors store their model through
 * ShopStoreHelper.ProtectStore only when the dialog closes with OK. Dashboard, validation,
 * activation and export calls hand off straight to their helpers.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Rendering;
using NorvoFen.Main.Shop.ArticleAttributes;
using NorvoFen.Main.Shop.Articles;
using NorvoFen.Main.Shop.Categories;
using NorvoFen.Main.Shop.CategoriesAndArticles.Main;
using NorvoFen.Main.Shop.Discounts;
using NorvoFen.Main.Shop.Filling;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.Main.Shop.LegalEntities;
using NorvoFen.Main.Shop.PaymentMethods.Base;
using NorvoFen.Main.Shop.ShipmentCosts;
using NorvoFen.Main.Shop.Texts;
using NorvoFen.Main.Shop.Dashboard;
using NorvoFen.Main.Shop.Export;
using NorvoFen.Main.Shop.Settings;
using NorvoFen.Main.Shop.Validation;

namespace NorvoFen.Main.Shop
{
	static class EditShopController
	{
		/// <summary>
		/// Asks a new dirty tracker on the current shop context whether anything is dirty for the
		/// standard output flavor, and only then routes the build-dirty-items command, so closing
		/// an editor with nothing dirty starts no build.
		/// </summary>
		internal static void BuildIfModified()
		{
			var dirtyController = new ShopDirtyController(MainHost.Instance.ShopContext, false);
			if (dirtyController.IsAnythingDirty(OutputFlavor.Standard))
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildDirtyShopItems);
		}

		public static void ShowShopConfiguration()
		{
			using (ShopSettingsEditForm form = new ShopSettingsEditForm())
			{
				// The dialog result is ignored here, so the state is marked dirty and the rebuild
				// check runs however the dialog was closed.
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				BuildIfModified();
			}
		}

		/// <summary>
		/// Passing false for wantBuildIfModified skips only the rebuild check; the state is still
		/// marked dirty.
		/// </summary>
		public static void ShowShopArticles(ShopArticleModel initialArticleToSelect = null, bool wantBuildIfModified = true)
		{
			using (CombinedCategoryArticleManagementForm form = new CombinedCategoryArticleManagementForm())
			{
				form.Initialize(initialArticleToSelect, false);
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				if (wantBuildIfModified) BuildIfModified();
			}
		}

		/// <summary>
		/// selectMode is handed to the form's Initialize, and the category the form reports as
		/// selected is returned after the usual dirty notification and optional rebuild check.
		/// </summary>
		public static ShopCategoryModel ShowShopCategories(ShopCategoryModel initialCategoryToSelect = null, bool selectMode = false, bool wantBuildIfModified = true)
		{
			using (ShopCategoriesEditForm form = new ShopCategoriesEditForm())
			{
				form.Initialize(initialCategoryToSelect, selectMode);
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				if (wantBuildIfModified) BuildIfModified();
				// Read inside the using block so the form is queried before it is disposed.
				return form.GetSelectedCategory();
			}
		}

		public static void ShowShopDiscounts()
		{
			using (ShopDiscountsEditForm form = new ShopDiscountsEditForm())
			{
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				BuildIfModified();
			}
		}

		public static void ShowShopTexts()
		{
			using (ShopTextsEditForm form = new ShopTextsEditForm())
			{
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				BuildIfModified();
			}
		}

		public static void ShowDashboard()
		{
			ShopDashboardShower.ShowDashboard(ShopDashboardShower.Mode.Dashboard);
		}

		public static void ShowLegalEntities()
		{
			using (ShopLegalEntitiesEditForm form = new ShopLegalEntitiesEditForm())
			{
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				BuildIfModified();
			}
		}

		/// <summary>
		/// tabIndex defaults to 0 and is passed to the form. Only an OK result stores the same le
		/// instance given to the form and marks the state dirty; on any other result nothing is
		/// stored or notified, and no rebuild check runs either way.
		/// </summary>
		public static void ShowLegalEntity(ShopLegalEntityModel le, int tabIndex = 0)
		{
			using (ShopLegalEntityEditForm form = new ShopLegalEntityEditForm())
			{
				form.Initialize(le, tabIndex);
				if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == System.Windows.Forms.DialogResult.OK)
				{
					ShopStoreHelper.ProtectStore(() =>
					{
						var ctrl = new ShopLegalEntityController(MainHost.Instance.ShopContext);
						ctrl.Store(le);
					});
					UICommandRoutingEngine.Current.NotifyStateDirty();
				}
			}
		}

		public static void ShowPaymentMethod(ShopPaymentMethodModel pm)
		{
			// The factory picks the concrete form from pm.Type, and all of them are driven through
			// PaymentMethodEditFormBase's Initialize and ShowDialog.
			using (PaymentMethodEditFormBase form = PaymentMethodFormFactory.CreateForm(pm.Type))
			{
				form.Initialize(pm);
				if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == System.Windows.Forms.DialogResult.OK)
				{
					ShopStoreHelper.ProtectStore(() =>
					{
						var ctrl = new ShopPaymentMethodController(MainHost.Instance.ShopContext);
						ctrl.Store(pm);
					});
					UICommandRoutingEngine.Current.NotifyStateDirty();
				}
			}
		}

		public static void ShowShopCategory(ShopCategoryModel cat)
		{
			using (ShopCategoryEditForm form = new ShopCategoryEditForm())
			{
				form.Initialize(cat);
				if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == System.Windows.Forms.DialogResult.OK)
				{
					ShopStoreHelper.ProtectStore(() =>
					{
						var ctrl = new ShopCategoryController(MainHost.Instance.ShopContext);
						ctrl.Store(cat);
					});
					UICommandRoutingEngine.Current.NotifyStateDirty();
				}
			}
		}

		/// <summary>
		/// Loads the article by ID with a new controller on the shop context and returns the result
		/// of the model overload.
		/// </summary>
		public static bool ShowShopArticle(int articleID)
		{
			var artCtrl = new ShopArticleController(MainHost.Instance.ShopContext);
			ShopArticleModel a = artCtrl.GetArticleById(articleID);
			return ShowShopArticle(a);
		}

		/// <summary>
		/// Returns true when the dialog closed with OK, after the store call and dirty
		/// notification; any other result returns false without storing.
		/// </summary>
		public static bool ShowShopArticle(ShopArticleModel article)
		{
			using (ShopArticleEditForm form = new ShopArticleEditForm())
			{
				form.Initialize(article, null);
				if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == System.Windows.Forms.DialogResult.OK)
				{
					ShopStoreHelper.ProtectStore(() =>
					{
						var ctrl = new ShopArticleController(MainHost.Instance.ShopContext);
						ctrl.Store(article);
					});
					UICommandRoutingEngine.Current.NotifyStateDirty();
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// An OK result only marks the state dirty; no controller store call runs in this method.
		/// </summary>
		public static void ShowShipmentCostSet(ShopShipmentCostSetModel scs)
		{
			using (ShopShipmentCostSetEditForm form = new ShopShipmentCostSetEditForm())
			{
				form.Initialize(scs);
				if (form.ShowDialog(MainHost.GetIntelligentActiveForm()) == System.Windows.Forms.DialogResult.OK)
				{
					UICommandRoutingEngine.Current.NotifyStateDirty();
				}
			}
		}

		public static void ShowArticleAttributeSets()
		{
			using (ShopArticleAttributeSetsEditForm form = new ShopArticleAttributeSetsEditForm())
			{
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
				UICommandRoutingEngine.Current.NotifyStateDirty();
				BuildIfModified();
			}
		}

		/// <summary>
		/// Shows the validation wizard without marking the state dirty or running a rebuild check.
		/// </summary>
		public static void ValidateShop()
		{
			using (var form = new ShopValidateWizardForm())
			{
				form.ShowDialog(MainHost.GetIntelligentActiveForm());
			}
		}

		/// <summary>
		/// Activation and deactivation use the same activator and differ only in WantActivate;
		/// wantBuildIfModified is passed through in the information object.
		/// </summary>
		public static void ActivateShop(bool wantBuildIfModified = true)
		{
			ShopHighLevelActivatorOrDeactivator doer = new ShopHighLevelActivatorOrDeactivator(MainHost.Instance.ShopContext);
			doer.ActivateOrDeactivate(new ShopHighLevelActivatorOrDeactivatorInformation()
			{
				WantActivate = true,
				WantBuildIfModified = wantBuildIfModified,
			});
		}

		public static void DeactivateShop(bool wantBuildIfModified = true)
		{
			ShopHighLevelActivatorOrDeactivator doer = new ShopHighLevelActivatorOrDeactivator(MainHost.Instance.ShopContext);
			doer.ActivateOrDeactivate(new ShopHighLevelActivatorOrDeactivatorInformation()
			{
				WantActivate = false,
				WantBuildIfModified = wantBuildIfModified,
			});
		}

		public static void ExportExcelData()
		{
			ExcelDataExporter.Export();
		}

		public static void ExportFullLocalShop()
		{
			FullLocalShopExporter.Export();
		}
	}
}
