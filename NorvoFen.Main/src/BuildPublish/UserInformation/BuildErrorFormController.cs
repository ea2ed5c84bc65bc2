/*
 * Shows a build error to the user in one of three ways chosen by the exception. A quota error gets
 * the quota message box, a render-script notification gets a plain OK message box with the
 * extracted text, and any other error gets a BuildErrorForm filled with error info. The choice
 * runs in the local function showFormInt: directly when no active form exists, otherwise
 * synchronously on that form's thread. BuildErrorForm is initialized under a static lock. It is
 * shown modally and disposed afterwards when at most one non-modal window is open; otherwise it is
 * shown non-modally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.ErrorHandling;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
    internal static class BuildErrorFormController
    {
        /// <summary>
        /// Serializes BuildErrorForm initialization across concurrent callers.
        /// </summary>
        private static readonly object Lock = new object();

        public static void ShowErrorToUser(Exception error, BuildErrorForm.ShowLogWindowDelegate forceShowLogForm=null)
        {
            var parentForm = MainHost.GetIntelligentActiveForm();
            // Without an active form the dialogs run on the calling thread and get no owner, since
            // parentForm stays null.
            if (parentForm == null)
            {
                showFormInt();
            }
            else
            {
                parentForm.SyncOrAsyncInvoke(AsyncMode.Synchron, () => { showFormInt(); });
            }


            void showFormInt()
            {
                if (BuildErrorMessageInfoHelper.IsQuotaException(error))
                {
                    ProducerHostingQuotaExeededMessageBoxForm.ShowAsMessageBox(parentForm);
                }
                else if (RenderScriptNotifyException.IsRenderScriptNotifyException(error))
                {
                    // not real exceptions but triggered by rendering scripts
                    MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = parentForm,
                        Text = RenderScriptNotifyException.ExtractMessage(error?.Message),
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Error,
                        DefaultButton = MessageBoxDefaultButton.Button1
                    });
                }
                else
                {
                    var displayError = new BuildErrorForm();
                    var wantDispose = false;
                    try
                    {
                        lock (Lock)
                        {
                            var successInited = displayError.Initialize(
                                BuildErrorMessageInfoHelper.MakeErrorMessageInfo(error), forceShowLogForm);
                            if (!successInited)
                            {
                                // A failed initialization shows nothing, and the unused form is
                                // disposed in the finally block.
                                wantDispose = true;
                                return;
                            }
                        }

                        // Counted before the error form is shown. For example, with only the main
                        // window open the count is 1, which selects the modal path.
                        var nonModalCount = getNonModalWindowCount();

                        var captured = displayError;
                        (parentForm ?? captured).SyncOrAsyncInvoke(AsyncMode.LongRunning, () =>
                        {
                            // On the modal path wantDispose is set so the finally block disposes
                            // the form after ShowDialog returns. A form opened with Show is left
                            // undisposed here.
                            if (nonModalCount <= 1)
                            {
                                // only this
                                wantDispose = true;
                                captured.ShowDialog(parentForm);
                            }
                            else
                            {
                                // already real modal dialogs in gui
                                captured.Show();
                            }
                        });
                    }
                    finally
                    {
                        if (wantDispose)
                            displayError.Dispose();
                    }
                }
            }
        }

        private static int getNonModalWindowCount()
        {
            // Counts every open form whose Modal flag is false, the main window included.
            var result = Application.OpenForms.Cast<Form>().Count(form => !form.Modal);
            return result;
        }
    }
}
