/*
 * Reacts to a watcher's file-change notification by recording in project settings whether assets
 * or variant JSON changed, then, unless a build is already running, invalidating caches and
 * starting a developer-mode website build for the previewed and selected pages. A busy flag, set
 * before the build starts and cleared in its completion callback, means notifications arriving
 * meanwhile only update the two settings flags.
 */
using EltaTor.Common;
using EltaTor.Logging;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;

internal sealed class FileChangeNotificationHandler
{
  private bool IsWorking { get; set; }
  public ExternalBrowserReloadController ExternalBrowserReloadController { get; }

  public FileChangeNotificationHandler() => this.ExternalBrowserReloadController = new ExternalBrowserReloadController();

  public void NotifyChanged(FileChangedNotifyInfo info, WebProject webProject)
  {
    LogCentral.Current.Info("[FCN] File change notification received: {0}.", info.Dump());

    // Both flags are set before the busy check, so a skipped notification still records what kind
    // of file changed; the completion callback later clears them.
    if (info.IsAsset()) FileChangedProjectStorage.WereAssetsChanged = true;
    if (info.IsVariantRelatedJson()) FileChangedProjectStorage.MustBuildCssFiles = true;

    if (IsWorking)
    {
      LogCentral.Current.Info("[FCN] Already working. Skipping.");
      return;
    }

    LogCentral.Current.Info("[FCN] Starting processing..");

    try
    {
      // The busy flag is reset in the build's completion callback, or in catch if starting throws, so
      // if a started build never finishes, every later notification is skipped.
      this.IsWorking = true;
      this.ExternalBrowserReloadController.MarkNeedReloadAsFalse();

      // Each cache is invalidated only when the project has a caching environment at all.
      webProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData();
      webProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

      this.doHandleNotifyChangedFullyCopyTemplateAssets(info, webProject);
    }
    catch
    {
      this.IsWorking = false;
      throw;
    }
    finally
    {
      LogCentral.Current.Info("[FCN] Finished processing..");
    }
  }

  private void doHandleNotifyChangedFullyCopyTemplateAssets(FileChangedNotifyInfo info, WebProject webProject)
  {
    // CopyAllTemplateJobs is read once, when the build starts: a changed \assets\site.css sets
    // WereAssetsChanged and makes it true, while with neither flag set it is false.
    var p = new BuildWebsiteSimpleDeveloperModeOperationItem.BuildParams
    {
      AdditionalActionAfterFinished =
        _ =>
        {
          this.IsWorking = false;
          // Marks pages dirty with a German message naming the changed file, limited to
          // page-related pages in the current view mode, before both flags are reset.
          webProject.DependencyManager.SetAllPagesDirty($@"Datei „{info.FullPath}“ wurde geändert.",
            PageSetDirtyMode.PageRelatedOnly | PageSetDirtyMode.Rebuild | PageSetDirtyMode.OnlyIfCurrentViewMode);
          FileChangedProjectStorage.WereAssetsChanged = false;
          FileChangedProjectStorage.MustBuildCssFiles = false;
        },
      CopyAllTemplateJobs = FileChangedProjectStorage.WereAssetsChanged || FileChangedProjectStorage.MustBuildCssFiles,
      OutputFlavor = OutputFlavor.DeveloperModeAssets
    };
    p.PageIDsToBuild.AddRange(PagesToBuildDeterminer.GetPageIDs());
    BuildPublishCentral.buildWebsiteSimpleDeveloperMode(p);
  }
}
