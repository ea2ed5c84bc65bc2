/*
 * Imports image files into the project's asset store from several entry points: file-picker
 * dialogs, a given file path, a base64 data URI pasted in the HTML editor, and batch imports into
 * new or existing albums. Each dialog-based entry point restores the last browsed folder under one
 * persisted key, shows the picker through BrowseForFiles, resolves a target category (usually the
 * auto-import category), hands each picked item to a private core import method and saves the
 * folder back. The core methods run their work inside a BackgroundWorkerLongProgressGui worker,
 * build a new WebImageAsset ordered after the category's highest position and call
 * WebImageAssetImportController with width and height limits. Results travel back through captured
 * locals that are read after the progress block. Items that already carry an asset object ID are
 * looked up instead of imported by coreImportImageAssetNew and coreImportImageAsset, and
 * importOneImage skips them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZetaLongPaths;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using ZetaLongPaths.Native;
using EltaTor.WinForms.Common;
using EltaTor.Common.IO;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Assets.Images.Other
{
    internal static class AssetManagementImagesUIHelper
    {
        public static string ImageSizeText1 => NorvoFen.Main.Properties.Resources.AssetManagementImagesUIHelper_ImageSizeText1;
        public static string ImageSizeText2 => NorvoFen.Main.Properties.Resources.AssetManagementImagesUIHelper_ImageSizeText2;
        public static string ImageSizeText3 => NorvoFen.Main.Properties.Resources.AssetManagementImagesUIHelper_ImageSizeText3;

        /// <summary>
        /// ImageScaleSize1 is the threshold in QuickImportAlbum: if any selected image is wider
        /// than 300 or taller than 10000, the resize dialog is offered.
        /// </summary>
        public static readonly Size ImageScaleSize1 = new Size(300, 10000);
        public static readonly Size ImageScaleSize2 = new Size(600, 10000);
        public static readonly Size ImageScaleSize3 = new Size(900, 10000);

        public static readonly Size DefaultResizeSize = new Size(800, 600);

        /// <summary>
        /// Picks one image through the dialog and imports it, limiting only the width. It returns
        /// null when nothing is picked. If the picked item refers to an existing asset, that asset
        /// is returned.
        /// </summary>
        public static WebImageAsset QuickImportImageNew(bool allowAssetOidReturnValue = true, WebAssetCategory importIntoCategory = null)
        {
            // All pickers in this class share this persisted key. On first use it falls back to
            // the user's Personal folder.
            var lastFolderPath = PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var fis = BrowseForFiles(new GenericImageSelectionParameters
            {
                InitialFolderPath = lastFolderPath,
                AutoImportAsNewAssets = true,
                AllowAssetOidReturnValue = allowAssetOidReturnValue,
                MultiSelect = false,
                AllowSvg = MainHost.Instance.Project.GetLayout().Configuration.AllowSvg,
            });
            // The property pattern also matches null, so a cancelled dialog and an empty result
            // both end here.
            if (fis is not {Length: > 0})
                return null;
            var webProject = MainHost.Instance.Project;
            // A caller-supplied category wins. Otherwise the project's auto-import category for
            // images is used.
            var categoryToImportInto = importIntoCategory ?? webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
            var imageAsset = coreImportImageAssetNew(categoryToImportInto, webProject, fis[0]);
            // Storing the folder after the import lets the next picker open where the user last
            // browsed.
            PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.DirectoryName);
            return imageAsset;
        }

        /// <summary>
        /// Imports a file the caller already knows, without a dialog and without touching the
        /// persisted folder. It returns null when the file does not exist.
        /// </summary>
        public static WebImageAsset QuickImportImageNew(ZlpFileInfo sourceFilePath, WebAssetCategory importIntoCategory = null)
        {
            if (!sourceFilePath.SafeExists())
                return null;
            var webProject = MainHost.Instance.Project;
            var categoryToImportInto = importIntoCategory ?? webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
            // The wrapped item has no object ID and no suggested name, so the import always
            // creates a new asset named after the file itself.
            return coreImportImageAssetNew(categoryToImportInto, webProject, new GenericImageSelectionResultItem { SelectedFilePath = sourceFilePath });
        }

        /// <summary>
        /// Picks one image for inline use in the HTML editor and always imports it into the
        /// auto-import category. The width is capped at the project's maximum original width.
        /// </summary>
        public static WebImageAsset QuickImportInlineImageFromWithinHtmlEditor(bool allowAssetOidReturnValue = true)
        {
            var lastFolderPath = PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var fis = BrowseForFiles(new GenericImageSelectionParameters
            {
                InitialFolderPath = lastFolderPath,
                AutoImportAsNewAssets = true,
                AllowAssetOidReturnValue = allowAssetOidReturnValue,
                MultiSelect = false,
                AllowSvg = MainHost.Instance.Project.GetLayout().Configuration.AllowSvg,
            });
            if (fis == null || fis.Length <= 0)
                return null;

            var webProject = MainHost.Instance.Project;
            // Example with MaxOriginalImageWidth 1200: a 2000-pixel-wide file gives 1200x10000,
            // while an 800-pixel-wide one gives Size.Empty. coreImportImageAsset maps Size.Empty
            // to the same 1200x10000 limit.
            var maxSize = ImageHelper.GetImageDimensions(fis[0].SelectedFilePath).Width > webProject.SettingsImages.MaxOriginalImageWidth ? new Size(webProject.SettingsImages.MaxOriginalImageWidth, 10000) : Size.Empty;

            var categoryToImportInto = webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
            var imageAsset = coreImportImageAsset(categoryToImportInto, webProject, fis[0], maxSize);
            PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);
            return imageAsset;
        }

        /// <summary>
        /// Turns a pasted data URI into a new asset in the auto-import category. It returns null
        /// when the string is empty, is not an image data URI or has no comma.
        /// </summary>
        public static WebImageAsset ImportImageFromBase64FromHtmlEditor(string fullBase64WithPrefix)
        {
            if (!string.IsNullOrEmpty(fullBase64WithPrefix) && fullBase64WithPrefix.StartsWithNoCase("data:image/") && fullBase64WithPrefix.Contains(","))
            {
                // Only the text after the first comma is decoded. Invalid base64 there makes
                // Convert.FromBase64String throw a FormatException out of this method.
                string base64Only = fullBase64WithPrefix.Substring(fullBase64WithPrefix.IndexOf(',') + 1);
                byte[] bytes = Convert.FromBase64String(base64Only);
                // The extension is the text between the prefix and the first ';'. For example,
                // "data:image/png;base64,..." gives "png". The import later relies on this
                // extension to recognise the format, which is why "jpeg" is shortened to "jpg".
                string extension = fullBase64WithPrefix.Substring("data:image/".Length, fullBase64WithPrefix.IndexOf(';') - "data:image/".Length).ToLowerInvariant();
                if (extension == "jpeg") extension = "jpg";
                // The file name carries only the current date in the current culture's short
                // format, with path separators replaced by '-'. Uniqueness comes from the per-call
                // temp folder, not from the name.
                string imageFileName = $"Eingefügt am {DateTime.Now.ToString("d").Replace('/', '-').Replace('\\', '-')}.{extension}";
                // Each call gets its own GUID-named folder under the temp directory, so two pastes
                // on the same day with the same date-based name do not overwrite each other.
                var dir = ZlpExtensions.CheckCreate(ZlpExtensions.CombineDirectory(ZlpDirectoryInfo.GetTemp(), Guid.NewGuid().ToString("N")));
                try
                {
                    var impFile = ZlpExtensions.CombineFile(dir, imageFileName);
                    impFile.WriteAllBytes(bytes);
                    var webProject = MainHost.Instance.Project;
                    var maxSize = ImageHelper.GetImageDimensions(impFile).Width > webProject.SettingsImages.MaxOriginalImageWidth ? new Size(webProject.SettingsImages.MaxOriginalImageWidth, 10000) : Size.Empty;

                    var categoryToImportInto = webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
                    // SuggestedFileName is set explicitly so the new asset keeps the date-based
                    // name rather than any other derived name.
                    var imageAsset = coreImportImageAsset(categoryToImportInto, webProject, new GenericImageSelectionResultItem { SelectedFilePath = impFile, SuggestedFileName = impFile.Name }, maxSize);
                    return imageAsset;
                }
                finally
                {
                    // The folder and the written file are removed whether the import returns or
                    // throws. The asset is not left pointing at them because the import has
                    // already finished.
                    dir.SafeDelete();
                }
            }

            return null;
        }

        /// <summary>
        /// Picks one image and fits it into maxDimensions. Raster images normally go through the
        /// zoom and crop dialog first. It returns null when nothing is picked or that dialog is
        /// cancelled.
        /// </summary>
        public static WebImageAsset QuickImportImageSized(Size maxDimensions, bool allowAssetOidReturnValue = true)
        {
            var lastFolderPath = PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var fis = BrowseForFiles(new GenericImageSelectionParameters
            {
                InitialFolderPath = lastFolderPath,
                AutoImportAsNewAssets = false,
                AllowAssetOidReturnValue = allowAssetOidReturnValue,
                MultiSelect = false,
                AllowSvg = MainHost.Instance.Project.GetLayout().Configuration.AllowSvg,
            });
            if (fis is not {Length: > 0})
                return null;
            // SVG files skip the zoom and crop dialog and are imported directly with maxDimensions
            // as the limit.
            if (SvgHelper.IsSvgImage(fis[0].SelectedFilePath))
            {
                var webProject = MainHost.Instance.Project;
                var categoryToImportInto = webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
                var imageAsset = coreImportImageAsset(categoryToImportInto, webProject, fis[0], maxDimensions);
                PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);

                return imageAsset;
            }
            using (var f = new ImageEnterZoomCropSelectionForm())
            {
                // Because of short-circuiting, f.Initialize runs only when both dimensions are
                // positive. Either a non-positive dimension or a true result from Initialize
                // selects the plain sized import without showing the dialog.
                var useOldMethod = maxDimensions.Width <= 0 || maxDimensions.Height <= 0 || f.Initialize(fis[0].SelectedFilePath.FullName, maxDimensions.Width, maxDimensions.Height, false);
                if (useOldMethod)
                {
                    var webProject = MainHost.Instance.Project;
                    var categoryToImportInto = webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
                    var imageAsset = coreImportImageAsset(categoryToImportInto, webProject, fis[0], maxDimensions);
                    PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);
                    return imageAsset;
                }
            
                // The zoom and crop path imports from the form's source file, temporary result
                // file and transformation XML. A cancel returns null without saving the folder.
                if (f.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    var webProject = MainHost.Instance.Project;
                    var categoryToImportInto = webProject.AssetManager.GetImageAssetAutoImportedCategory(StoreInformation.All);
                    var imageAsset = coreImportImageAssetAfterZoomCrop(categoryToImportInto, webProject, f.SourceImageFilePathToImportFrom, f.TemporaryImageFilePath, f.TransformationXml);
                    PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);
                    // The temporary files are cleaned up only after the import, because the import
                    // reads the temporary result file.
                    f.CheckDeleteTemporaryFiles();

                    return imageAsset;
                }
                return null;
            }
        }

        /// <summary>
        /// Creates a new image album named after the folder of the first picked file and imports
        /// all picked files into it. When the image sizes exceed ImageScaleSize1, it can first ask
        /// for a common resize. It returns null if nothing is picked or the resize dialog is
        /// cancelled.
        /// </summary>
        public static WebAssetCategory QuickImportAlbum(bool canAskResize = true)
        {
            var lastFolderPath = PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var fis = BrowseForFiles(new GenericImageSelectionParameters
            {
                InitialFolderPath = lastFolderPath,
                AutoImportAsNewAssets = false,
                VisibleTabs = GenericImageSelectionTab.Computer | GenericImageSelectionTab.Imported,
                MultiSelect = true,
                AllowAssetOidReturnValue = false,
                AllowSvg = MainHost.Instance.Project.GetLayout().Configuration.AllowSvg,
            });
            // BrowseForFiles returns either null or a non-empty array, so fis[0] below is always
            // present.
            if (fis == null)
                return null;
            WebAssetCategory album = null;
            // The owning form is captured on the UI thread before the worker starts. It is then
            // used as owner of the resize dialog that is marshalled back from the worker.
            var owningForm = MainHost.GetIntelligentActiveForm();
            var para = new BackgroundWorkerLongProgressGuiParameters
            {
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                Worker = (sender, _) =>
                {
                    // The worker thread sets the application culture so that resource texts and
                    // album names it produces are localized.
                    MainHost.Instance.ApplyCulture();

                    // This is the largest width and largest height taken separately. For example,
                    // files of 400x300 and 200x800 give 400x800, which exceeds the 300 width
                    // threshold and triggers the question.
                    var imageSize = getImageSizes(fis.Select(fi => fi.SelectedFilePath));
                    var newSize = Size.Empty;
                    if (canAskResize && (imageSize.Width > ImageScaleSize1.Width || imageSize.Height > ImageScaleSize1.Height))
                    {
                        var wantReturn = false;
                        // The dialog must run on the UI thread. The progress form is hidden while
                        // the modal resize dialog is open and shown again afterwards.
                        FormHelper.SyncOrAsyncInvoke(MainHost.GetIntelligentActiveForm(), AsyncMode.TryAsyncThenSync, () =>
                        {
                            var bgwl = (BackgroundWorkerLongProgress)sender;
                            bgwl.ForceHideOwningForm();
                            using (var f = new ImportImageChangeSizeForm())
                            {
                                f.Initialize(imageSize);
                                var er = f.ShowDialog(owningForm);
                                if (er == DialogResult.Cancel)
                                {
                                    // A cancel makes the worker return before any album is
                                    // created, so the method returns null.
                                    album = null;
                                    wantReturn = true;
                                }
                                else
                                {
                                    // The chosen size is applied to every file below. If the
                                    // dialog is never shown, newSize stays Size.Empty and each
                                    // file is capped at the project's maximum original width.
                                    newSize = f.GetResizeSize();
                                }
                            }
                            bgwl.ForceShowOwningForm();
                        });
                        if (wantReturn)
                            return;
                    }

                    var webProject = MainHost.Instance.Project;
                    // checkGetName blanks folder names taken from temp paths or from GUID-named
                    // folders. Such albums get the localized default album name instead.
                    album = new WebAssetCategory(webProject)
                    {
                        UIName = checkGetName(fis[0].SelectedFilePath.Directory),
                        Type = AssetType.Image,
                    };
                    if (album is {UIName: null or ""})
                        album.UIName = NorvoFen.Main.Properties.Resources.ImageAlbum;
                    // The album is stored before any file is imported so that each new asset can
                    // take its ID as CategoryID.
                    album.Store();

                    foreach (var fi in fis)
                    {
                        coreImportImageAsset(album, webProject, fi, newSize);
                    }
                    PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);
                },
                OwnerForm = MainHost.GetIntelligentActiveForm(),
                CancellationMode = ProgressCancellationMode.CancelAsync,
                Text = NorvoFen.Main.Properties.Resources.AssetManagementImagesUIHelper_QuickImportAlbum_Importing_images,
            };
            // Creating and disposing the progress GUI with an empty body runs the worker. album is
            // read only after this block.
            using (new BackgroundWorkerLongProgressGui(para)) { }

            return album;
        }

        /// <summary>
        /// Returns an empty string for folders under the temp directory or with a name that parses
        /// as a GUID, and the folder name otherwise. For example, a GUID-named paste folder yields
        /// "".
        /// </summary>
        private static string checkGetName(ZlpDirectoryInfo directory)
        {
            if (directory.FullName.StartsWithNoCase(ZlpPathHelper.GetTempDirectoryPath()))
                return string.Empty;

            if (Guid.TryParse(directory.Name, out _))
                return string.Empty;
            return directory.Name;
        }

        /// <summary>
        /// Shows a multi-select picker with the given tabs and then imports the selection through
        /// the overload below.
        /// </summary>
        public static WebImageAsset[] QuickImportImagesIntoAlbum(WebAssetCategory importIntoAlbum, GenericImageSelectionTab firstTab = GenericImageSelectionTab.Computer, GenericImageSelectionTab visibleTabs = GenericImageSelectionTab.All, bool allowAssetOidReturnValue = true)
        {
            var lastFolderPath = PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var fis = BrowseForFiles(new GenericImageSelectionParameters
            {
                InitialFolderPath = lastFolderPath,
                AutoImportAsNewAssets = false,
                MultiSelect = true,
                FirstTab = firstTab,
                VisibleTabs = visibleTabs,
                AllowAssetOidReturnValue = allowAssetOidReturnValue,
                AllowSvg = MainHost.Instance.Project.GetLayout().Configuration.AllowSvg,
            });

            return QuickImportImagesIntoAlbum(importIntoAlbum, fis);
        }

        /// <summary>
        /// Imports each picked item into importIntoAlbum with the default size limit. It returns an
        /// empty array, never null, when nothing was picked. Items that reference existing assets
        /// add that existing asset to the result.
        /// </summary>
        public static WebImageAsset[] QuickImportImagesIntoAlbum(WebAssetCategory importIntoAlbum, GenericImageSelectionResultItem[] fis)
        {
            if (fis == null || fis.Length <= 0)
                return Array.Empty<WebImageAsset>();
            var imported = new List<WebImageAsset>();
            var para = new BackgroundWorkerLongProgressGuiParameters
            {
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                Worker = (_, _) =>
                {
                    MainHost.Instance.ApplyCulture();
                    var webProject = MainHost.Instance.Project;
                    foreach (var fi in fis)
                    {
                        var webImageAsset = coreImportImageAsset(importIntoAlbum, webProject, fi, Size.Empty);
                        imported.Add(webImageAsset);
                    }
                    // fis is known to be non-empty here because of the guard at the top, so fis[0]
                    // is safe.
                    PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);
                },
                OwnerForm = MainHost.GetIntelligentActiveForm(),
                CancellationMode = ProgressCancellationMode.CancelAsync,
                Text = NorvoFen.Main.Properties.Resources.AssetManagementImagesUIHelper_QuickImportAlbum_Importing_images,
            };
            using (new BackgroundWorkerLongProgressGui(para)) { }

            return imported.ToArray();
        }

        /// <summary>
        /// Picks files, asks for extended import settings (size limits and automatic file naming)
        /// and imports them into importIntoAlbum. It returns null on an empty pick or a cancelled
        /// settings dialog.
        /// </summary>
        public static ImportResult FullImportImagesIntoAlbum(WebAssetCategory importIntoAlbum)
        {
            var lastFolderPath = PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            var fis = BrowseForFiles(new GenericImageSelectionParameters
            {
                InitialFolderPath = lastFolderPath,
                AutoImportAsNewAssets = false,
                MultiSelect = true,
                AllowAssetOidReturnValue = false,
                AllowSvg = MainHost.Instance.Project.GetLayout().Configuration.AllowSvg,
            });
            if (fis == null)
                return null;

            using (var f = new AskExtendedImportSettingsForm())
            {
                // The settings dialog receives the file paths so it can work from the actual
                // files.
                f.Initialize(fis.Select(fi => fi.SelectedFilePath).ToArray());

                var dialogResult = f.ShowDialog(MainHost.GetIntelligentActiveForm());
                if (dialogResult == DialogResult.Cancel)
                    return null;
                var ii = f.GetImportInformation();

                ImportResult result = null;
                var para = new BackgroundWorkerLongProgressGuiParameters
                {
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    Worker = (sender, _) =>
                    {
                        MainHost.Instance.ApplyCulture();
                        var bw = (BackgroundWorkerLongProgress)sender;
                        // The progress worker's cancelable is passed down, so a cancel request
                        // stops the loop between files.
                        result = coreImportImageAssets(importIntoAlbum, fis, ii, bw.GetCancelable());
                        PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].SelectedFilePath.Directory.FullName);
                    },
                    OwnerForm = MainHost.GetIntelligentActiveForm(),
                    CancellationMode = ProgressCancellationMode.CancelAsync,
                    Text = NorvoFen.Main.Properties.Resources.AssetManagementImagesUIHelper_QuickImportAlbum_Importing_images,
                };
                using (new BackgroundWorkerLongProgressGui(para)) { }

                return result;
            }
        }

        /// <summary>
        /// Shows the generic image picker modally. It returns null when the dialog is not
        /// confirmed, when there are no results or when every result is null. Otherwise it returns
        /// the non-null results in order.
        /// </summary>
        internal static GenericImageSelectionResultItem[] BrowseForFiles(GenericImageSelectionParameters parameters)
        {
            using (var f = new GenericImageSelectionForm())
            {
                f.Initialize(parameters);
                if (f.ShowDialog(MainHost.GetIntelligentActiveForm()) != DialogResult.OK)
                    return null;
                var fr = f.GetResult();
                if (fr is not {Results.Length: > 0})
                    return null;

                // Null entries are dropped. If none remain, the method returns null rather than an
                // empty array, which callers rely on when checking only for null.
                var frs = fr.Results.Where(resultItem => resultItem != null).ToList();
                return frs.Count > 0 ? frs.ToArray() : null;
            }
        }


        /// <summary>
        /// Imports one picked item with only a maximum width: the project's maximum original width,
        /// with no height cap. It returns the existing asset when the item carries an object ID.
        /// </summary>
        private static WebImageAsset coreImportImageAssetNew(WebAssetCategory categoryToImportInto, WebProject webProject, GenericImageSelectionResultItem fileToImport)
        {
            if (!string.IsNullOrEmpty(fileToImport.SelectedImageAssetObjectID))
                return webProject.AssetManager.GetImageAssetByObjectID(fileToImport.SelectedImageAssetObjectID);

            WebImageAsset imageAsset = null;
            var para = new BackgroundWorkerLongProgressGuiParameters
            {
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                Worker = (_, _) =>
                {
                    MainHost.Instance.ApplyCulture();
                    // The new asset is placed after the category's current last position. For
                    // example, a highest position of 7 gives 8.
                    imageAsset = new WebImageAsset(webProject)
                    {
                        CategoryID = categoryToImportInto.ID,
                        OrderPosition = categoryToImportInto.HighestAssetOrderPosition + 1,
                        Compression = webProject.SettingsImages.DefaultCompression,
                    };
                    var dstFmt = new WebImageImportFormat {DstType = ImageImportDestinationFormat.SameAsSrcOrPng, SetMaxWidth = true, SetMaxHeight = false, MaxWidth = webProject.SettingsImages.MaxOriginalImageWidth};
                    var suggestedFileName = fileToImport.SuggestedFileName;
                    // Without a suggested name, the source file's own name is used.
                    if (string.IsNullOrEmpty(suggestedFileName))
                        suggestedFileName = fileToImport.SelectedFilePath.Name;

                    WebImageAssetImportController.SafeImport(StoreInformation.All, imageAsset, fileToImport.SelectedFilePath, suggestedFileName, dstFmt, true, null);
                },
                Text = "Importiere Bild…",
                OwnerForm = MainHost.GetIntelligentActiveForm(),
                CancellationMode = ProgressCancellationMode.CancelAsync,
            };
            using (new BackgroundWorkerLongProgressGui(para)) { }

            return imageAsset;
        }

        /// <summary>
        /// Imports the output of the zoom and crop dialog without any width or height limit. The
        /// temporary file's name serves as the file name, and name is passed through; null means no
        /// explicit name is given.
        /// </summary>
        private static WebImageAsset coreImportImageAssetAfterZoomCrop(WebAssetCategory categoryToImportInto, WebProject webProject, ZlpFileInfo sourceImageFilePathToImportFrom, ZlpFileInfo temporaryImageFilePath, string transformationXml, string name = null)
        {
            WebImageAsset imageAsset = null;
            var para = new BackgroundWorkerLongProgressGuiParameters
            {
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                Worker = (_, _) =>
                {
                    MainHost.Instance.ApplyCulture();
                    imageAsset = new WebImageAsset(webProject)
                    {
                        CategoryID = categoryToImportInto.ID,
                        OrderPosition = categoryToImportInto.HighestAssetOrderPosition + 1,
                        Compression = webProject.SettingsImages.DefaultCompression,
                    };
                    var dstFmt = new WebImageImportFormat {DstType = ImageImportDestinationFormat.SameAsSrcOrPng, SetMaxWidth = false, SetMaxHeight = false};
                    WebImageAssetImportController.ImportAfterZoomCrop(StoreInformation.All, imageAsset, sourceImageFilePathToImportFrom, temporaryImageFilePath, temporaryImageFilePath.Name, transformationXml, dstFmt, name);
                },
                Text = "Importiere Bild…",
                OwnerForm = MainHost.GetIntelligentActiveForm(),
                CancellationMode = ProgressCancellationMode.CancelAsync,
            };
            using (new BackgroundWorkerLongProgressGui(para)) { }

            return imageAsset;
        }

        /// <summary>
        /// Imports one item as a new asset into the given category, or returns the existing asset
        /// when the item carries an object ID. newSize controls the limits applied in the worker
        /// below.
        /// </summary>
        private static WebImageAsset coreImportImageAsset(WebAssetCategory categoryToImportInto, WebProject webProject, GenericImageSelectionResultItem fileToImport, Size newSize, string name = null)
        {
            if (!string.IsNullOrEmpty(fileToImport.SelectedImageAssetObjectID))
                return webProject.AssetManager.GetImageAssetByObjectID(fileToImport.SelectedImageAssetObjectID);

            WebImageAsset imageAsset = null;
            var para = new BackgroundWorkerLongProgressGuiParameters
            {
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                Worker = (_, _) =>
                {
                    MainHost.Instance.ApplyCulture();
                    imageAsset = new WebImageAsset(webProject)
                    {
                        CategoryID = categoryToImportInto.ID,
                        OrderPosition = categoryToImportInto.HighestAssetOrderPosition + 1,
                        Compression = webProject.SettingsImages.DefaultCompression,
                    };
                    var maxOriginalSize = new Size(webProject.SettingsImages.MaxOriginalImageWidth, 10000);
                    // Trace: Size.Empty gives the project's maximum original width by 10000, for
                    // example 1200x10000. A size of 800x600 gives exactly 800x600. Only when both
                    // parts equal int.MaxValue are no limits set at all.
                    var dstFmt = newSize.Width != int.MaxValue || newSize.Height != int.MaxValue
                        ? new WebImageImportFormat
                        {
                            DstType = ImageImportDestinationFormat.SameAsSrcOrPng,
                            SetMaxWidth = true,
                            SetMaxHeight = true,
                            MaxWidth = newSize == Size.Empty ? maxOriginalSize.Width : newSize.Width,
                            MaxHeight = newSize == Size.Empty ? maxOriginalSize.Height : newSize.Height,
                        }
                        : new WebImageImportFormat {DstType = ImageImportDestinationFormat.SameAsSrcOrPng, SetMaxWidth = false, SetMaxHeight = false};
                    var suggestedFileName = fileToImport.SuggestedFileName;
                    if (string.IsNullOrEmpty(suggestedFileName))
                        suggestedFileName = fileToImport.SelectedFilePath.Name;

                    WebImageAssetImportController.SafeImport(StoreInformation.All, imageAsset, fileToImport.SelectedFilePath, suggestedFileName, dstFmt, true, name);
                },
                Text = "Importiere Bild…",
                OwnerForm = MainHost.GetIntelligentActiveForm(),
                CancellationMode = ProgressCancellationMode.CancelAsync,
            };
            using (new BackgroundWorkerLongProgressGui(para)) { }

            return imageAsset;
        }

        /// <summary>
        /// Copies the dialog's settings into InternalImportInformation and imports each item in
        /// turn. The category's highest order position is read once at the start, and the position
        /// of each file is derived from it and a running index.
        /// </summary>
        private static ImportResult coreImportImageAssets(WebAssetCategory cat, IEnumerable<GenericImageSelectionResultItem> fis, AskExtendedImportSettingsForm.ImportInformation externalInfo, Cancelable cancelable)
        {
            var info = new InternalImportInformation
            {
                WantSetMaxWidth = externalInfo.WantSetMaxWidth,
                WantSetMaxHeight = externalInfo.WantSetMaxHeight,
                MaxWidth = externalInfo.MaxWidth,
                MaxHeight = externalInfo.MaxHeight,
                AutoGenerateFileNames = externalInfo.AutoGenerateFileNames,
                PrefixText = externalInfo.PrefixText,
                VariableText = externalInfo.VariableText,
                PostfixText = externalInfo.PostfixText,
                HighestOrderPosition = cat.HighestAssetOrderPosition,
                RunningImportIndex = 0,
                ImportToCategory = cat,
            };
            var result = new ImportResult { ImportToCategory = cat };
            foreach (var fi in fis)
            {
                // Cancellation is checked before each file, so a cancel never interrupts a file
                // halfway. The resulting exception leaves the worker, so no partial result is
                // returned.
                cancelable.CheckThrowCancel();
                importOneImage(info, fi, result);
                // The index also advances for skipped items, so positions and generated names
                // leave gaps for them. For example, skipping the second item gives positions 6 and
                // 8.
                ++info.RunningImportIndex;
            }
            return result;
        }

        /// <summary>
        /// Imports the item only if it does not reference an existing asset. After a successful
        /// import, the new asset's ID is appended to the result.
        /// </summary>
        private static void importOneImage(InternalImportInformation info, GenericImageSelectionResultItem fileToImport, ImportResult result)
        {
            if (string.IsNullOrEmpty(fileToImport.SelectedImageAssetObjectID))
            {
                var webProject = MainHost.Instance.Project;
                var imageAsset = new WebImageAsset(webProject)
                {
                    CategoryID = info.ImportToCategory.ID,
                    OrderPosition = info.RunningImportIndex + info.HighestOrderPosition + 1,
                    Compression = webProject.SettingsImages.DefaultCompression,
                };
                var dstFmt = new WebImageImportFormat {DstType = ImageImportDestinationFormat.SameAsSrcOrPng, SetMaxWidth = info.WantSetMaxWidth, SetMaxHeight = info.WantSetMaxHeight, MaxWidth = info.MaxWidth, MaxHeight = info.MaxHeight};
                var suggestedFileName = fileToImport.SuggestedFileName;
                if (string.IsNullOrEmpty(suggestedFileName))
                    suggestedFileName = fileToImport.SelectedFilePath.Name;

                // The file name goes through makeValidFileName, which may replace it with a
                // generated one built from the prefix, variable and postfix texts.
                WebImageAssetImportController.SafeImport(StoreInformation.All, imageAsset, fileToImport.SelectedFilePath, makeValidFileName(info, imageAsset, suggestedFileName), dstFmt, true, null);
                result.ImportedImageAssetIDs.Add(imageAsset.ID);
            }
        }

        /// <summary>
        /// Returns the generated name when automatic naming is on, using the running index for
        /// numbering. Otherwise it returns fileName unchanged.
        /// </summary>
        private static string makeValidFileName(InternalImportInformation info, WebImageAsset imageAsset, string fileName)
        {
            return info.AutoGenerateFileNames
                       ? WebImageAssetFileNameController.AutoGenerateImageFileName(imageAsset, info.RunningImportIndex, fileName, info.PrefixText, info.VariableText, info.PostfixText)
                       : fileName;
        }

        /// <summary>
        /// Reads the dimensions of every file and returns the largest width and largest height
        /// found. For an empty sequence the result is Size.Empty, that is 0x0.
        /// </summary>
        private static Size getImageSizes(IEnumerable<ZlpFileInfo> imageFilePath)
        {
            var sizes = imageFilePath.Select(ImageHelper.GetImageDimensions);
            var startValue = Size.Empty;
            var resultSize = sizes.Aggregate(startValue, (current, s) => new Size(Math.Max(s.Width, current.Width), Math.Max(s.Height, current.Height)));
            return resultSize;
        }

        /// <summary>
        /// Describes the outcome of FullImportImagesIntoAlbum: the target category and the IDs of
        /// the assets that were newly created, excluding references to existing assets.
        /// </summary>
        internal class ImportResult
        {
            public ImportResult()
            {
                ImportedImageAssetIDs = new IntCollection();
            }

            public IntCollection ImportedImageAssetIDs { get; }

            public WebAssetCategory ImportToCategory { get; set; }
        }

        /// <summary>
        /// Holds the settings for one batch import together with the running position state that
        /// importOneImage and makeValidFileName read.
        /// </summary>
        private sealed class InternalImportInformation
        {
            public bool WantSetMaxWidth { get; set; }
            public bool WantSetMaxHeight { get; set; }
            public int MaxWidth { get; set; }
            public int MaxHeight { get; set; }

            public bool AutoGenerateFileNames { get; set; }
            public string PrefixText { get; set; }
            public string VariableText { get; set; }
            public string PostfixText { get; set; }

            public int HighestOrderPosition { get; set; }
            public int RunningImportIndex { get; set; }
            public WebAssetCategory ImportToCategory { get; set; }
        }
    }
}
