/*
 * Adds images to the current web project from files the user picks, and reads image dimensions
 * from the primary template's text templates. Each import method restores the last-used folder
 * from persisted settings, opens a file dialog, and may ask the user for a target size. It then
 * passes the file and size limit to coreImportImageAsset, which creates, imports and stores the
 * asset. After a successful import the folder is saved back. The album import repeats this for
 * many files on a background progress worker. It hides the progress window while a resize dialog
 * is shown on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using Zeta.EnterpriseLibrary.Windows.ExExControls.MessageBox;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBase.Sys;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Assets.Images.Other {
	class AssetManagementImagesUIHelper {
		public static string ImageSizeText1 => Properties.Resources.AssetManagementImagesUIHelper_ImageSizeText1;
		public static string ImageSizeText2 => Properties.Resources.AssetManagementImagesUIHelper_ImageSizeText2;
		public static string ImageSizeText3 => Properties.Resources.AssetManagementImagesUIHelper_ImageSizeText3;

		/// <summary>
		/// Size limits for imports; ImageScaleSize1 is the default applied when no size is chosen,
		/// and its width of 300 is the threshold above which the user is asked to resize.
		/// </summary>
		public static readonly Size ImageScaleSize1 = new Size(300, 10000);
		public static readonly Size ImageScaleSize2 = new Size(600, 10000);
		public static readonly Size ImageScaleSize3 = new Size(900, 10000);
		public static readonly Size DefaultResizeSize = new Size(800, 600);

		/// <summary>
		/// Needs the web project, its primary template link and that link's template project, and
		/// throws if any is missing. A width or height template that can't be found is only logged
		/// as a warning, and that dimension comes back as 0. For example, if only the width
		/// resolves to "250", the result is 250x0.
		/// </summary>
		public static Size LookupImageDimensions(WebStyleFieldDefinitionImageSelectExtended.SizeLookupType lookup, string widthLookupUniqueID, string heightLookupUniqueID) {
			if (lookup != WebStyleFieldDefinitionImageSelectExtended.SizeLookupType.UniqueIDs) throw new ArgumentOutOfRangeException(nameof(lookup));
			var web = MainHost.Current.WebProject;
			if (web == null) throw new Exception(Properties.Resources.LookupImageDimensions_Error01);
			var link = web.SettingsTemplateLink.PrimaryTemplateLink;
			if (link == null) throw new Exception(Properties.Resources.LookupImageDimensions_Error02);
			var tp = link.GetTemplateProject();
			if (tp == null) throw new Exception(Properties.Resources.LookupImageDimensions_Error03);
			var wid = intelligentGetTextTemplate(tp, widthLookupUniqueID, true);
			if (wid == null) LogCentral.Current.LogWarn(String.Format(Properties.Resources.LookupImageDimensions_Error04, widthLookupUniqueID));
			var hei = intelligentGetTextTemplate(tp, heightLookupUniqueID, false);
			if (hei == null) LogCentral.Current.LogWarn(String.Format(Properties.Resources.LookupImageDimensions_Error05, heightLookupUniqueID));
			return new Size(wid == null ? 0 : ConvertHelper.ToInt32(wid.Value), hei == null ? 0 : ConvertHelper.ToInt32(hei.Value));
		}
		/// <summary>
		/// Tries the exact name first, then the name with a "-width" or "-height" suffix, and
		/// returns the first match. For "banner" as a width that means "banner", then
		/// "banner-width". A null or empty name skips the first try, but the suffixed try still
		/// runs as just "-width" or "-height".
		/// </summary>
		private static TextTemplate intelligentGetTextTemplate(TemplateProject tpl, string name, bool isWidth) {
			var lst = new List<string> {name, name + (isWidth ? "-width" : "-height")};
			foreach (var s in lst)
				if (!String.IsNullOrEmpty(s)) {
					var tt = tpl.TextTemplateManager.GetTextTemplate(s);
					if (tt != null) return tt;
				}
			return null;
		}

		public static WebImageAsset QuickImportImageSized(Size maxDimensions) {
			var lastFolderPath = (string)PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			var fi = BrowseForFile(lastFolderPath);
			if (fi == null) return null;
			using (var importResizeForm = new ImageEnterExtendedSelectionForm()) {
				// Initialize is only called when both limits are positive. If either limit is zero
				// or negative, or Initialize returns true, the original file is imported directly
				// with no dialog.
				if ((maxDimensions.Width <= 0 || maxDimensions.Height <= 0) || importResizeForm.Initialize(fi.FullName, maxDimensions.Width, maxDimensions.Height)) {
					var web = MainHost.Current.WebProject;
					// Index 0 assumes the project has at least one root image category; the image
					// goes into the first one.
					var cat = web.AssetManager.GetRootAssetCategories(AssetType.Image)[0];
					var resultImageAsset = coreImportImageAsset(cat, web, fi, maxDimensions);
					// The folder is only remembered after an import has happened; a cancelled
					// dialog leaves the saved folder unchanged.
					PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fi.DirectoryName);
					return resultImageAsset;
				}
				else {
					if (importResizeForm.ShowDialog() == DialogResult.OK) {
						var web = MainHost.Current.WebProject;
						var cat = web.AssetManager.GetRootAssetCategories(AssetType.Image)[0];
						// Imports the temporary file produced by the selection form rather than
						// the original, then deletes that temporary file once the asset has been
						// stored.
						var resultImageAsset = coreImportImageAsset(cat, web, importResizeForm.TemporaryImageFilePath, maxDimensions);
						PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fi.DirectoryName);
						SafeFileOperations.SafeDeleteFile(importResizeForm.TemporaryImageFilePath.FullName);//Clean up
						return resultImageAsset;
					}
					else return null;
				}
			}
		}
		/// <summary>
		/// Works on an asset that already exists instead of browsing for a file. When no dialog is
		/// needed the same asset is returned unchanged, and a cancelled dialog returns null.
		/// Otherwise a new asset is created, named after the existing asset's output file name
		/// without its extension.
		/// </summary>
		public static WebImageAsset QuickImportImageSized(Size maxDimensions, WebImageAsset existingAsset) {
			using (var importResizeForm = new ImageEnterExtendedSelectionForm()) {
				if ((maxDimensions.Width <= 0 || maxDimensions.Height <= 0) || importResizeForm.Initialize(existingAsset.SourceFilePath.FullName, maxDimensions.Width, maxDimensions.Height)) {
					return existingAsset;
				}
				else {
					if (importResizeForm.ShowDialog() == DialogResult.OK) {
						var web = MainHost.Current.WebProject;
						var cat = web.AssetManager.GetRootAssetCategories(AssetType.Image)[0];
						var resultImageAsset = coreImportImageAsset(cat, web, importResizeForm.TemporaryImageFilePath, maxDimensions, ZlpPathHelper.GetFileNameWithoutExtension(existingAsset.VisualOutputFileName));
						SafeFileOperations.SafeDeleteFile(importResizeForm.TemporaryImageFilePath.FullName);//Clean up
						return resultImageAsset;
					}
					else return null;
				}
			}
		}
		public static WebImageAsset QuickImportImage() {
			var lastFolderPath = (string)PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			var fi = BrowseForFile(lastFolderPath);
			if (fi == null) return null;
			var sz = getImageSize(fi);
			var userSelectedDstSize = Size.Empty;
			// The size dialog appears only when the image is wider than 300 or taller than 10000.
			// Otherwise the size stays Size.Empty, and the default limit of 300x10000 applies.
			if ((sz.Width > ImageScaleSize1.Width) || (sz.Height > ImageScaleSize1.Height)) {
				using (var resizeDialog = new ImportImageChangeSizeForm()) {
					resizeDialog.Initialize(sz);
					if (resizeDialog.ShowDialog(Form.ActiveForm) == DialogResult.Cancel) return null;
					else {
						userSelectedDstSize = resizeDialog.GetResizeSize();
					}
				}
			}
			var web = MainHost.Current.WebProject;
			var cat = web.AssetManager.GetRootAssetCategories(AssetType.Image)[0];
			var result = coreImportImageAsset(cat, web, fi, userSelectedDstSize);
			PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fi.DirectoryName);
			return result;
		}
		/// <summary>
		/// Imports an image selected by the user.
		/// </summary>
		/// <param name="cat"></param>
		/// <param name="wp"></param>
		/// <param name="fi">The file to import from.</param>
		/// <param name="newSize">The limitation. Use Size.Empty to import with the default limitation.</param>
		/// <param name="name">If specified, will use given new name, otherwise will use fi.Name.</param>
		/// <returns></returns>
		private static WebImageAsset coreImportImageAsset(WebAssetCategory cat, WebProject wp, ZlpFileInfo fi, Size newSize, string name = null) {
			// Placing the asset one above the category's highest order position puts it after the
			// assets already in that category.
			var imageAsset = new WebImageAsset(wp) { CategoryID = cat.ID, OrderPosition = cat.HighestAssetOrderPosition + 1 };
			// A size of int.MaxValue in both dimensions turns off both limits. Size.Empty falls
			// back to 300x10000, and any other size is used as given. For example, 640x480 sets
			// MaxWidth 640 and MaxHeight 480.
			var importProperties = (newSize.Width == int.MaxValue && newSize.Height == int.MaxValue) ? new WebImageImportFormat() { DstType = ImageImportDestinationFormat.Flash, SetMaxWidth = false, SetMaxHeight = false } : new WebImageImportFormat() { DstType = ImageImportDestinationFormat.Flash, SetMaxWidth = true, SetMaxHeight = true, MaxWidth = (newSize == Size.Empty) ? ImageScaleSize1.Width : newSize.Width, MaxHeight = (newSize == Size.Empty) ? ImageScaleSize1.Height : newSize.Height };
			imageAsset.PerformFileOperation_Import(fi, fi.Name, importProperties);
			// The name is set after the import. Without an explicit name it is the chosen file's
			// name without its extension, so "photo.jpg" becomes "photo".
			imageAsset.Name = String.IsNullOrEmpty(name) ? ZlpPathHelper.GetFileNameWithoutExtension(fi.Name) : name;
			imageAsset.ObjectID = ProducerStringHelper.MakeValidObjectID(imageAsset.VisualOutputFileName, "_");//It's highly recommended making it the same as the visual output filename..
			//We need to explicitly store it:
			imageAsset.Store(OutputInformation.All);
			return imageAsset;
		}
		/// <summary>
		/// Returns the new category, or null if no files were chosen or the user cancelled the size
		/// dialog.
		/// </summary>
		public static WebAssetCategory QuickImportAlbum() {
			var lastFolderPath = (string)PersistanceHelper.RestoreValue("QuickImportImage-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			var fis = BrowseForFiles(lastFolderPath);
			if (fis == null) return null;
			WebAssetCategory album = null;
			// The form active on the calling thread is captured here and later owns the resize
			// dialog, which is shown from inside the worker.
			var activeForm = Form.ActiveForm;
			var param = new BackgroundWorkerLongProgressGuiParameters {
				ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
				Worker = (sender, e) => {
					// One size decision covers every file, based on the largest width and largest
					// height across the selection.
					var sz = getImageSizes(fis);
					var userSelectedDstSize = Size.Empty;
					if ((sz.Width > ImageScaleSize1.Width) || (sz.Height > ImageScaleSize1.Height)) {
						var wantReturn = false;
						// The dialog has to run on the UI thread, so it is marshalled there
						// synchronously. The progress window is hidden while the dialog is open so
						// the dialog isn't covered, then shown again.
						FormHelper.SyncInvoke(Form.ActiveForm, new MethodInvoker(() => {
							var backgroundWorker = (BackgroundWorkerLongProgress)sender;
							var progressForm = backgroundWorker.OwningForm;
							progressForm.ForceHide();
							using (var resizeDialog = new ImportImageChangeSizeForm()) {
								resizeDialog.Initialize(sz);
								var ar = resizeDialog.ShowDialog(activeForm);
								if (ar == DialogResult.Cancel) { album = null; wantReturn = true; } else userSelectedDstSize = resizeDialog.GetResizeSize();
							}
							progressForm.ForceShow();
						}));
						// Leaving the worker here means no category is created and no images are
						// imported.
						if (wantReturn) return;
					}
					var web = MainHost.Current.WebProject;
					// The album is named after the folder containing the first selected file.
					album = new WebAssetCategory(web) { UIName = fis[0].Directory.Name, Type = AssetType.Image };
					album.Store(OutputInformation.All); //Need to store first.
					foreach (var fi in fis) coreImportImageAsset(album, web, fi, userSelectedDstSize);
					PersistanceHelper.SaveValue("QuickImportImage-LastFolderPath", fis[0].DirectoryName);
				},
				OwnerForm = Form.ActiveForm,
				CancellationMode = ProgressCancellationMode.Impossible,
				Text = Properties.Resources.AssetManagementImagesUIHelper_QuickImportAlbum_Importing_images
			};
			// The empty using block only creates and then disposes the progress GUI that runs the
			// worker. The album set by the worker is returned afterwards.
			using (new BackgroundWorkerLongProgressGui(param)) {
			}
			return album;
		}


		private static Size getImageSize(ZlpFileInfo imageFilePath) {
			// The image is fully loaded only to read its size, and disposing it releases the
			// image.
			using (var img = ImageHelper.LoadImage(imageFilePath.FullName)) { return img.Size; }
		}
		/// <summary>
		/// Takes the maximum width and maximum height separately. For example, 400x300 and 200x900
		/// give 400x900, which is not the size of either image. An empty sequence gives Size.Empty.
		/// </summary>
		private static Size getImageSizes(IEnumerable<ZlpFileInfo> imageFilePath) {
			var res = Size.Empty;
			foreach (var s in imageFilePath) {
				var sz = getImageSize(s);
				res = new Size(Math.Max(sz.Width, res.Width), Math.Max(sz.Height, res.Height));
			}
			return res;
		}
		public static ZlpFileInfo BrowseForFile(string initialFolderPath) {
			using (OpenFileDialog ofd = new OpenFileDialog()) {
				ofd.Filter = Properties.Resources.Str_UIPageItems_ImageFiles + @"|*.bmp;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif";
				ofd.FilterIndex = 0;
				ofd.InitialDirectory = initialFolderPath;
				ofd.CheckFileExists = true;
				ofd.Multiselect = false;
				// Returns null both when the user cancels and when the dialog returns an empty
				// file name.
				if (ofd.ShowDialog(Form.ActiveForm) == DialogResult.OK) return String.IsNullOrEmpty(ofd.FileName) ? null : new ZlpFileInfo(ofd.FileName);
				else return null;
			}
		}
		public static ZlpFileInfo[] BrowseForFiles(string initialFolderPath) {
			using (OpenFileDialog ofd = new OpenFileDialog()) {
				ofd.Filter = Properties.Resources.Str_UIPageItems_ImageFiles + @"|*.bmp;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif";
				ofd.FilterIndex = 0;
				ofd.InitialDirectory = initialFolderPath;
				ofd.CheckFileExists = true;
				ofd.Multiselect = true;
				if (ofd.ShowDialog(Form.ActiveForm) == DialogResult.OK) {
					var lst = new List<ZlpFileInfo>();
					foreach (var s in ofd.FileNames) if (!String.IsNullOrEmpty(s)) lst.Add(new ZlpFileInfo(s));
					// Returns null instead of an empty array, so callers only need a null check.
					return lst.Count > 0 ? lst.ToArray() : null;
				}
				else return null;
			}
		}
	}
}
