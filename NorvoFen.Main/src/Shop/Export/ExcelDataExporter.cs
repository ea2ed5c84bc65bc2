/*
 * Asks for an .xlsx target in a save dialog, runs the shop data export into that file inside a
 * cancelable progress GUI, then opens the file. The chosen file's folder is saved under a fixed
 * key and offered again next time, with the Personal folder as the default. The worker lambda
 * builds the export information from the main host and reports cancellation back through a
 * captured flag.
 */
using System;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBusinessLogic.Shop.Export.Excel;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Shop.Export;

internal static class ExcelDataExporter
{
    public static void Export()
    {
        string saveValueKey = "ExcelDataExporter.Export";
        // The suggested name holds the current date plus DateTime.Now.Ticks, so two exports on the
        // same day still get different default names.
        SaveFileDialog fileDialog = new SaveFileDialog
        {
            Filter = "Excel-Dateien|*.xlsx",
            FilterIndex = 0,
            InitialDirectory = PersistanceHelper.RestoreValue(saveValueKey,
                Environment.GetFolderPath(Environment.SpecialFolder.Personal)),
            FileName = string.Format("ZP-Shop-Datenexport {0:dd.MM.yyyy} # {1}.xlsx", DateTime.Now, DateTime.Now.Ticks)
        };
        try
        {
            if (fileDialog.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
            {
                PersistanceHelper.SaveValue(saveValueKey, ZlpPathHelper.GetDirectoryPathNameFromFilePath(fileDialog.FileName));
                ZlpFileInfo filePath = new ZlpFileInfo(fileDialog.FileName);
                bool canceled = false;
                BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
                parameters.Worker = (sender, _) =>
                {
                    var host = MainHost.Instance;
                    // Applies the host culture inside the worker before exporting, so
                    // culture-dependent text in the workbook follows the application setting.
                    host.ApplyCulture();
                    BackgroundWorkerLongProgress progress = (BackgroundWorkerLongProgress)sender;
                    try
                    {
                        ShopLocalDataExportInformation information = new ShopLocalDataExportInformation
                        {
                            Cancelable = progress.GetCancelable(),
                            DestinationFilePath = filePath,
                            Project = host.Project,
                            ShopWebApiCallingExecutor = WebServiceManager.Current,
                            LocalWebServerEnvironment = host,
                        };
                        ShopLocalDataExportController.Export(information);
                    }
                    catch (OperationCanceledException)
                    {
                        // Only cancellation is caught here, and it stops the file from being
                        // opened afterwards; any other exception leaves the worker.
                        canceled = true;
                    }
                };
                parameters.Text = "Exportiere Shop-Daten…";
                parameters.CancellationMode = ProgressCancellationMode.CanBeCanceled;
                // The empty using block only creates and disposes the progress GUI; the code below
                // reads the canceled flag and checks that the file exists to judge what the worker
                // did.
                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                }

                if (!canceled && filePath.Exists)
                {
                    MainHost.Instance.ShellExecute(filePath.FullName);
                }
            }
        }
        finally
        {
            fileDialog?.Dispose();
        }
    }
}
