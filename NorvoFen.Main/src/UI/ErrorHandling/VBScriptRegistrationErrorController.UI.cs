/*
 * Once per process run, tests whether the VBScript engine works by evaluating a tiny script on the
 * thread pool. If the failure matches a broken-registration signature, it offers to run the
 * bundled vbscript-reg-fixer tool. The post-execute callback receives any exception from the test
 * and hands matches to the repair handler. The handler logs the error, prompts on the active form,
 * runs the tool under a progress dialog and reports the outcome. The detection and repair methods
 * are public, so other callers can pass in their own exceptions.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Tools.Asynchronous;
using Zeta.EnterpriseLibrary.Windows.Common;
using ZetaLongPaths;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Scripting.Engine;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Specialized.MessageBox;
using Resources=NorvoFen.Main.Properties.Resources;

namespace NorvoFen.Main.UI.ErrorHandling
{
	internal sealed class VBScriptRegistrationErrorController
	{
		#region Privates

		/// <summary>
		/// Shared by all callers. It is set before the work is queued, so a second call returns at
		/// once even while the first check is still running.
		/// </summary>
		private static bool _didCheck = false;

		#endregion

		public static void HighLevelCheckAndRepairBrokenVBScriptRegistration()
		{
			if (_didCheck)
			{
				return;
			}
			_didCheck = true;

			// Run async, since running of the script _could_ take some time:
			Code.AppHost.MainHost.Current.ThreadPoolManager.QueueWorkItem(
				AsynchronousMode.OnThreadPool,
				param => runVBScript(),
				new ThreadQueueWorkItemCallbackParameters
					{
						PostExecute = delegate(ThreadQueuePostExecuteCallbackParameters state)
						{
							// state.Exception is null after a successful run, and the detection
							// returns false for null, so nothing is shown. Passing false selects
							// the short message without the exception text.
							var x = state.Exception as Exception;
							if (IsBrokenVBScriptRegistration(x))
							{
								DoHandleVBScriptRegistrationException(x, false);
							}
						}
					});
		}

		private static void runVBScript()
		{
			var interpreter = new MixInterpreter(Code.AppHost.MainHost.Current, null);
		  // The result is only logged and never compared; only an exception from the interpreter
		  // counts as a failure.
		  interpreter.SetTextToRun("<$= 1 + 2 $>");
			string result = interpreter.Run();
			LogCentral.Current.LogInfo(string.Format(@"VBScript test of '{0}' returned '{1}'.", "<$= 1 + 2 $>", result));
		}

		/// <summary>
		/// Both the GUID and the code must appear in the same text, unlike the either-or test for
		/// Access databases. Each level checks ToString() and then the trace message, and then
		/// recurses into the inner exception. For example, a text with only the GUID does not match
		/// at that level. Null ends the recursion with false.
		/// </summary>
		public static bool IsBrokenVBScriptRegistration(Exception x)
		{
			if (x == null)
			{
				return false;
			}

			var xString = x.ToString();
			if (xString.IndexOf(@"B54F3741-5B07-11CF-A4B0-00AA004A55E8", StringComparison.InvariantCultureIgnoreCase) >=
				0 &&
				xString.IndexOf(@"8007007e", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				return true;
			}

			string traceMessage = Logger.MakeTraceMessage(x);
			if (traceMessage.IndexOf(@"B54F3741-5B07-11CF-A4B0-00AA004A55E8", StringComparison.InvariantCultureIgnoreCase) >=
				0 &&
				traceMessage.IndexOf(@"8007007e", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				return true;
			}

			return IsBrokenVBScriptRegistration(x.InnerException);
		}

    /// <summary>
    /// Repairs the broken VBScript registration (if possible).
    /// </summary>
    /// <returns>
    /// Returns true if the repair was run, otherwise false.
    /// Whether the VBScript is correctly registered afterwards
    /// is &lt;b>not&lt;/b> determined by this result.
    /// </returns>
    public static bool DoHandleVBScriptRegistrationException(Exception e, bool printError)
		{
			Trace.TraceError("Exception occurred: {0}, {1}", e == null ? null : e.Message, e == null ? null : e.StackTrace);
			LogCentral.Current.LogError("Exception occurred.", e);

			// The tool must sit in the entry executable's directory. If it is missing, the method
			// returns false after logging, without a prompt.
			string binPath = PathHelper.GetDriveOrShareAndDirectory(Assembly.GetEntryAssembly().Location);
			string exePath = PathHelper.Combine(binPath, "vbscript-reg-fixer.exe");
			if (ZlpIOHelper.FileExists(exePath) == false)
			{
				return false;
			}

			bool result = false;

			var aform = Code.AppHost.MainHost.IntelligentActiveForm;
			// result is set inside the delegate and read after the call, so the code relies on the
			// delegate having completed before SyncInvoke returns.
			FormHelper.SyncInvoke(
				aform,
				delegate
					{
						// When printError is set, the long message embeds e.Message, which is null
						// when e is null; otherwise the short message is used.
						string text = printError
							? string.Format(Resources.VBScriptNotifyNeedRepairLong, e == null ? null : e.Message)
							: Resources.VBScriptNotifyNeedRepairShort;

						var rdialog =
							Code.AppHost.MainHost.Current.MessageBoxShow(
								new MyMessageBoxInformation
									{
										Owner =  aform,
										Text = text,
										Caption = RuntimeBaseConfiguration.ApplicationTitle,
										Buttons = MessageBoxButtons.YesNo,
										Icon = MessageBoxIcon.Hand,
										DefaultButton = MessageBoxDefaultButton.Button1
									}
									.SetButtonText(DialogResult.Yes, Resources.SR_Repair)
									.SetButtonText(DialogResult.No, Resources.SR_Cancel));
						if (rdialog == DialogResult.Yes)
						{
							bool success = false;

							// Start repair:
							var backgroundWorkerParameters =
								new BackgroundWorkerLongProgressGuiParameters
									{
										Host = Code.AppHost.MainHost.Current,
										OwnerForm = aform,
										CancellationMode = ProgressCancellationMode.CancellationByUser,
										Worker = delegate
										{
											Code.AppHost.MainHost.Current.ApplyCulture();

                      // Started without arguments. It waits for exit, and only exit code 0 counts
                      // as success.
                      using (var p = Process.Start(exePath))
                      {
                        if (p == null)
                        {
                          success = false;
                          return;
                        }
                        p.WaitForExit();
                        success = (p.ExitCode == 0);
                      }
                    },
										ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay
									};
							// The block has no body. success is read after it, so the code relies
							// on the worker having finished once the progress object is disposed.
							using (new BackgroundWorkerLongProgressGui(backgroundWorkerParameters))
							{
							}

							if (success)
							{
								Code.AppHost.MainHost.Current.MessageBoxShow(
									aform,
									Resources.SucceededRepairingVBScriptDllRegistration,
									RuntimeBaseConfiguration.ApplicationTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}
							else
							{
								Code.AppHost.MainHost.Current.MessageBoxShow(
									aform,
									Resources.FailedRepairingVBScriptDllRegistration,
									RuntimeBaseConfiguration.ApplicationTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
							}
							// Set after the tool has run, whether or not it succeeded, which
							// matches the summary's return description.
							result = true;
							return;
						}
            // abort:
            result = false;
            return;
          });
			return result;
		}
	}
}
