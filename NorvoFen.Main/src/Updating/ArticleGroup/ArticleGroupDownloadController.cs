/*
 * Checks one article group against the online article group library and, when the server reports a
 * newer version, replaces the group's folder with the downloaded content.
 * CheckDownloadArticleGroup verifies connectivity and server reachability and sends information
 * about only that group. It then passes the server's results to ProcessResults, which clears each
 * outdated group folder and decompresses the new bytes into it. Afterwards a website rebuild is
 * queued when the server's additional infos ask for one. GetUpdateCheckInfo supplies the
 * environment block sent with every request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using ZetaAsync;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.OnlineArticleGroupLibrary;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Updating.ArticleGroup
{
  using ArticleGroup = NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup;

  internal sealed class ArticleGroupDownloadController : IArticleGroupDownloadProcessImplementer
  {
    /// <summary>
    /// The interface entry point supplies a progress action that throws on cancellation, so each
    /// progress step doubles as a cancellation point. It passes no beforeDownloading action and
    /// leaves force at false.
    /// </summary>
    public bool CheckDownloadArticleGroup(NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject, NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup articleGroup, Cancelable cancelable)
    {
      return CheckDownloadArticleGroup(cancelable, webProject, articleGroup, () => CancelHelper.CheckThrowCancel(cancelable));
    }

    public static bool CheckDownloadArticleGroup(Cancelable cancelable, WebProject webProject, ArticleGroup articleGroup, Action progressAction = null, Action beforeDownloading = null, bool force = false)
    {
      if (webProject == null)
        throw new ArgumentNullException("webProject");

      // ArticleGroup unvollstaendig? Dann versuchen mit proxy zu verbinden, der zum Download verwendet wird
      if (IncompleteArticleGroupHelper.IsArticleGroupIncomplete(articleGroup))
      {
        // For an incomplete group the proxy and server checks run first with true as second
        // argument. The checks below pass false and return early on a false result.
        ProxyEnsurer.EnsureProxyConnected("Für den Artikelgruppen-Download müssen Sie mit dem Internet verbunden sein.", true);
        InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable("Für den Artikelgruppen-Download müssen Sie mit dem Internet verbunden sein.", true, false);
      }


      bool isConnected;
      bool isServerAvailable;
      // When not connected, the method returns false without contacting the library.
      isConnected = InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Artikelgruppen-Download müssen Sie mit dem Internet verbunden sein.", false, false);
      if (!isConnected)
        return false;

      // isServerAvailable is true when the server is reachable, so a false result ends the check.
      isServerAvailable = InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable("Für den Artikelgruppen-Download müssen Sie mit dem Internet verbunden sein.", false, false);
      if (!isServerAvailable)
        return false;

      OnlineArticleGroupLibraryDownloadArticleGroupInformation downloadInfo;
      // The request describes only this one group and sets DoNotAddOthers, so results concern just
      // this group.
      downloadInfo = getDownloadInfoOne(articleGroup);

      // Called once before and once after the web service call; in the interface overload each
      // call throws if cancellation was requested.
      progressAction?.Invoke();

      OnlineArticleGroupLibrary.OnlineArticleGroupLibrary ws;
      ws = WebServiceManager.Current.OnlineArticleGroupLibraryWS;

      OnlineArticleGroupLibraryDownloadArticleGroupResult downloadResult;
      downloadResult = ws.CheckDownloadArticleGroup(downloadInfo);

      progressAction?.Invoke();

      // No results means nothing to update, which is reported as false.
      if (downloadResult.ArticleGroupResults == null || downloadResult.ArticleGroupResults.Length == 0)
        return false;

      bool someForbidden;
      bool any;
      bool mustRebuild;
      WhatHappenedUpdateInfo whatHappened = new WhatHappenedUpdateInfo();
      // ProcessResults fills the three flags; whatHappened gathers its log lines, which LogAll
      // writes out afterwards.
      ProcessResults(cancelable, downloadResult.AdditionalInfos, downloadResult.ArticleGroupResults, beforeDownloading, out someForbidden, out any, out mustRebuild, whatHappened);
      whatHappened.LogAll();
      // The rebuild is queued before the forbidden check throws, so folders already replaced still
      // trigger a rebuild even when the call ends in an exception.
      if (mustRebuild)
        notifyNeedRebuildWebsite();

      if (someForbidden)
      {
        throw new ZpMainException(
@"Sie können einige Artikelgruppen nicht downloaden.");
      }

      // True only when at least one group folder was replaced.
      return any;
    }

    /// <summary>
    /// Describes every group of the project. Groups other than agToDownload, compared by name
    /// ignoring case, are flagged to be used only while checking for new groups; see the inline
    /// comment for why they are still sent.
    /// </summary>
    private static OnlineArticleGroupLibraryDownloadArticleGroupInformation getDownloadInfoAll(WebProject project, ArticleGroup agToDownload)
    {
      var agsInfo = project.StyleManager.GetAllArticleGroups(false);
      return new OnlineArticleGroupLibraryDownloadArticleGroupInformation()
      {
        EnvironmentInfo = GetUpdateCheckInfo(),
        ArticleGroupInfos = agsInfo.Select(articleGroup => new OnlineArticleGroupLibrarySingleArticleGroupInfo()
        {
          ArticleGroupFolderName = new ZlpDirectoryInfo(articleGroup.LoadedFromJsonFolderPath).Name,
          HaveArticleGroupVersionNumber = articleGroup.Version.ToString(),
          IsIncomplete = IncompleteArticleGroupHelper.IsArticleGroupIncomplete(articleGroup),
          UseOnlyWhileCheckingForNewArticleGroups = !articleGroup.Name.EqualsNoCase(agToDownload.Name) // wichtig fuer: Plugin verwendet fremde Artikelart, und diese Artikelart ist in Lib nicht vorhanden. Wenn aber die Artikelgruppe mit gesendet wird, gibt es ein Update zurueck. Somit kann das Plugin, das im Plugin-Ordner liegt, genutzt werden.
        }).ToArray(),
        DoNotAddOthers = false
      };
    }

    /// <summary>
    /// Single-group variant of getDownloadInfoAll, with UseOnlyWhileCheckingForNewArticleGroups
    /// false for the one entry.
    /// </summary>
    private static OnlineArticleGroupLibraryDownloadArticleGroupInformation getDownloadInfoOne(ArticleGroup articleGroup)
    {
      OnlineArticleGroupLibraryDownloadArticleGroupInformation info;
      info = new OnlineArticleGroupLibraryDownloadArticleGroupInformation();
      info.EnvironmentInfo = GetUpdateCheckInfo();
      info.ArticleGroupInfos = new[]{ new OnlineArticleGroupLibrarySingleArticleGroupInfo()
      {
        ArticleGroupFolderName = new ZlpDirectoryInfo(articleGroup.LoadedFromJsonFolderPath).Name,
        HaveArticleGroupVersionNumber = articleGroup.Version.ToString(),
        IsIncomplete = IncompleteArticleGroupHelper.IsArticleGroupIncomplete(articleGroup),
        UseOnlyWhileCheckingForNewArticleGroups = false
      }} ;

      // this one is like the other one but contains only the information about the single ArticleGroup to download
      info.DoNotAddOthers = true;

      return info;
    }

    /// <summary>
    /// The loop runs only if at least one result is outdated, and beforeDownloading is invoked once
    /// before it. The additional infos apply to the whole response, not to each result. For
    /// example, two outdated allowed results with "__mustRebuildWebsite" true give any and
    /// mustRebuild true.
    /// </summary>
    public static void ProcessResults(Cancelable cancelable, IList<InfoValue> additionalInfos, IList<OnlineArticleGroupLibrarySingleArticleGroupResult> results, Action beforeDownloading, out bool someForbidden, out bool any, out bool mustRebuild, WhatHappenedUpdateInfo whatHappened)
    {
      any = false;
      someForbidden = false;
      mustRebuild = false;
      if (results != null
        && results.Count > 0
        && results.Any(wr => !wr.YourVersionIsUpToDate)
        )
      {
        CancelHelper.CheckThrowCancel(cancelable);
        beforeDownloading?.Invoke();
        
        foreach (var wr in results)
        {
          CancelHelper.CheckThrowCancel(cancelable);
          if (wr.NotAllowedToSelectArticleGroup)
          {
            // == Diese Artikelgruppe darf hier nicht geaendert werden => Fehler?
            if (!wr.YourVersionIsUpToDate)
            {
              // A disallowed outdated group counts as forbidden only when the server also sends
              // "__ArticleGroupExists" as true.
              if (getBool(additionalInfos, "__ArticleGroupExists"))
                someForbidden = true;
            }
          }
          else
          {
            // == Artikelgruppe ist veraltet
            // -> Artikelgruppe laden
            if (!wr.YourVersionIsUpToDate)
            {
              ZlpDirectoryInfo articleGroupsFolder;
              articleGroupsFolder =
                  MainHost.Instance.FolderScopeSearchContext.GlobalFolderEnvironment.FolderStorageManager.ArticleGroupsFolder;

              var destFolder = articleGroupsFolder.CombineDirectory(wr.ContentFolderName);
              // Rejects folder names that resolve outside the groups folder. With base C:\AG,
              // "..\Other" resolves to C:\Other and throws. An empty name resolves to C:\AG itself
              // and also throws.
              if (!isInsideFolder(articleGroupsFolder.FullName, destFolder.FullName))
                throw new ZpMainException("Ungültiger Ordnername für die Artikelgruppe: „" + wr.ContentFolderName + "“.");
              // Old contents are removed first so files dropped from the new version do not
              // remain.
              ZlpSafeFileExtensions.SafeDeleteContents(destFolder);

              var msg = "[ArticleGroup download] Decompressing into folder „" + destFolder.FullName + "“."; EltaTor.Logging.LogCentral.Current.Info(msg);
              whatHappened.AddLine(msg);
              DecompressionHelper.DecompressFiles(wr.ContentBytes, destFolder.FullName);

              // == Bescheid sagen
              any = true;
              // The OR keeps the flag true once any download has required a rebuild.
              mustRebuild = mustRebuild || getBool(additionalInfos, "__mustRebuildWebsite");
            }
          }
        }
      }

      // notify re last incompatible update for seo statistics
      if (any)
      {
        // Records when content was last installed; this is only set when at least one folder was
        // replaced.
        NorvoFen.RuntimeApp.AppHost.SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate = DateTime.Now;
      }
    }

    /// <summary>
    /// The separator appended to the base stops sibling folders from matching. For base C:\AG, path
    /// C:\AG2\x fails the prefix test against "C:\AG\". The length test rejects the base folder
    /// itself, so only paths strictly inside it pass.
    /// </summary>
    private static bool isInsideFolder(string baseFolderPath, string path)
    {
      var basePath = System.IO.Path.GetFullPath(baseFolderPath)
        .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
        + System.IO.Path.DirectorySeparatorChar;
      var fullPath = System.IO.Path.GetFullPath(path);
      return fullPath.Length > basePath.Length
        && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Skipped while the application exits or no project is loaded. Otherwise the
    /// BuildWebsiteComplete command is queued as background work instead of being run in the
    /// caller.
    /// </summary>
    private static void notifyNeedRebuildWebsite()
    {
      if (!MainHost.Instance.IsExiting
        && MainHost.Instance.Project.IsLoaded)
      {
        ThreadPoolManager.Instance.QueueWorkItem("Notifying to need rebuild website after ArticleGroup download.", AsynchronousMode.Background,
          a => UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete));
      }
    }

    /// <summary>
    /// A null list or a missing key yields false. Keys are compared with ==, so case-sensitively,
    /// and only the first match is used.
    /// </summary>
    private static bool getBool(IList<InfoValue> additionalInfos, string key)
    {
      if (additionalInfos == null)
        return false;
      var infoValue = additionalInfos.FirstOrDefault(i => i.Key == key);
      return infoValue != null && ConvertHelper.ToBoolean(infoValue.Value);
    }

    /// <summary>
    /// Collects the license key, runtime and OS versions, bitness, culture identifiers and build
    /// data. These are read from the calling thread's cultures at the moment of the call.
    /// </summary>
    internal static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
    {
      SafeApplicationEnvironmentInformation r1;
      r1 = new SafeApplicationEnvironmentInformation()
      {
        LicenseKey = LicenseManager.Instance.CurrentKey,
        NetVersion = Environment.Version.ToString(),
        UsedUILanguage3 = CultureInfo.CurrentCulture.TwoLetterISOLanguageName,
        VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
        VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
        CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
        CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,

        OS = Environment.OSVersion.VersionString,
        Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
        Is64BitProcess = Environment.Is64BitProcess,
      };
      return r1;
    }
  }
}
