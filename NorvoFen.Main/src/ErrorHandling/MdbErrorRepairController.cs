/*
 * Asks the user, through a Yes/No message box owned by the active form, whether to run a repair,
 * and if they choose Repair runs the supplied delegate inside a user-cancellable long-progress
 * dialog. It then shows an information or warning box, depending on the delegate's result. The
 * prompt is queued asynchronously to the form.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeApp.ErrorHandling;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

namespace NorvoFen.Main.ErrorHandling {
	internal sealed class MdbErrorRepairController : MdbErrorRepairControllerBase {
		public MdbErrorRepairController(ICachingEnvironment host) : base(host) {
		}

		protected override void AskPerformRepairAction(Func<bool> coreRepairAction) {
			Control form = MainHost.GetIntelligentActiveForm();
			// Asynchronous mode lets this method return before the user answers; the lambda takes
			// no arguments, hence the empty array.
			FormHelper.SyncOrAsyncInvoke(form,AsyncMode.Asynchronous,new Action(()=>{
				string text=Resources.MdbNotifyNeedRepairShort;

				MyMessageBoxInformation mbi=new MyMessageBoxInformation();
				mbi.Owner=form;
				mbi.Text=text;
				mbi.Caption=RuntimeBaseConfiguration.ApplicationTitle;
				mbi.Buttons=MessageBoxButtons.YesNo;
				mbi.Icon=MessageBoxIcon.Hand;
				// Button1 is the Repair button, so pressing Enter confirms the repair.
				mbi.DefaultButton=MessageBoxDefaultButton.Button1;
				mbi.SetButtonText(DialogResult.Yes,Resources.SR_Repair);
				mbi.SetButtonText(DialogResult.No,Resources.SR_Cancel);

				DialogResult dr=MainHost.Instance.MessageBoxShow(mbi);
				if(dr==DialogResult.Yes) {
					// Stays false unless the worker stores the delegate's result, so any other
					// path ends in the failure message.
					bool success=false;
					BackgroundWorkerLongProgressGuiParameters param=new BackgroundWorkerLongProgressGuiParameters();
					param.OwnerForm=form;
					param.CancellationMode=ProgressCancellationMode.CancellableByUser;
					// The progress dialog appears only if the work outlasts the default delay.
					param.ShowIfWorksLongerThan=BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
					param.Worker=(a,b)=>{
						// this is new background thread lacking culture from the main thread
						MainHost.Instance.ApplyCulture();

						// perform repair
						success=coreRepairAction();
					};
					using(BackgroundWorkerLongProgressGui gui=new BackgroundWorkerLongProgressGui(param)) {
					}
					if(success) {
						MainHost.Instance.MessageBoxShow(form,Resources.SucceededRepairingVBScriptDllRegistration,RuntimeBaseConfiguration.ApplicationTitle,MessageBoxButtons.OK,MessageBoxIcon.Information);
					} else {
						MainHost.Instance.MessageBoxShow(form,Resources.FailedRepairingVBScriptDllRegistration,RuntimeBaseConfiguration.ApplicationTitle,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}
			}),new object[0]);
		}
	}
}
