/*
 * Detects a broken VBScript registration and offers to repair it. A one-time background probe
 * evaluates a tiny script, and if it fails with an exception whose text carries two fixed marker
 * strings, the user is asked whether to run a helper program beside the entry assembly. The
 * outcome of that helper is then reported in a message box. The detection and the prompt are
 * public, so other code can route its own exceptions through them.
 */
using System;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Scripting.Engine;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using ZetaAsync;

namespace NorvoFen.Main.ErrorHandling
{
	internal sealed class VBScriptRegistrationErrorController
	{
		/// <summary>
		/// Process-wide flag so the probe is queued at most once; it is set before queuing, so a
		/// failed probe is not retried later.
		/// </summary>
		static bool _didCheck;

		public static void HighLevelCheckAndRepairBrokenVBScriptRegistration()
		{
			if( _didCheck ) return;
			_didCheck = true;
			// The probe runs on the common thread pool; the post-execute callback receives the
			// probe's exception, if any, through its state.
			MainHost.Current.ThreadPoolManager.QueueWorkItem(
				AsynchronousMode.UseCommonThreadPool,
				delegate
				{
					runVBScript();
				},
				new ThreadQueueWorkItemCallbackParameters { PostExecute = delegate( ThreadQueuePostExecuteCallbackParameters state )
				{
					Exception ex = state.Exception as Exception;
					if( IsBrokenVBScriptRegistration( ex ) )
					{
						// Passing false selects the short repair message, without the exception
						// text.
						DoHandleVBScriptRegistrationException( ex, false );
					}
				}
				}
			);
		}

		static void runVBScript()
		{
			RuntimeBusinessLogic.AppHost.IRuntimeBusinessLogicHost host = MainHost.Current;
			MixInterpreter interpreter = new MixInterpreter( host, null );
			// The result is only logged; a broken registration is detected through the exception
			// thrown by Run.
			interpreter.SetTextToRun( "<$= 1 + 2 $>" );
			string result = interpreter.Run();
			LogCentral.Current.LogInfo( String.Format( "VBScript test of '{0}' returned '{1}'.", "<$= 1 + 2 $>", result ) );
		}

		/// <summary>Small utility function to allow client code to determine without any VBScript dependencies whether or not a particular
		/// exception is/was caused by a broken registration of VBScript.</summary>
		public static bool IsBrokenVBScriptRegistration( Exception x )
		{
			// Null ends the recursion down the inner-exception chain with false.
			if( x is null ) return false;
			string s = x.ToString();
			// Both marker strings must appear, compared case-insensitively; text holding only one
			// of them does not match.
			if( s.IndexOf( "B54F3741-5B07-11CF-A4B0-00AA004A55E8", StringComparison.InvariantCultureIgnoreCase ) >= 0 &&
				s.IndexOf( "8007007e", StringComparison.InvariantCultureIgnoreCase ) >= 0
				)
			{
				return true;
			}
			// The trace message is checked as a second source with the same two-marker rule.
			s = Logger.MakeTraceMessage( x ); // Now check for trace'ed info, too!
			if( s.IndexOf( "B54F3741-5B07-11CF-A4B0-00AA004A55E8", StringComparison.InvariantCultureIgnoreCase ) >= 0 &&
				s.IndexOf( "8007007e", StringComparison.InvariantCultureIgnoreCase ) >= 0
				)
			{
				return true;
			}
			// Each inner exception is tested the same way, so a match at any depth returns true.
			return IsBrokenVBScriptRegistration( x.InnerException );
		}

		/// <summary>Informs the user about a known broken registration issue (see also <see cref="VBScriptRegistrationErrorController.IsBrokenVBScriptRegistration"/>),
		/// offers repair method.</summary>
		public static bool DoHandleVBScriptRegistrationException( Exception e, bool printError )
		{
			Trace.TraceError( "Exception occurred: {0}, {1}", e?.Message, e?.StackTrace );
			LogCentral.Current.LogError( "Exception occurred.", e );
			// The helper program is expected in the directory of the entry assembly; if it is
			// missing, false is returned without showing anything.
			string driveAndDirInformation = ZlpPathHelper.GetDriveOrShareAndDirectory( Assembly.GetEntryAssembly().Location );
			string exePath = ZlpPathHelper.Combine( driveAndDirInformation, "vbscript-reg-fixer.exe" );
			if( ZlpIOHelper.FileExists( exePath ) )
			{
				bool handled = false;
				Control form = MainHost.GetIntelligentActiveForm( null );
				// Synchronous invoke, so handled is set on the UI thread before it is returned
				// below.
				FormHelper.SyncInvoke(
					form,
					new MethodInvoker( delegate
					{
						// With printError the long text is formatted with the exception message;
						// otherwise the short text is used.
						string m = printError ? string.Format( NorvoFen.Main.Properties.Resources.VBScriptNotifyNeedRepairLong, e?.Message ) : NorvoFen.Main.Properties.Resources.VBScriptNotifyNeedRepairShort;
						DialogResult dr = MainHost.Current.MessageBoxShow( new MyMessageBoxInformation {
							Owner = form,
							Text = m,
							Caption = RuntimeBaseConfiguration.ApplicationTitle,
							Buttons = MessageBoxButtons.YesNo,
							Icon = MessageBoxIcon.Hand,
							DefaultButton = MessageBoxDefaultButton.Button1
						}.SetButtonText( DialogResult.Yes, NorvoFen.Main.Properties.Resources.SR_Repair )
						.SetButtonText( DialogResult.No, NorvoFen.Main.Properties.Resources.SR_Cancel ) );
						if( dr == DialogResult.Yes )
						{
							bool success = false;
							// Progress appears only if the work runs past the default delay, and
							// it cannot be cancelled; success is read only after this scope is
							// disposed.
							using( new BackgroundWorkerLongProgressGui( new BackgroundWorkerLongProgressGuiParameters {
								Host = MainHost.Current,
								OwnerForm = form,
								CancellationMode = ProgressCancellationMode.CancellationForbidden,
								ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
								Worker = delegate( object param0, DoWorkEventArgs param1 )
								{
									// The host culture is applied on the worker thread before the
									// helper starts.
									MainHost.Current.ApplyCulture();
									using( Process p = Process.Start( exePath ) )
									{
										if( p == null )
										{
											success = false;
											return;
										}
										p.WaitForExit();
										// Exit code 0 counts as success; a null process from
										// Process.Start counts as failure.
										success = p.ExitCode == 0;
									}
								}
							} ) ) { /* scope only */ }
							if( success )
							{
								MainHost.Current.MessageBoxShow( form, NorvoFen.Main.Properties.Resources.SucceededRepairingVBScriptDllRegistration, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information );
							}
							else
							{
								MainHost.Current.MessageBoxShow( form, NorvoFen.Main.Properties.Resources.FailedRepairingVBScriptDllRegistration, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
							}
							// True once the user chose repair, whether or not the repair
							// succeeded; choosing No yields false.
							handled = true;
							return;
						}
						else
						{
							handled = false;
						}
					} )
				);
				return handled;
			}
			return false;
		}
	}
}
