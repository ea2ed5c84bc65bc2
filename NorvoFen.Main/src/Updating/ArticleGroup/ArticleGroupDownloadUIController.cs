/*
 * Decides whether an article group needs an online check and, if so, runs
 * ArticleGroupDownloadController.CheckDownloadArticleGroup inside a cancelable progress GUI.
 * Groups that came from a download are rechecked at most once per 24 hours per project. The time
 * of each check is stored in the project's dynamic settings.
 */
using System;
using EltaTor.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Updating.ArticleGroup
{
  using ArticleGroup = NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup;

  internal static class ArticleGroupDownloadUIController
  {
    public static void CheckDownloadArticleGroup(NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject, ArticleGroup articleGroup, Action finishedDownloadAction = null, bool force = false)
    {
      if (webProject == null)
        throw new ArgumentNullException("webProject");
      if (articleGroup == null)
        throw new ArgumentNullException("articleGroup");

      // A forced or incomplete group is downloaded; one that came from a download is checked when
      // its 24-hour span has passed; others are left alone. checkNeedDownloadArticleGroup is called
      // last because it stamps the check time: the short-circuit skips it when force is set or the
      // group is incomplete, so the timer is not reset.
      if (force || IncompleteArticleGroupHelper.IsArticleGroupIncomplete(articleGroup) ||
          (articleGroup.WasDownloaded && checkNeedDownloadArticleGroup(webProject, articleGroup)))
      {
        // The progress window appears only if the work lasts longer than the default delay, and
        // the user can cancel it.
        var param = new BackgroundWorkerLongProgressGuiParameters();
        param.OwnerForm = MainHost.GetIntelligentActiveForm();
        param.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
        param.CancellationMode = ProgressCancellationMode.Cancelable;
        param.Worker = (sender, _) =>
        {
          var bw = (BackgroundWorkerLongProgress)sender;
          // Culture is per thread in .NET, so the application culture is applied before the
          // controller reads CurrentCulture for its request.
          MainHost.Instance.ApplyCulture();

          // Progress steps throw when the user cancels. The progress text is set only once a
          // download actually begins. finishedDownloadAction runs after any check that ends
          // without an exception, even if nothing was downloaded.
          ArticleGroupDownloadController.CheckDownloadArticleGroup(bw.GetCancelable(), webProject, articleGroup
            , () => CancelHelper.CheckThrowCancel(bw)
            , () => bw.SetProgressText("ArticleGroup wird heruntergeladen…")
            , force);
          finishedDownloadAction?.Invoke();
        };
        param.Text = "Prüfe/downloade Widget „" + articleGroup.UINameIntelligent + "“…";

        using (new BackgroundWorkerLongProgressGui(param))
        {
        }
      }
    }

    /// <summary>
    /// Minimum time between two checks of the same downloaded group.
    /// </summary>
    private static readonly TimeSpan CheckSpan = new TimeSpan(24, 0, 0);

    /// <summary>
    /// Each group folder has its own key in the project settings. If the last check was Monday
    /// 08:00, a call at Tuesday 07:59 returns false. A call at Tuesday 08:00 returns true and
    /// stores the new time. Flush and Persist save the new time with the project's settings.
    /// </summary>
    private static bool checkNeedDownloadArticleGroup(WebProject webProject, ArticleGroup articleGroup)
    {
      var key = "ArticleGroupDownloadCheck-" + articleGroup.FolderNameIntelligent;
      var last = ConvertHelper.ToDateTime(webProject.SettingsDynamic[key]);
      var now = DateTime.Now;
      if (last.Add(CheckSpan) <= now)
      {
        webProject.SettingsDynamic[key] = now;
        webProject.SettingsDynamic.Flush();
        webProject.SettingsDynamic.Persist();

        return true;
      }
      else
      {
        return false;
      }
    }

  }
}
