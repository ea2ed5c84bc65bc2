/*
 * Asks for a parent folder, then runs the full local shop export into a new, uniquely named
 * subfolder of it inside a cancelable progress GUI and opens that subfolder in the shell. The
 * parent folder is saved under a fixed key, with the Desktop as the default. The information
 * passed to ShopLocalFullDataExportController carries only the cancelable, the destination folder
 * and the project, with no web API executor or local web server.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Shop.Export.Full;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Shop.Export;

public static class FullLocalShopExporter
{
    public static void Export()
    {
        string saveValueKey = "FullLocalShopExporter.Export";
        string initialFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog
        {
            SelectedPath = PersistanceHelper.RestoreValue(saveValueKey, initialFolder),
            ShowNewFolderButton = false,
            Description = Resources.SelectFolderToExportTo,
        };
        if (folderBrowserDialog.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
        {
            PersistanceHelper.SaveValue(saveValueKey, folderBrowserDialog.SelectedPath);
            // The subfolder name joins the date with DateTime.Now.Ticks, so exports on the same
            // day into the same parent get different folder names.
            string exportFolderPathName = String.Format(@"ZP-Shop-Export {0:dd.MM.yyyy} # {1}", DateTime.Now, DateTime.Now.Ticks);
            // Nothing here creates the folder; whether it exists after the worker decides whether
            // it is opened.
            ZlpDirectoryInfo folderPath = new ZlpDirectoryInfo(folderBrowserDialog.SelectedPath).CombineDirectory(exportFolderPathName);
            bool canceled = false;
            BackgroundWorkerLongProgressGuiParameters parameters = new BackgroundWorkerLongProgressGuiParameters();
            parameters.Worker = (sender, _) =>
            {
                var host = MainHost.Instance;
                host.ApplyCulture();
                BackgroundWorkerLongProgress progress = (BackgroundWorkerLongProgress)sender;
                try
                {
                    ShopLocalFullDataExportInformation information = new ShopLocalFullDataExportInformation
                    {
                        Cancelable = progress.GetCancelable(),
                        DestinationFolderPath = folderPath,
                        Project = host.Project,
                    };
                    ShopLocalFullDataExportController.Export(information);
                }
                catch (OperationCanceledException)
                {
                    // A cancel sets the flag, so the folder is not opened even if the export
                    // already created it.
                    canceled = true;
                }
            };
            parameters.Text = "Exportiere Shop-Daten…";
            parameters.CancellationMode = ProgressCancellationMode.CanBeCanceled;
            using (new BackgroundWorkerLongProgressGui(parameters))
            {
            }

            if (!canceled && folderPath.Exists)
            {
                MainHost.Instance.ShellExecute(folderPath.FullName);
            }
        }
    }
}
