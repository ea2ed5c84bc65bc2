/*
 * Shows the export dialog modally and, only when it closes with OK, runs the branch content export
 * on a long-progress GUI that cancels instantly. It then opens the result in the shell: the single
 * file is selected in Explorer, or for a multi-file export the folder of the destination path is
 * opened.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.Project.Import
{
    using DevExpress.XtraEditors;

    using NorvoFen.Main.App;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
    using NorvoFen.RuntimeGui.Progress;

    internal static class ExportContentController
    {
        public static void Export(Control owner)
        {
            using (ExportContentForm f = new ExportContentForm())
            {
                if (f.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    // The export information is read here because the form is disposed at the end
                    // of the outer using block, and the worker lambda captures this object.
                    BranchContentExportInformation info = f.GetExportInformation();

                    BackgroundWorkerLongProgressGuiParameters param = new BackgroundWorkerLongProgressGuiParameters();
                    param.CancellationMode = ProgressCancellationMode.InstantCancel;
                    param.OwnerForm = owner;
                    param.Worker = (end, de) =>
                    {
                        // The culture is applied inside the worker so the export code runs under
                        // the application's culture rather than the worker thread's default.
                        MainHost.Instance.ApplyCulture();

                        BranchContentExportController.Export(info);
                    };
                    using (var longGui = new BackgroundWorkerLongProgressGui(param))
                    {
                    }

                    if (info.ExportAsSingleFile)
                    {
                        ShellExecuteHelper.OpenExplorerAndSelectFile(info.GetDestinationFilePathIntelligent());
                    }
                    else
                    {
                        MainHost.Instance.ShellExecute(info.GetDestinationFilePathIntelligent().Directory.FullName);
                    }
                }
            }
        }
    }
}
