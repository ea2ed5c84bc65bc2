/*
 * Switches the shop on or off from the UI. It compares the requested state with the stored
 * WantOnlineShop setting and returns early when they match, unless Force is set. Activation with
 * an existing local shop database, and every deactivation, run ShopSimpleActivatorOrDeactivator in
 * a progress GUI followed by a website build; activation without a database opens the fill wizard
 * instead. Every path past the early return ends by refilling the page tree and marking the
 * command state dirty.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Shop.Export;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
using NorvoFen.RuntimeBusinessLogic.Shop.Rendering;
using NorvoFen.RuntimeGui.Progress;
using ZetaLongPaths;

namespace NorvoFen.Main.Shop.Filling;

public sealed class ShopHighLevelActivatorOrDeactivator
{
    private readonly ShopContext _shopContext;

    public ShopHighLevelActivatorOrDeactivator(ShopContext shopContext)
    {
        _shopContext = shopContext;
    }

    public void ActivateOrDeactivate(ShopHighLevelActivatorOrDeactivatorInformation information)
    {
        ShopSettingsController shopSettingsController = new ShopSettingsController(_shopContext);
        bool wantOnlineShop = shopSettingsController.WantOnlineShop;
        // For example, with WantOnlineShop true and WantActivate true the method returns here; if
        // Force is set, the full activation runs again.
        if (wantOnlineShop == information.WantActivate && !information.Force) return;

        if (information.WantActivate)
        {
            // Whether the local database file exists decides between quick reactivation in a
            // progress GUI and the fill wizard.
            if (doesShopDBAlreadyExist)
            {
                BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
                parameters.Worker = (_, _) =>
                {
                    new ShopSimpleActivatorOrDeactivator(_shopContext).ActivateOrDeactivate(true);
                    // Seite wieder herstellen.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteSimple);
                };
                parameters.Text = "Shop wird aktiviert…";
                parameters.CancellationMode = ProgressCancellationMode.CanBeCanceled;
                // The progress GUI appears only if the work takes longer than the default delay.
                parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                }
            }
            else
            {
                using (ShopActivateAndFillWizardForm wizard = new ShopActivateAndFillWizardForm())
                {
                    // A canceled wizard skips the build but still reaches the page tree refill and
                    // state notification at the end of the method.
                    if (wizard.ShowDialog() == DialogResult.OK)
                    {
                        // Seite wieder herstellen.
                        EditShopController.BuildIfModified();
                    }
                }
            }
        }
        else
        {
            BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
            parameters.Worker = (_, _) =>
            {
                new ShopSimpleActivatorOrDeactivator(_shopContext).ActivateOrDeactivate(false);
                // Seite wieder herstellen.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteSimple);
            };
            parameters.Text = "Shop wird deaktiviert…";
            parameters.CancellationMode = ProgressCancellationMode.CanBeCanceled;
            parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
            using (new BackgroundWorkerLongProgressGui(parameters))
            {
            }
        }
        information.PageTreeControl.Refill();
        UICommandRoutingEngine.Current.NotifyStateDirty();
    }

    private bool doesShopDBAlreadyExist => new ShopLocalStorageController(_shopContext).GetDbFilePath().SafeExists();
}
