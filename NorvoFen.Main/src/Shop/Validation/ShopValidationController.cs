/*
 * Checks a project's online-shop setup and gathers every problem found into one
 * ShopValidationResult, where each item has a title, sometimes a description, and actions that
 * open the right editor or apply a fix. Validate is the only public entry point. It runs the
 * private checks in a fixed order, so items appear in the result grouped by area: settings, option
 * values, legal entities, categories, articles and then widget usage. Every check receives the
 * same information and result objects and appends to result.Items rather than returning anything.
 * When information.DuringBuild is set, the option-value, category and article checks are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using SinKien.IBAN4Net;
using EltaTor.Tools.Text;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Shop.Filling;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper.Validation;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Shop.Validation
{
    /// <summary>
    /// Holds no state. Each call builds fresh controllers from information.Context, so results
    /// depend only on the project data at the time of the call.
    /// </summary>
    public static class ShopValidationController
    {
        /// <summary>
        /// Returns a result whose Items list is empty when nothing is wrong. It never throws for
        /// validation failures; each failure becomes one item.
        /// </summary>
        public static ShopValidationResult Validate(ShopValidationInformation information)
        {
            var result = new ShopValidationResult();

            // WantOnlineShop decides between running the full check sequence and reporting a
            // single "shop disabled" item.
            var shopSettingsController = new ShopSettingsController(information.Context);

            if (shopSettingsController.WantOnlineShop)
            {
                // The order of these calls sets the order of items in the result. Settings and
                // legal entities are always checked. Option values, categories and articles return
                // early in quick mode. Widgets are always checked.
                checkSettings(information, result);
                checkOptionValues(information, result);
                checkLegalEntities(information, result);
                checkCategories(information, result);
                checkArticles(information, result);
                checkWidgets(information, result);

                return result;
            }
            else
            {
                // The cancellation check still runs on this short path, so it behaves the same way
                // as the full path even when no real validation happens.
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                // This is the only item in the disabled case. FixAction turns the shop functions
                // on through ShopSimpleActivatorOrDeactivator, and GotoOrOpenAction opens the web
                // settings editor instead.
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Shop-Funktionen sind deaktiviert",
                    Description = "Sie müssen die Shop-Funktionen aktivieren, um erfolgreich den Shop zu validieren.",
                    FixAction = () =>
                    {
                        new ShopSimpleActivatorOrDeactivator(information.Context).ActivateOrDeactivate(true);
                    },
                    GotoOrOpenAction = () =>
                    {
                        // The main form is cast to IUpdateUI to build the EditProjectController.
                        // The cast happens only when the action is invoked, not while validating.
                        new EditProjectController((IUpdateUI) MainHost.Instance.ApplicationContext.MainForm).EditWebSettings();
                    }
                });

                return result;
            }
        }

        /// <summary>
        /// Validates the core shop model returned by GetSettings(true). Each of the four fields is
        /// tested on its own, so one call can add up to four items, and all of them open the shop
        /// configuration.
        /// </summary>
        private static void checkSettings(ShopValidationInformation information, ShopValidationResult result)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            var controller = new ShopSettingsController(information.Context);
            var shopSettings = controller.GetSettings(true);
            var shopM = shopSettings.CoreModel;

            // A null name, an empty name or a name made only of spaces all count as missing.
            if (string.IsNullOrWhiteSpace(shopM.ShopName))
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Shop-Name muss angegeben werden",
                    GotoOrOpenAction = EditShopController.ShowShopConfiguration
                });
            }

            // Uses the IsValidEMailAddress extension rather than a blank check, so a non-empty but
            // badly formed address is also reported.
            if (!shopM.EMailAddress.IsValidEMailAddress())
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Shop-E-Mail muss angegeben werden",
                    GotoOrOpenAction = EditShopController.ShowShopConfiguration
                });
            }

            // The single-line and multi-line owner addresses are checked separately, so filling in
            // only one of them still leaves an item for the other.
            if (string.IsNullOrWhiteSpace(shopM.OwnerPostalAddressSingleLine))
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Adresse für Brieffenster muss angegeben werden",
                    GotoOrOpenAction = EditShopController.ShowShopConfiguration
                });
            }

            if (string.IsNullOrWhiteSpace(shopM.OwnerPostalAddressMultiLine))
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Adresse für Rechnung muss angegeben werden",
                    GotoOrOpenAction = EditShopController.ShowShopConfiguration
                });
            }
        }

        /// <summary>
        /// Hands option-value checking to ShopOptionValueValidationController and turns each
        /// returned error string into one item titled with that string. It is skipped entirely in
        /// quick mode.
        /// </summary>
        private static void checkOptionValues(ShopValidationInformation information, ShopValidationResult result)
        {
            if (isQuckMode(information))
                return;

            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            var controller = new ShopOptionValueValidationController(information.Context);

            // Only the cancelable is passed on, so the inner validation can observe the same
            // cancellation as this run.
            var optionValidationResult = controller.Validate(new ShopOptionValueValidationInformation
            {
                Cancelable = information.Cancelable
            });

            foreach (var s in optionValidationResult.ValidationErrors)
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = s,
                    GotoOrOpenAction = EditShopController.ShowShopConfiguration
                });
            }
        }

        /// <summary>
        /// Loads every legal entity from ShopLegalEntityController.GetAll and checks each one
        /// separately. Items from different entities are not merged, so two entities missing a
        /// currency produce two items.
        /// </summary>
        private static void checkLegalEntities(ShopValidationInformation information, ShopValidationResult result)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            var controller = new ShopLegalEntityController(information.Context);
            var legalEntities = controller.GetAll();

            foreach (var le in legalEntities)
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                checkLegalEntity(information, result, le);
            }
        }

        /// <summary>
        /// Checks one legal entity's own fields and then its payment methods and shipment cost
        /// sets. The second argument passed to ShowLegalEntity differs by check: 0 for language,
        /// currency, VAT and decimal separator, 1 for the legal pages, 2 for payment methods and 3
        /// for shipment costs.
        /// </summary>
        private static void checkLegalEntity(ShopValidationInformation information, ShopValidationResult result, ShopLegalEntityModel le)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);


            if (string.IsNullOrWhiteSpace(le.LanguageCode))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Eine Sprache muss ausgewählt werden",
                    GotoOrOpenAction = () =>
                    {
                        // Each lambda captures its own entity le, so a deferred action opens the
                        // entity that produced the item, not the last one in the loop.
                        EditShopController.ShowLegalEntity(le, 0);
                    }
                });
            }

            if (string.IsNullOrWhiteSpace(le.CurrencyCode))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Eine Währung muss angegeben werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le, 0);
                    }
                });
            }

            // GetVatFactors must yield at least one factor. An empty sequence adds one item no
            // matter how many other fields are also missing.
            if (le.GetVatFactors().None())
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Mindestens ein MwSt.-Satz muss angegeben werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le, 0);
                    }
                });
            }

            if (string.IsNullOrWhiteSpace(le.DecimalSeparator))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Dezimaltrennzeichen muss angegeben werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le, 0);
                    }
                });
            }

            if (!le.AgbPageOid.StartsWithNoCase("oid://"))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Eine AGB-Seite muss ausgewählt werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le,1);
                    }
                });
            }

            if (!le.RevocationPageOid.StartsWithNoCase("oid://"))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Eine Widerrufs-Seite muss ausgewählt werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le,1);
                    }
                });
            }

            if (!le.ShipmentCostsPageOid.StartsWithNoCase("oid://"))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Eine Versandkosten-Seite muss ausgewählt werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le,1);
                    }
                });
            }

            // Both collections are copied into arrays, so the payment and shipment checks can
            // enumerate them several times without enumerating the entity's collections again.
            checkPaymentMethods(information, result, le, le.PaymentMethods.ToArray());
            checkShipmentCosts(information, result, le, le.ShipmentCostSets.ToArray());
        }

        /// <summary>
        /// Validates the active payment methods of one entity in three passes: at least one must be
        /// active, no type may appear twice among active ones, and each active method must have the
        /// fields its type needs. Inactive methods are ignored by every pass.
        /// </summary>
        private static void checkPaymentMethods(ShopValidationInformation information, ShopValidationResult result, ShopLegalEntityModel le, ShopPaymentMethodModel[] paymentMethods)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            // With no active method, the item is added and the method returns at once, so the
            // duplicate and per-type passes never run on an empty set.
            if (paymentMethods.Where(p => p.IsActive).None())
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Mindestens eine aktive Zahlungsart muss angegeben werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le, 2);
                    }
                });

                return;
            }

            // Groups active methods by Type and counts distinct models in each group. Any type
            // with more than one is turned into its enum description for the message. For example,
            // two active PayPal entries and one Cash entry produce one item naming PayPal and none
            // for Cash.
            var doubles = paymentMethods
                .Where(p => p.IsActive)
                .GroupBy(p => p.Type)
                .Select(p => new {Type = p.Key, Count = p.Distinct().Count()})
                .Where(p => p.Count > 1)
                .Select(p => p.Type.GetEnumDescription(true))
                .ToArray();

            foreach (var s in doubles)
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Der Zahlungsart-Typ " + s + " wurde mehrmals angegeben",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le, 2);
                    }
                });
            }

            // The per-type pass runs even when duplicates were found, so a duplicated type can
            // also add field-level items for each of its copies.
            foreach (var paymentMethod in paymentMethods.Where(p => p.IsActive))
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                switch (paymentMethod.Type)
                {
                    case ShopPaymentMethod.PayPal:
                    {
                        // PayPal needs all three API values. Any one blank adds a single item, not
                        // one per missing field.
                        if (string.IsNullOrWhiteSpace(paymentMethod.PayPalApiUserName) ||
                            string.IsNullOrWhiteSpace(paymentMethod.PayPalApiPassword) ||
                            string.IsNullOrWhiteSpace(paymentMethod.PayPalSignature))
                        {
                            result.Items.Add(new ShopValidationResultItem
                            {
                                Title = "Zahlungsart-PayPal-Informationen müssen angegeben werden",
                                GotoOrOpenAction = () =>
                                {
                                    EditShopController.ShowPaymentMethod(paymentMethod);
                                }
                            });
                        }

                        break;
                    }
                    // Stripe needs both the public and the secret API key. One blank key adds a
                    // single item.
                    case ShopPaymentMethod.CreditCardStripe:
                    {
                        if (string.IsNullOrWhiteSpace(paymentMethod.StripePublicApiKey) ||
                            string.IsNullOrWhiteSpace(paymentMethod.StripeApiKey))
                        {
                            result.Items.Add(new ShopValidationResultItem
                            {
                                Title = "Zahlungsart-Stripe-Informationen müssen angegeben werden",
                                GotoOrOpenAction = () =>
                                {
                                    EditShopController.ShowPaymentMethod(paymentMethod);
                                }
                            });
                        }

                        break;
                    }
                    // For prepayment, the bank fields are first checked for blanks. Only when all
                    // three are filled are IBAN and BIC checked for format with
                    // IbanValidationHelper. This way a blank IBAN is reported as missing
                    // information, not as invalid.
                    case ShopPaymentMethod.FinancialInstitution:
                    {
                        if (string.IsNullOrWhiteSpace(paymentMethod.InvoiceIban) || string.IsNullOrWhiteSpace(paymentMethod.InvoiceBic) ||
                            string.IsNullOrWhiteSpace(paymentMethod.InvoiceBankName))
                        {
                            result.Items.Add(new ShopValidationResultItem
                            {
                                Title = "Zahlungsart-Vorkasse-Informationen müssen angegeben werden",
                                GotoOrOpenAction = () =>
                                {
                                    EditShopController.ShowPaymentMethod(paymentMethod);
                                }
                            });
                        }
                        else
                        {
                            // IBAN and BIC are checked independently, so both being malformed adds
                            // two items.
                            if (!IbanValidationHelper.IsIbanValid(paymentMethod.InvoiceIban))
                            {
                                result.Items.Add(new ShopValidationResultItem
                                {
                                    Title = "IBAN in Zahlungsart-Vorkasse-Informationen ist ungültig",
                                    GotoOrOpenAction = () =>
                                    {
                                        EditShopController.ShowPaymentMethod(paymentMethod);
                                    }
                                });
                            }

                            if (!IbanValidationHelper.IsBicValid(paymentMethod.InvoiceBic))
                            {
                                result.Items.Add(new ShopValidationResultItem
                                {
                                    Title = "BIC in Zahlungsart-Vorkasse-Informationen ist ungültig",
                                    GotoOrOpenAction = () =>
                                    {
                                        EditShopController.ShowPaymentMethod(paymentMethod);
                                    }
                                });
                            }
                        }

                        break;
                    }
                    // Invoice uses the same IBAN, BIC and bank-name fields and the same two-stage
                    // check as prepayment, but with its own messages.
                    case ShopPaymentMethod.Invoice:
                    {
                        if (string.IsNullOrWhiteSpace(paymentMethod.InvoiceIban) || string.IsNullOrWhiteSpace(paymentMethod.InvoiceBic) ||
                            string.IsNullOrWhiteSpace(paymentMethod.InvoiceBankName))
                        {
                            result.Items.Add(new ShopValidationResultItem
                            {
                                Title = "Zahlungsart-Rechnungs-Informationen müssen angegeben werden",
                                GotoOrOpenAction = () =>
                                {
                                    EditShopController.ShowPaymentMethod(paymentMethod);
                                }
                            });
                        }
                        else
                        {
                            if (!IbanValidationHelper.IsIbanValid(paymentMethod.InvoiceIban))
                            {
                                result.Items.Add(new ShopValidationResultItem
                                {
                                    Title = "IBAN in Zahlungsart-Rechnungs-Informationen ist ungültig",
                                    GotoOrOpenAction = () =>
                                    {
                                        EditShopController.ShowPaymentMethod(paymentMethod);
                                    }
                                });
                            }

                            if (!IbanValidationHelper.IsBicValid(paymentMethod.InvoiceBic))
                            {
                                result.Items.Add(new ShopValidationResultItem
                                {
                                    Title = "BIC in Zahlungsart-Rechnungs-Informationen ist ungültig",
                                    GotoOrOpenAction = () =>
                                    {
                                        EditShopController.ShowPaymentMethod(paymentMethod);
                                    }
                                });
                            }
                        }

                        break;
                    }
                    // CreditCard and Cash have no required fields here and pass without items.
                    case ShopPaymentMethod.CreditCard:
                        break;
                    case ShopPaymentMethod.Cash:
                        break;
                    // Any other enum value throws ArgumentOutOfRangeException. That ends the whole
                    // Validate call instead of adding an item, so a new ShopPaymentMethod value
                    // needs its own case here.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Validates the active shipment cost sets of one entity. With none active, one item points
        /// to the entity's shipment tab. Otherwise each active set is checked for country coverage
        /// and for at least one active cost range.
        /// </summary>
        private static void checkShipmentCosts(ShopValidationInformation information, ShopValidationResult result, ShopLegalEntityModel le, ShopShipmentCostSetModel[] shipmentCosts)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            if (shipmentCosts.Where(s => s.IsActive).None())
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Mindestens eine aktive Versandkosten-Definition muss angegeben werden",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowLegalEntity(le, 3);
                    }
                });
            }
            else
            {
                foreach (var shipmentCost in shipmentCosts.Where(s => s.IsActive))
                {
                    // A set passes the country check when it is marked catch-all, even if its
                    // country list is empty. A set that is not catch-all needs at least one
                    // country code.
                    if (!shipmentCost.IsCatchAllCountries && shipmentCost.CountryCodes.None())
                    {
                        result.Items.Add(new ShopValidationResultItem
                        {
                            Title = "Versandkosten-Länder müssen definiert werden",
                            GotoOrOpenAction = () =>
                            {
                                EditShopController.ShowShipmentCostSet(shipmentCost);
                            }
                        });
                    }

                    // Only active ranges count, so a set whose ranges are all inactive is reported
                    // the same way as a set with no ranges.
                    if (shipmentCost.ShipmentCosts.Where(s => s.IsActive).None())
                    {
                        result.Items.Add(new ShopValidationResultItem
                        {
                            Title = "Mindestens ein aktiver Versandkosten-Bereich muss definiert werden",
                            GotoOrOpenAction = () =>
                            {
                                EditShopController.ShowShipmentCostSet(shipmentCost);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Walks the active root categories and their active descendants. Skipped in quick mode. An
        /// inactive category is not visited, and neither are any of its children, active or not.
        /// </summary>
        private static void checkCategories(ShopValidationInformation information, ShopValidationResult result)
        {
            if (isQuckMode(information))
                return;

            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            var cc = new ShopCategoryController(information.Context);
            var categories = cc.GetRootCategories();

            // With no active root category, the item offers EnsureAtLeastOneCategory as a fix. The
            // lambda captures this method's controller cc, which is still used when the fix is
            // invoked later.
            if (categories.Where(c => c.IsActive).None())
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Mindestens eine aktive Kategorie muss vorhanden sein",
                    FixAction = () =>
                    {
                        cc.EnsureAtLeastOneCategory();
                    },
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowShopCategories(null, false, true);
                    }
                });
            }
            else
            {
                foreach (var cat in categories.Where(c => c.IsActive))
                {
                    CancelHelper.CheckThrowCancel(information.Cancelable, null);

                    checkCategory(information, result, cat);
                }
            }
        }

        /// <summary>
        /// Recursive. Checks one category's names and then descends into its active child
        /// categories with a new controller for each level. The depth of recursion follows the
        /// depth of the category tree.
        /// </summary>
        private static void checkCategory(ShopValidationInformation information, ShopValidationResult result, ShopCategoryModel cat)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            // Any language entry with a blank name adds one item for the category, no matter how
            // many languages are blank.
            if (cat.Languages.Any(l => string.IsNullOrWhiteSpace(l.Name)))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Der Kategorie-Name ist in manchen Sprachen leer",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowShopCategory(cat);
                    }
                });
            }

            var cc = new ShopCategoryController(information.Context);
            // A category without an Id is looked up with GetValueOrDefault, which passes 0.
            var childCategories = cc.GetChildCategories(cat.Id.GetValueOrDefault());

            foreach (var c in childCategories.Where(c => c.IsActive))
            {
                CancelHelper.CheckThrowCancel(information.Cancelable, null);

                checkCategory(information, result, c);
            }
        }

        /// <summary>
        /// Checks every active article returned by ShopArticleController.GetAll. Skipped in quick
        /// mode. With no active article, one item is added and no per-article checks run.
        /// </summary>
        private static void checkArticles(ShopValidationInformation information, ShopValidationResult result)
        {
            if (isQuckMode(information))
                return;

            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            var ac = new ShopArticleController(information.Context);
            var articles = ac.GetAll();

            if (articles.Where(a => a.IsActive).None())
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Mindestens ein aktiver Artikel muss vorhanden sein",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowShopArticles(null, true);
                    }
                });
            }
            else
            {
                foreach (var article in articles.Where(a => a.IsActive))
                {
                    CancelHelper.CheckThrowCancel(information.Cancelable, null);

                    checkArticle(information, result, article);
                }
            }
        }

        /// <summary>
        /// Each active article needs a name in every language entry and must be linked to at least
        /// one active category. A link only to inactive categories is reported the same way as no
        /// link at all.
        /// </summary>
        private static void checkArticle(ShopValidationInformation information, ShopValidationResult result, ShopArticleModel article)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            if (article.Languages.Any(l => string.IsNullOrWhiteSpace(l.Name)))
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Der Artikel-Name ist in manchen Sprachen leer",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowShopArticle(article);
                    }
                });
            }

            var ac = new ShopArticleController(information.Context);
            // As with categories, a missing article Id is passed as 0 to GetCategoriesForArticle.
            var categories = ac.GetCategoriesForArticle(article.Id.GetValueOrDefault());

            if (categories.Where(c => c.IsActive).None())
            {
                result.Items.Add(new ShopValidationResultItem
                {
                    Title = "Der Artikel ist keiner aktiven Kategorie zugeordnet",
                    GotoOrOpenAction = () =>
                    {
                        EditShopController.ShowShopArticle(article);
                    }
                });
            }
        }

        /// <summary>
        /// Enforces per-folder usage bounds for content-zone article styles that are not
        /// deprecated. For each style with a bound, it counts active articles of that style on
        /// every active, visible project folder. It then reports at most one "too rare" and one
        /// "too frequent" item per style, however many folders break the bound.
        /// </summary>
        private static void checkWidgets(ShopValidationInformation information, ShopValidationResult result)
        {
            CancelHelper.CheckThrowCancel(information.Cancelable, null);

            var articleStyles = information.Context.Project.StyleManager.GetAllArticleStyles(false)
                .Where(style => !style.IsDeprecated && style.Zone == StyleZone.Content)
                .ToList();

            // With no matching styles, project folders are never loaded.
            if (articleStyles.None())
                return;

            var projectFolders = information.Context.Project.PageManager.GetAllProjectFolders(PageActiveMode.OnlyActive, PageVisibleMode.OnlyVisible);

            foreach (var articleStyle in articleStyles)
            {
                var minCount = articleStyle.MinInstanceCountPerProjectFolder;
                var maxCount = articleStyle.MaxInstanceCountPerProjectFolder;

                // A bound of zero or less means no bound. A style with neither a minimum nor a
                // maximum is skipped.
                if (minCount <= 0 && maxCount <= 0)
                {
                    continue;
                }

                // There is one counter per folder, in the same order as projectFolders.
                var instanceCountForFolders = new int[projectFolders.Count];

                for (var index = 0; index < projectFolders.Count; index++)
                {
                    var projectFolder = projectFolders[index];

                    // An article counts for a folder only if it is active and its page belongs to
                    // that folder. An article whose Page is null compares as not equal and is
                    // never counted.
                    var articles = information.Context.Project.ArticleManager
                        .GetArticlesByArticleStyleName(articleStyle.Name)
                        .Where(a => a.IsActive && a.Page?.ProjectFolderID == projectFolder.ID);

                    instanceCountForFolders[index] = articles.Count();
                }

                var isMinFail = false;
                var isMaxFail = false;

                // Folders are tested against each bound separately. For example, with minCount 1,
                // maxCount 2 and folder counts [0, 1, 3], the first folder sets isMinFail and the
                // third sets isMaxFail, so both items are added for this style.
                foreach (var instanceCount in instanceCountForFolders)
                {
                    if (minCount > 0 && instanceCount < minCount)
                        isMinFail = true;
                    if (maxCount > 0 && instanceCount > maxCount)
                        isMaxFail = true;
                }

                if (isMinFail)
                {
                    result.Items.Add(new ShopValidationResultItem
                    {
                        Title = "Der Artikelstil „" + articleStyle.UINameIntelligent + "“ wird zu selten verwendet",
                        Description = maxCount > 0
                            ? $"Der Artikelstil „{articleStyle.UINameIntelligent}“ muss mindestens {minCount} und maximal {maxCount} Mal verwendet werden."
                            : $"Der Artikelstil „{articleStyle.UINameIntelligent}“ muss mindestens {minCount} Mal verwendet werden.",
                    });
                }

                if (isMaxFail)
                {
                    result.Items.Add(new ShopValidationResultItem
                    {
                        Title = "Der Artikelstil „" + articleStyle.UINameIntelligent + "“ wird zu oft verwendet",
                        Description = minCount > 0
                            ? $"Der Artikelstil „{articleStyle.UINameIntelligent}“ muss mindestens {minCount} und maximal {maxCount} Mal verwendet werden."
                            : $"Der Artikelstil „{articleStyle.UINameIntelligent}“ darf maximal {maxCount} Mal verwendet werden.",
                    });
                }
            }
        }

        /// <summary>
        /// Quick mode is simply DuringBuild. It controls which checks return early.
        /// </summary>
        private static bool isQuckMode(ShopValidationInformation information)
        {
            return information.DuringBuild;
        }
    }
}
