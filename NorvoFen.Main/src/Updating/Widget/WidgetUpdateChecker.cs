/*
 * Builds the request that asks the online widget library whether updates exist for the project's
 * locally scoped widgets. It uses the same environment data and widget list as the download
 * request in WidgetDownloadController.
 */
using ZetaLongPaths;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.CumulatedComponentsUpgrader;
using NorvoFen.Main.OnlineWidgetLibrary;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;
using global::System.Threading;

namespace NorvoFen.Main.Updating.Widget
{
	internal static class WidgetUpdateChecker
	{
		internal static OnlineWidgetLibraryIsUpdatePresentInformation GetUpdateCheckInfoAll(WebProject project)
		{
			ReadArticleStyleInformation readArticleStyleInformation = new ScopedStylesReadController(project.Context.GetFolderScopeSearchContext(project)).ReadAllArticleStyles(false, true, true);
			// Article styles from other folder scopes are excluded. Each local widget is reported
			// by its folder name and version, with WidgetID left empty.
			return new OnlineWidgetLibraryIsUpdatePresentInformation
			{
				EnvironmentInfo = WidgetDownloadController.GetUpdateCheckInfo(),
				WidgetInfos = (from s in readArticleStyleInformation.AllStyles
				where s.Scope == FolderScope.Local
				select new OnlineWidgetLibrarySingleWidgetInfo
				{
					HaveWidgetVersionNumber = s.Style.Version.ToString(),
					IsIncomplete = false,
					WidgetFolderName = ZlpPathHelper.GetDirectoryNameOnlyFromFilePath(s.Style.LoadedFromJsonFolderPath),
					WidgetID = string.Empty
				}).ToArray<OnlineWidgetLibrarySingleWidgetInfo>()
			};
		}
	}
}
