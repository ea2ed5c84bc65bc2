/*
 * Handles an AskClose reply from the server ping by asking the user, through the main form,
 * whether the project may be closed so another computer can open it. A flag in the application
 * lifetime storage keeps a second prompt from opening while one is shown, and the finally block
 * removes it in every case. The server's pending notification is deleted first; a Yes then closes
 * the project, while any other answer, or a failure while closing, sends a DenyClose ping back.
 */
using System;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.Closing;
using NorvoFen.RuntimeBase.Configuration;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using System.Collections.Generic;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Helper;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
using NorvoFen.Main.Properties;
using EltaTor.Logging;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.ServerBackend.Pinging.Handler
{
	/// <summary>
	/// Handler.
	/// </summary>
	internal sealed class PingResultHandlerAskCloseFromServer : PingResultHandlerBase
	{
		#region Interface methods

		/// <summary>
		/// Check if model is correct.
		/// </summary>
		/// <param name="model">Model.</param>
		/// <returns>True for ok.</returns>
		public override bool CanHandle(MakePingResultModel model) => model.Action.EqualsNoCase("AskClose");

		/// <summary>
		/// Action to handle model.
		/// </summary>
		/// <returns>Action.</returns>
		public override Action<MakePingResultModel, ServerBackendWebApiCallerInformation> GetAction()
		{
			return (model, information) =>
			{
				var mainForm = MainHost.Instance.ApplicationContext.MainForm;

				mainForm.SyncOrAsyncInvoke(AsyncMode.Async, () =>
				{
					// A missing value converts to false, so the first AskClose reply proceeds;
					// later ones are dropped until the finally block deletes the flag.
					var anyAlreadyAsking = ConvertHelper.ToBoolean(MainHost.Instance.ApplicationLifetimeStorage.RetrieveValue($"{nameof(PingResultHandlerAskCloseFromServer)}.IsAsking"));
					if (anyAlreadyAsking)
					{
						// Already asking. Skip.
					}
					else
					{
						MainHost.Instance.ApplicationLifetimeStorage.PersistValue($"{nameof(PingResultHandlerAskCloseFromServer)}.IsAsking", true);

						try
						{
							var backendController = new NotifyServerController(information.Project, information);
							// Tells the server to delete the notification identified by the id
							// from the ping reply, before the user is asked.
							backendController.NotifyRaw("DeletePingNotify", new Dictionary<string, object>
							{
								{ "id", model.Values.Value<string>("id") },
							});

							// The box closes itself after a visible 20 second countdown; only a
							// Yes answer leads to closing the project.
							var answer = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
							{
								Owner = mainForm,
								Text = "Das zurzeit geöffnete Projekt soll auf einem anderen Computer geöffnet werden. Möchten Sie das zulassen?",
								Caption = RuntimeBaseConfiguration.ApplicationTitle,
								Buttons = System.Windows.Forms.MessageBoxButtons.YesNo,
								Icon = System.Windows.Forms.MessageBoxIcon.Question,
								DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button1,
								CloseCountDown = TimeSpan.FromSeconds(20),
								VisualCloseCountDown = true,
							}.SetButtonText(System.Windows.Forms.DialogResult.Yes, "Projekt schließen und auf Server aktualisieren")
							.SetButtonText(System.Windows.Forms.DialogResult.No, Resources.SR_Cancel));

							if (answer == System.Windows.Forms.DialogResult.Yes)
							{
								try
								{
									var closer = new HighLevelMainProjectCloser(model.InputModel.Cancelable, model.InputModel.ProgressReporter);
									closer.CancelEverythingAndCloseProject();

									// Returning here skips the DenyClose ping; the finally block
									// still clears the asking flag.
									return;
								}
								catch (Exception exception)
								{
									// A failed close is only logged and then falls through to the
									// DenyClose ping below.
									LogCentral.Current.Info(exception, "Fehler während dem Schließen und Server-Speichern des Projekts. Werte das als 'Nicht erlauben'.", null);
								}
							}

							// Reuses the cancelable and progress reporter of the ping that
							// delivered the request.
							ServerBackendPingController.Instance.DoMakePing(new MakePingInputModel
							{
								Action = "DenyClose",
								Values = new PingPair[0],
								Cancelable = model.InputModel.Cancelable,
								ProgressReporter = model.InputModel.ProgressReporter,
							});
						}
						finally
						{
							MainHost.Instance.ApplicationLifetimeStorage.DeleteValue($"{nameof(PingResultHandlerAskCloseFromServer)}.IsAsking");
						}
					}
				});
			};
		}

		#endregion
	}
}
