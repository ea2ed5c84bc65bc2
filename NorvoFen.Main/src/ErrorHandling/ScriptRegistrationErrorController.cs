/*
 * Detects and offers to repair a broken VBScript registration. The high-level check runs once per
 * process: it queues the script engine tests on a low-priority pool thread, and its post-execute
 * step passes any resulting exception to the detector. When the detector finds both marker
 * strings, the handler logs the error, looks for a fixer executable beside the application, asks
 * the user on the UI thread, runs the fixer under a progress GUI and reports the outcome. The
 * handler returns true only when the user chose to repair.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using ZetaLongPaths;
using EltaTor.WinForms.Common;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.Testing;
using ZetaAsync;


namespace NorvoFen.Main.ErrorHandling
{
    internal static class ScriptRegistrationErrorController
    {
        #region Fields

        /// <summary>
        /// Set on the first call and never reset, so later calls return without queuing another
        /// check.
        /// </summary>
        private static bool _didCheck = false;

        #endregion


        #region Public

        public static void HighLevelCheckAndRepairBrokenVBScriptRegistration()
        {
            if (!_didCheck)
            {
                _didCheck = true;

                // The tests run asynchronously on a pool thread, so the caller isn't blocked; a
                // failure reaches PostExecute only as the state's Exception.
                ThreadPoolManager.Instance.QueueWorkItem(
                    callback: _ =>
                    {
                        runScript();
                    },
                    title: "Checking for broken VBScript registrations.",
                    priority: ThreadQueueWorkItemPriority.Low,
                    asynchronousMode: AsynchronousMode.AlwaysAsynchronous,
                    parameters: new()
                    {
                        PostExecute = state =>
                        {
                            // Exception is null when the tests passed, and the detector returns
                            // false for null, so nothing is shown then.
                            Exception? ex = state.Exception;
                            if (IsBrokenVBScriptRegistration(ex))
                            {
                                // Passing false selects the short notification text, without the
                                // exception message.
                                DoHandleVBScriptRegistrationException(ex, false);
                            }
                        },
                    });
            }
        }

		private static void runScript()
        {
            // Any exception thrown by the tests propagates out of the work item callback, which is
            // how PostExecute receives it.
            ScriptEngineAvailabilityCheckController.RunTests(LogFileManager.ProfilerInfos);
        }

		/// <summary>
		/// Returns true when both marker strings occur, ignoring case, in one text form of this
		/// exception; otherwise it walks the InnerException chain and returns false once the chain
		/// ends in null.
		/// </summary>
		public static bool IsBrokenVBScriptRegistration(Exception? x)
        {
            if (x is null)
            {
                return false;
            }

            // Exception.ToString includes the message, the stack trace and inner exceptions.
            string fullText = x.ToString();
            if (fullText.ContainsNoCase("B54F3741-5B07-11CF-A4B0-00AA004A55E8") &&
                fullText.ContainsNoCase("8007007e"))
            {
                return true;
            }

            // The logger's trace message is searched as a second text form; it is tested the same
            // way, with both markers required in the same string.
            string traceMessage = Logger.MakeTraceMessage(x);
            if (traceMessage.ContainsNoCase("B54F3741-5B07-11CF-A4B0-00AA004A55E8") &&
                traceMessage.ContainsNoCase("8007007e"))
            {
                return true;
            }

            // Recursion handles exceptions nested deeper than the text forms above reveal; a null
            // inner exception ends it with false.
            return IsBrokenVBScriptRegistration(x.InnerException);
        }

        // ReSharper disable once VariableHidesOuterVariable
        [PublicAPI]
        public static bool DoHandleVBScriptRegistrationException(Exception? e, bool printError)
        {
            // Logging happens first, whether or not a repair is offered; with a null e the message
            // and stack trace arguments are null.
            Trace.TraceError("Exception occurred: {0}, {1}", e?.Message, e?.StackTrace);
            LogCentral.Current.Error(e, "Exception occurred.");
            // The fixer is looked up in the directory of the entry assembly, or of the executing
            // assembly when there is no entry assembly.
            string exePath = ZlpPathHelper.Combine(
                ZlpPathHelper.GetDriveOrShareAndDirectory(
                    (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location),
                "script-reg-fixer.exe");

            // Without the fixer executable no dialog is shown and the method returns false.
            if (ZlpIOHelper.FileExists(exePath))
            {
                Control? form = MainHost.GetIntelligentActiveForm();
                // rr is written inside the synchronous invoke, so it is set before the return
                // below reads it.
                bool rr = false;
                // AlwaysSynchronous blocks this caller until the question, the repair and the
                // result message have finished on the form's thread.
                form.SyncOrAsyncInvoke(AsyncMode.AlwaysSynchronous, () =>
                {
                    // With printError true the exception message is formatted into the long text;
                    // otherwise the short text is used.
                    string mes = printError
                        ? string.Format(Resources.VBScriptNotifyNeedRepairLong, e?.Message)
                        : Resources.VBScriptNotifyNeedRepairShort;

                    DialogResult res = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = form,
                        Text = mes,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Stop,
                        DefaultButton = MessageBoxDefaultButton.Button1,
                    }
                        .SetButtonText(DialogResult.Yes, Resources.SR_Repair)
                        .SetButtonText(DialogResult.No, Resources.SR_Cancel));
                    if (res == DialogResult.Yes)
                    {
                        bool success = false;
                        // The worker writes success; it is read only after the progress GUI has
                        // been created and disposed by the empty using block.
                        BackgroundWorkerLongProgressGuiParameters data = new()
                        {
                            OwnerForm = form,
                            CancellationMode = ProgressCancellationMode.CancelButtonHiddenOrDisabled,
                            ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                            Worker = (_, _) =>
                            {
                                MainHost.Instance.ApplyCulture();

                                using Process? proc = Process.Start(exePath);
                                // Process.Start can return null when no new process is started;
                                // that is reported as a failed repair.
                                if (proc == null)
                                {
                                    success = false;
                                    return;
                                }

                                proc.WaitForExit();
                                // Only exit code 0 counts as success; any other code shows the
                                // failure message.
                                success = proc.ExitCode == 0;
                            },
                        };
                        using (new BackgroundWorkerLongProgressGui(data))
                        {
                        }

                        if (success)
                        {
                            MainHost.Instance.MessageBoxShow(form,
                                Resources.SucceededRepairingVBScriptDllRegistration,
                                RuntimeBaseConfiguration.ApplicationTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MainHost.Instance.MessageBoxShow(form,
                                Resources.FailedRepairingVBScriptDllRegistration,
                                RuntimeBaseConfiguration.ApplicationTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // True once the user chose Repair, even when the repair failed.
                        rr = true;
                    }
                    else
                    {
                        rr = false;
                    }
                });
                return rr;
            }

            return false;
        }

        #endregion
    }
}
