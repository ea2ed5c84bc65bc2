/*
 * Imports shop articles from an Excel workbook into a given shop category. Import may first offer
 * the format information, then asks for an .xlsx file, remembering the last folder, and runs the
 * import in a cancellable progress window. The worker and the progress callbacks share importCount
 * and wasCancelled through captured locals, and the closing message is chosen from those two
 * values once the progress window is done. checkAskTutorial offers the format information on the
 * first three imports, counting them in a persisted setting.
 */
using DevExpress.Utils;
using ZetaLongPaths;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Import;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.CommonInterfaces;
using EltaTor.Common;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Shop.Import
{
    public static class HeadstartArticleImporter
    {
        /// <summary>
        /// Online command for the import format information; it serves both the tutorial offer and
        /// the link in the no-import message.
        /// </summary>
        private const string Cmd = "shop-headstart-import-excel-format";

        /// <summary>
        /// Importiert Artikel aus einer Excel-Datei und legt sie in der angegebenen Kategorie des Shops an
        /// </summary>
        public static void Import(ShopCategoryModel category)
        {
            // Runs before the file dialog, and Import continues only when it returns true.
            if(!checkAskTutorial())
                return;

            // Persisted-setting key, "HeadstartArticleImporter.Import", under which the last
            // import folder is stored.
            const string importDirectoryMemory = nameof(HeadstartArticleImporter) + "." + nameof(Import);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel-Dateien|*.xlsx";
            openFileDialog.FilterIndex = 0;
            // Starts in the last used folder, or in the user's documents folder when nothing is
            // stored yet.
            openFileDialog.InitialDirectory = PersistanceHelper.RestoreValue(importDirectoryMemory, Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            using (openFileDialog)
            {
                if (openFileDialog.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    // Saved only after OK, so cancelling the dialog keeps the previous folder.
                    PersistanceHelper.SaveValue(importDirectoryMemory, ZlpPathHelper.GetDirectoryPathNameFromFilePath(openFileDialog.FileName));

                    ZlpFileInfo filePath = new ZlpFileInfo(openFileDialog.FileName);

                    // Both locals are captured by the delegates below and read after the progress
                    // window to pick the message.
                    int importCount = 0;
                    bool wasCancelled = false;

                    BackgroundWorkerLongProgressGuiParameters guiParameters = new BackgroundWorkerLongProgressGuiParameters();
                    guiParameters.Worker = delegate(object sender, DoWorkEventArgs a)
                    {
                        MainHost.Instance.ApplyCulture();
                        BackgroundWorkerLongProgress bw = (BackgroundWorkerLongProgress)sender;
                        try
                        {
                            // Through these callbacks the import reports text to the progress
                            // window and can disable its cancel button; Cancelable ties it to the
                            // window's cancellation.
                            ShopLocalDataHeadstartImportInformation information = new ShopLocalDataHeadstartImportInformation()
                                                                                      {
                                                                                          Cancelable = bw.GetCancelable(),
                                                                                          SourceFilePath = filePath,
                                                                                          Project = MainHost.Instance.Project,
                                                                                          DestinationCategory = category,
                                                                                          ReportProgress = msg => bw.SetProgressText(msg),
                                                                                          DisableCancel = () => bw.DisableCancelButton()
                                                                                      };

                            // importCount is passed by ref, so it keeps whatever count the
                            // controller wrote, even when the import ends by cancellation.
                            ShopLocalDataHeadstartImportController.Import(StoreInformation.All, information, ref importCount);
                        }
                        catch (OperationCanceledException)
                        {
                            // The cancellation exception is caught and only marks the run as
                            // cancelled, so the count message below can still appear.
                            wasCancelled = true;
                        }
                    };
                    guiParameters.CancelButtonClicked = delegate()
                    {
                        // Marks the run as cancelled as soon as the button is clicked, whether or
                        // not the worker then ends with an exception.
                        wasCancelled = true;
                        return null;
                    };
                    guiParameters.RunWorkerCompleted = delegate(object a, RunWorkerCompletedEventArgs args)
                    {
                        // A null args is tolerated; only a cancelled completion changes the flag.
                        if ((args != null && args.Cancelled))
                            wasCancelled = true;
                    };
                    // The code after the using block reads importCount and wasCancelled, so it
                    // relies on the progress window having run the worker to completion when the
                    // block ends.
                    guiParameters.Text = "Importiere Artikel…";
                    guiParameters.CancellationMode = ProgressCancellationMode.NoRestartAllowed;

                    // Background Thread aufmachen
                    using (new BackgroundWorkerLongProgressGui(guiParameters))
                    {
                        // do nothing
                    }

                    // When nothing was imported, cancelled or not, a warning with a link to the
                    // format information appears; clicking the link runs its target as an online
                    // command.
                    if (importCount <= 0)
                    {
                        // Gar nichts importiert
                        string text = "Es wurden keine Artikel importiert.\r\n\r\n" +
                                      "<href=" + Cmd + ">Weitere Informationen zum Import-Format</href>";

                        MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                                                             {
                                                                 Owner = MainHost.GetIntelligentActiveForm(),
                                                                 Text = text,
                                                                 Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                                 Buttons = MessageBoxButtons.OK,
                                                                 Icon = MessageBoxIcon.Exclamation,
                                                                 DefaultButton = MessageBoxDefaultButton.Button1,
                                                                 AllowHtmlText = MyMessageBoxInformation.AllowHtml.Yes,
                                                                 HyperlinkClick = (a, e) => MainHost.Instance.ExecuteOnlineCommand(e.Link, null),
                                                             });
                    }
                    else
                    {
                        // With at least one article, a message appears only after a cancellation
                        // and gives the count: 1 shows the singular text, 5 shows "Es wurden 5
                        // Artikel importiert.". A run that finishes normally shows no message.
                        if (wasCancelled)
                        {
                            // Abgebrochen
                            string text = importCount == 1
                                              ? "Es wurde ein Artikel importiert."
                                              : String.Format("Es wurden {0} Artikel importiert.", importCount);

                            MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                                                                 {
                                                                     Owner = MainHost.GetIntelligentActiveForm(),
                                                                     Text = text,
                                                                     Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                                     Buttons = MessageBoxButtons.OK,
                                                                     Icon = MessageBoxIcon.Exclamation,
                                                                     DefaultButton = MessageBoxDefaultButton.Button1,
                                                                     AllowHtmlText = MyMessageBoxInformation.AllowHtml.Yes,
                                                                     HyperlinkClick = (a, e) => MainHost.Instance.ExecuteOnlineCommand(e.Link, null),
                                                                 });
                        }
                    }
                }
            }
        }

        private static bool checkAskTutorial()
        {
            // The key "HeadstartArticleImporter.checkAskTutorial" holds how often the question was
            // asked; a missing value counts as 0.
            const string importDirectoryMemory = nameof(HeadstartArticleImporter) + "." + nameof(HeadstartArticleImporter.checkAskTutorial);
            int count = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(importDirectoryMemory, 0));
            // Asks only while the counter is 0, 1 or 2, that is on the first three imports; after
            // that the question is skipped.
            if (count < 3)
            {
                DialogResult dr = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
                                                                        {
                                                                            Owner = MainHost.GetIntelligentActiveForm(),
                                                                            Text = "Möchten Sie Informationen zum Import-Format lesen?",
                                                                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                                            Buttons = MessageBoxButtons.YesNo,
                                                                            Icon = MessageBoxIcon.Question,
                                                                            DefaultButton = MessageBoxDefaultButton.Button1,
                                                                        }.SetButtonText(DialogResult.Yes, "Ja, Informationen anzeigen").SetButtonText(DialogResult.No, "Nein"));

                // Counted for either answer, so answering No still uses up one of the three
                // offers.
                PersistanceHelper.SaveValue(importDirectoryMemory, count + 1);

                if (dr == DialogResult.Yes)
                {
                    // Opens the format information; the import then continues.
                    MainHost.Instance.ExecuteOnlineCommand(HeadstartArticleImporter.Cmd, null);
                }
            }

            // The import continues after the question whatever the answer.
            return true;
        }
    }
}
