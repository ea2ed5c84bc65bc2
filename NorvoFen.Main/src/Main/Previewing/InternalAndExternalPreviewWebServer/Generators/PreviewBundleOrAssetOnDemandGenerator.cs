/*
 * Serves CSS and JavaScript preview requests by first bringing generated assets up to date. When
 * the requested file maps to one of those two types and FileChangedProjectStorage reports changed
 * assets or pending CSS work, a developer-mode website build in the preview flavor is started.
 * That build's completion callback clears both flags.
 */
using System;
using JetBrains.Annotations;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    internal static class PreviewBundleOrAssetOnDemandGenerator
    {
        public static void CheckGenerateBundleOrCopyAsset(string filePath, [NotNull] Uri url, bool isExternalCall)
        {
            // The extension goes through the preview server's AdjustExtensions, and the result is
            // compared with MIME type strings. Any other type returns without building.
            string mimeType = PreviewWebServer.AdjustExtensions(ZlpPathHelper.GetExtension(filePath));
            if (mimeType.EqualsNoCase("text/css") || mimeType.EqualsNoCase("text/javascript"))
            {
                doCheckGenerate();
            }
        }

        private static void doCheckGenerate()
        {
            // Both flags are static state on FileChangedProjectStorage. A build is started only if
            // at least one of them is set.
            if (FileChangedProjectStorage.WereAssetsChanged || FileChangedProjectStorage.MustBuildCssFiles)
            {
                // The build copies all template jobs and renders in the Preview flavor.
                var pars = new BuildWebsiteSimpleDeveloperModeOperationItem.BuildParams
                {
                    AdditionalActionAfterFinished = ex =>
                    {
                        // The flags are cleared in the after-finish callback, so they stay set
                        // until the build reports back. They are cleared whatever value the
                        // callback receives.
                        FileChangedProjectStorage.WereAssetsChanged = false;
                        FileChangedProjectStorage.MustBuildCssFiles = false;
                    },
                    CopyAllTemplateJobs = true,
                    OutputFlavor = OutputFlavor.Preview,
                };
                BuildPublishCentral.buildWebsiteSimpleDeveloperMode(pars);
            }
        }
    }
}
