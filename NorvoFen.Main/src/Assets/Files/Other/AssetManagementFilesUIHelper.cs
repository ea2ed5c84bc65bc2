/*
 * Lets the user pick files through open-file dialogs and imports each one as a file asset of the
 * current project. A single-file quick import goes into the first root file category, while a
 * multi-file import runs on a background worker behind a cancellable progress window. Both paths
 * share one persisted last-folder key: it sets each dialog's start folder and is updated after an
 * import.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.Tools.Storage;

#endregion

namespace NorvoFen.Main.Assets.Files.Other
{
	internal static class AssetManagementFilesUIHelper
	{
		#region Methods: Public Statics

		/// <summary>
		/// Returns null if the user cancels the dialog; otherwise returns the new asset, already
		/// stored.
		/// </summary>
		public static WebFileAsset QuickImportFile(ImportFilesParameters parameters = null)
		{
			if (parameters == null)
				parameters = new ImportFilesParameters();
			string lastFolderPath = PersistanceHelper.RestoreValue<string>("QuickImportFile-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			// The filter is a label plus the normalized allowed types, so it is never blank and
			// the all-files fallback in BrowseForFile is not used here.
			var fileToImport = BrowseForFile(lastFolderPath, "Dateien|" + FileTypesNormalizationHelper.Normalize(parameters.AllowedFileTypes));
			if (fileToImport == null)
				return null;
			var project = MainHost.Instance.Project;
			var fileAsset = new WebFileAsset(project);
			// The target is element zero of the project's root categories for files, not a
			// category the caller chooses.
			WebFileAssetImportController.PerformFileOperation_Import(fileAsset, fileToImport, project.AssetManager.GetRootAssetCategories(AssetType.File)[0]);
			fileAsset.Store();
			// The folder is saved only after import and Store succeed, so a failed import leaves
			// the remembered folder unchanged.
			PersistanceHelper.SaveValue("QuickImportFile-LastFolderPath", fileToImport.DirectoryName);
			return fileAsset;
		}

		/// <summary>
		/// Returns null when the dialog is not confirmed with OK or when no file name comes back; a
		/// null or whitespace filter becomes an all-files filter.
		/// </summary>
		internal static ZlpFileInfo BrowseForFile(string initialFolderPath, string filter = null)
		{
			using (var browseDlg = new OpenFileDialog())
			{
				browseDlg.Filter = string.IsNullOrWhiteSpace(filter) ? Resources.Str_FilterAllFiles + @"|*.*" : filter;
				browseDlg.FilterIndex = 0;
				browseDlg.InitialDirectory = initialFolderPath;
				browseDlg.CheckFileExists = true;
				browseDlg.Multiselect = false;
				if (browseDlg.ShowDialog(MainHost.GetIntelligentActiveForm()) != DialogResult.OK)
					return null;
				return string.IsNullOrEmpty(browseDlg.FileName) ? null : new ZlpFileInfo(browseDlg.FileName);
			}
		}

		public static DialogResult ShowFileImportDialogIntelligent(WebAssetCategory destinationAssetCategory, Control window)
		{
			return doSimpleImport(destinationAssetCategory, window);
		}

		#endregion

		#region Methods: Private Statics

		/// <summary>
		/// Returns null on cancel and also when no non-empty names remain, so callers never get an
		/// empty list.
		/// </summary>
		private static IList<ZlpFileInfo> browseForFiles(IWin32Window window, string initialFolderPath)
		{
			using (var browseDlg = new OpenFileDialog())
			{
				browseDlg.Filter = Resources.Str_FilterAllFiles + @"|*.*";
				browseDlg.FilterIndex = 0;
				browseDlg.InitialDirectory = initialFolderPath;
				browseDlg.CheckFileExists = true;
				browseDlg.Multiselect = true;
				if (browseDlg.ShowDialog(window) != DialogResult.OK)
					return null;
				var list = browseDlg.FileNames.Where(fileInfo => !string.IsNullOrEmpty(fileInfo)).Select(fileInfo => new ZlpFileInfo(fileInfo)).ToList();
				// Sorting by full path with an ordinal compare fixes the import order regardless
				// of the order the dialog reports the files in.
				list.Sort((x, y) => string.CompareOrdinal(x.FullName, y.FullName));
				return list.Count > 0 ? list.ToArray() : null;
			}
		}

		/// <summary>
		/// Returns Cancel only when nothing was picked; a cancel inside the progress window still
		/// returns OK.
		/// </summary>
		private static DialogResult doSimpleImport(WebAssetCategory destinationAssetCategory, Control window)
		{
			var lastFolderPath = PersistanceHelper.RestoreValue<string>("QuickImportFile-LastFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			var fileInfos = browseForFiles(window, lastFolderPath);
			if (fileInfos == null)
				return DialogResult.Cancel;
			var longWorkParameters = new BackgroundWorkerLongProgressGuiParameters
			{
				ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
				Worker = (sender, args) =>
				{
					// The worker runs on another thread, so the host's culture is applied there
					// before any import work.
					MainHost.Instance.ApplyCulture();
					foreach (var fileInfo in fileInfos)
					{
						// Cancelling in the progress window leaves the remaining files out.
						if ((sender as BackgroundWorker)?.CancellationPending == true)
							return;
						ImportOneFile(fileInfo, destinationAssetCategory);
					}
				},
				OwnerForm = window,
				CancellationMode = ProgressCancellationMode.Enabled,
				Text = Resources.FileImportIntelligentController_doSimpleImport_Importing_files
			};
			// The progress GUI object is created and disposed with an empty body; the folder is
			// saved only after that disposal.
			using (new BackgroundWorkerLongProgressGui(longWorkParameters))
			{
			}
			// fileInfos is non-null and non-empty here, so element zero exists; the first file
			// after sorting sets the remembered folder.
			PersistanceHelper.SaveValue("QuickImportFile-LastFolderPath", fileInfos[0].DirectoryName);
			return DialogResult.OK;
		}

		#endregion
		
		/// <summary>
		/// Creates an asset in the current project, imports the source file into the given
		/// category, and stores it before returning it.
		/// </summary>
		internal static WebFileAsset ImportOneFile(ZlpFileInfo sourceFilePath, WebAssetCategory destinationAssetCategory)
		{
			var fileAsset = new WebFileAsset(MainHost.Instance.Project);
			WebFileAssetImportController.PerformFileOperation_Import(fileAsset, sourceFilePath, destinationAssetCategory);
			fileAsset.Store();
			return fileAsset;
		}
	}
}
