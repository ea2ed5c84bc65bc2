/*
 * Carries out shop activation or deactivation without any UI. Activation sets WantOnlineShop to
 * true and then activates every inactive article whose style is a non-deprecated shop-zone style.
 * Deactivation does the reverse, clears rendered and published files, regenerates for each output
 * flavor, and then sets the flag to false. Both directions then invalidate the memory and SQL
 * caches, refill the widget selection cache and mark the ShopRuntime flavor dirty for back-data
 * and settings import.
 */
using System.Linq;
using MoreLinq;
using NorvoFen.Main.BuildPublish.GuiBinding;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.Rendering;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

namespace NorvoFen.Main.Shop.Filling;

internal sealed class ShopSimpleActivatorOrDeactivator
{
    private readonly ShopContext _shopContext;

    public ShopSimpleActivatorOrDeactivator(ShopContext shopContext)
    {
        _shopContext = shopContext;
    }

    public void ActivateOrDeactivate(bool wantActivate)
    {
        // The flag is written at these points so that in both directions WantOnlineShop reads true
        // throughout the article and generation work.
        if (wantActivate)
        {
            // Zuerst Wert schreiben!!
            new ShopSettingsController(_shopContext).WantOnlineShop = true;

            // Dann kommt der Rest
            coreDoHandleWantActivate();
        }
        else
        {
            coreDoHandleWantDeactivate();

            // Zuletzt Wert schreiben!!
            new ShopSettingsController(_shopContext).WantOnlineShop = false;
        }

        _shopContext.Project.Context.CachingEnvironment.MemCacheManager.InvalidateData();
        _shopContext.Project.Context.CachingEnvironment.SqlCacheManager.InvalidateData();
        _shopContext.Project.WidgetSelectionCacheManager.Refill(true);

        ShopDirtyController shopDirtyController = new ShopDirtyController(_shopContext, true);
        string message = wantActivate ? "Shop wurde aktiviert und gefüllt." : "Shop wurde deaktiviert.";
        shopDirtyController.SetDirty(OutputFlavor.ShopRuntime, true, ShopDirtyItem.BackDataImport, message);
        shopDirtyController.SetDirty(OutputFlavor.ShopRuntime, true, ShopDirtyItem.SettingsImport, message);
    }

    private void coreDoHandleWantActivate()
    {
        // Z.B. Artikel des Shop-Stilportals aktivieren.
        var styles = _shopContext.Project.StyleManager.GetAllArticleStyles()
            .Where(style => !style.IsDeprecated && style.Zone == StyleZone.ShopStyle);
        // Articles are looked up by style name for each matching style, and the IsActive filter
        // limits the Store calls to articles whose state actually changes.
        var articles = styles
            .SelectMany(st => _shopContext.Project.ArticleManager.GetArticlesByArticleStyleName(st.Name))
            .Where(article => !article.IsActive);
        articles.ForEach(article =>
        {
            article.IsActive = true;
            article.Store();
        });
    }

    private void coreDoHandleWantDeactivate()
    {
        // Z.B. Artikel des Shop-Stilportals in Entwurf setzen, sodass sie im BaumControl nicht mehr zu sehen sind.
        var styles = _shopContext.Project.StyleManager.GetAllArticleStyles()
            .Where(style => !style.IsDeprecated && style.Zone == StyleZone.ShopStyle);
        var articles = styles
            .SelectMany(st => _shopContext.Project.ArticleManager.GetArticlesByArticleStyleName(st.Name))
            .Where(article => article.IsActive);
        articles.ForEach(article =>
        {
            article.IsActive = false;
            article.Store();
        });

        // Alle bereits gerenderten Dateien bei verschiedenen Flavours löschen.
        RenderFileOperationManager.ClearCacheAll(_shopContext.Project);
        // The render and publish caches are both cleared for the project before the loop over
        // output flavors stores its jobs.
        PublishFileOperationManager.ClearCacheAll(_shopContext.Project);

        // Nach Aktivieren an anderer Stelle wieder Shop-Dateien ausgeben.
        foreach (OutputFlavor outputFlavor in StoreInformation.All.OutputFlavorArray)
        {
            // Each output flavor gets its own StoreInformation and a build parameter with a fresh
            // profiler.
            StoreInformation storeInformation = new StoreInformation(outputFlavor);
            var parameter = new MainBuildParameterInfo(_shopContext.Project, storeInformation, true, new ProfilerInfos());

            // CheckGenerate runs with a dummy rendering central for this flavor, and then the copy
            // jobs held in the parameter are stored. After that, render jobs from
            // ShopRenderJobCreationController are generated and stored as well.
            new ShopGenerator(new MySimplyShopDummyRenderingCentral(_shopContext, outputFlavor),
                    outputFlavor,
                    parameter)
                .CheckGenerate(true);

            parameter.JobsToCopy.ForEach(job => job.Store());

            var jobs = new ShopRenderJobCreationController(_shopContext)
                .GenerateJobs(null, storeInformation, true);
            jobs.ForEach(job => job.Store());
        }
    }
}
