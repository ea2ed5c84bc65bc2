/*
 * Sends ping requests to the project's server backend on a thread pool and routes each reply to
 * the first handler whose CanHandle accepts it. CheckEnqueuePing is the timed entry that limits
 * regular "Ping" requests to one per DeltaSeconds, while DoMakePing also sends other actions such
 * as DenyClose. allowPings gates every step: it is checked before queuing, again on the worker
 * thread and again before the reply is handled. The single instance shares _insidePing and
 * _lastTimedCall between caller and worker threads.
 */
using System;
using System.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ServerBackend.Pinging.Handler;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.ServerBackend.Pinging
{
	/// <summary>
	/// Ping sender.
	///
	/// Ping to keep server available like "lock" for project.
	///
	/// On closing there is a final note to server (if uploaded server project is still used for editing anywhere).
	/// </summary>
	public sealed class ServerBackendPingController
	{
		#region Lazy

		/// <summary>
		/// Created on first access to Instance; the private constructor leaves this as the only
		/// instance.
		/// </summary>
		private static readonly Lazy<ServerBackendPingController> PrivateInstance = new Lazy<ServerBackendPingController>(() => new ServerBackendPingController());

		#endregion

		#region All handlers

		/// <summary>
		/// Order matters: findHandler takes the first handler whose CanHandle returns true, and a
		/// reply no handler accepts is ignored.
		/// </summary>
		private static readonly PingResultHandlerBase[] AllHandlers =
		{
			new PingResultHandlerPongFromServer(),
			new PingResultHandlerAskCloseFromServer(),
		};

		#endregion

		#region Attributes

		private bool _insidePing;
		/// <summary>
		/// Starts one interval in the past so the first CheckEnqueuePing call can ping at once.
		/// </summary>
		private DateTime _lastTimedCall = DateTime.Now.AddSeconds(-DeltaSeconds);

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		private ServerBackendPingController()
		{
		}

		#endregion

		#region DeltaSeconds

		private static int DeltaSeconds
		{
			get
			{
				// Read from persisted settings on every access, with 10 as the fallback value, so
				// a changed value applies at the next check.
				var deltaSeconds = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ownServerBackendPingDeltaSeconds"), 10);
				return deltaSeconds;
			}
		}

		#endregion

		#region Instance

		/// <summary>
		/// Usually use this.
		/// </summary>
		public static ServerBackendPingController Instance => PrivateInstance.Value;

		#endregion

		#region CheckEnqueuePing

		/// <summary>
		/// Check start ping.
		/// </summary>
		public void CheckEnqueuePing()
		{
			if (allowPings(out var reason))
			{
				var now = DateTime.Now;
				// Example with 10 seconds: a last call at t=100 s gives next=110 s, so a check at
				// t=105 s returns and one at t=110 s pings.
				var next = _lastTimedCall.AddSeconds(DeltaSeconds);

				if (next > now)
				{
					// Not allowed to ping now.
					return;
				}

				// Pushed two hours ahead so further checks skip while this ping is pending; once
				// the queued work runs, HandleResult or the finally block resets it.
				_lastTimedCall = DateTime.Now.AddHours(2);

				DoMakePing(new MakePingInputModel
				{
					Action = "Ping",
					Values = new PingPair[0],
					HandleResult = a =>
					{
						// Runs on the worker thread for both a reply and an error result, so the
						// next timed ping is measured from when this one finished.
						_lastTimedCall = DateTime.Now;
					},
				});
			}
			else
			{
				LogCentral.Current.Info($"[{nameof(CheckEnqueuePing)}] Ping is not allowed because of reason „{reason}“.", null);
			}
		}

		#endregion

		#region DoPing

		/// <summary>
		/// Do ping.
		/// </summary>
		/// <param name="inputModel">Input.</param>
		public void DoMakePing(MakePingInputModel inputModel)
		{
			// Captured once so every check and the request inside the queued work use the same
			// project.
			var project = MainHost.Instance.WebProject;

			LogCentral.Current.Info($"[{nameof(DoMakePing)}] Enter for action „{inputModel.Action}“.", null);

			// Checked here to avoid queuing work that would be skipped; the state can change
			// before the work runs, so it is checked again there.
			if (allowPings(out var reason, project))
			{
				LogCentral.Current.Info($"[{nameof(DoMakePing)}] About to start for action „{inputModel.Action}“.", null);

				ThreadPoolManager.Instance.QueueWorkItem($"Sending PING to own PHP server backend for action „{inputModel.Action}“.", parameters =>
				{
					try
					{
						if (allowPings(out reason, project) && InternetConnectionChecker.IsAnyPublicHttpAvailable(false, false))
						{
							// While true, allowPings returns false, so any other DoMakePing
							// started during this request is skipped instead of queued.
							_insidePing = true;

							var backendController = new PingServerController(
								project,
								new ServerBackendWebApiCallerInformation
								{
									Cancelable = inputModel.Cancelable,
									ProgressReporter = inputModel.ProgressReporter,
									WwwAddressWithProtocol = project.SettingsGeneral.WwwAddressWithProtocol,
									Project = project,
									GlobalFolderEnvironment = MainHost.Instance,
									ServerBackendWebApiCallingExecutor = WebServiceManager.Current,
								});

							var result = backendController.Ping(new PingSendModel
							{
								Action = inputModel.Action,
								Values = inputModel.Values,
							});

							_insidePing = false;

							// Checked again because the application may have started exiting or
							// the project may have been unloaded during the request.
							if (allowPings(out reason, project))
							{
								var resultModel = new MakePingResultModel
								{
									Action = result?.Action,
									Values = result?.Values,
									Exception = null,
									InputModel = inputModel,
								};

								// Unlike the request's caller information, this one has no
								// cancelable or progress reporter; the AskClose handler takes
								// those from the input model.
								var callerInformation = new ServerBackendWebApiCallerInformation
								{
									WwwAddressWithProtocol = project.SettingsGeneral.WwwAddressWithProtocol,
									GlobalFolderEnvironment = MainHost.Instance,
									ServerBackendWebApiCallingExecutor = WebServiceManager.Current,
									Project = project,
								};

								// The caller's HandleResult runs before the matched handler, on
								// this worker thread.
								inputModel.HandleResult?.Invoke(resultModel);

								var selectedHandler = findHandler(resultModel)?.GetAction();
								selectedHandler?.Invoke(resultModel, callerInformation);
							}
							else
							{
								LogCentral.Current.Info($"[{nameof(DoMakePing)}] Ping not allowed, because of reason „{reason}“.", null);
							}
						}
						else
						{
							LogCentral.Current.Info($"[{nameof(DoMakePing)}] Ping not allowed, because of reason „{reason}“, or no internet connection.", null);
						}
					}
					catch (Exception exception)
					{
						LogCentral.Current.Error(exception, $"[{nameof(DoMakePing)}] Exception (B) for action „{inputModel.Action}“.", null);

						_insidePing = false;

						if (allowPings(out reason, project))
						{
							// An error result has no action; it still goes to HandleResult and is
							// then offered to the handlers.
							var resultModel = new MakePingResultModel
							{
								Action = null,
								Values = null,
								Exception = exception,
								InputModel = inputModel,
							};

							var callerInformation = new ServerBackendWebApiCallerInformation
							{
								WwwAddressWithProtocol = project.SettingsGeneral.WwwAddressWithProtocol,
								GlobalFolderEnvironment = MainHost.Instance,
								ServerBackendWebApiCallingExecutor = WebServiceManager.Current,
								Project = project,
							};

							inputModel.HandleResult?.Invoke(resultModel);

							var selectedHandler = findHandler(resultModel)?.GetAction();
							selectedHandler?.Invoke(resultModel, callerInformation);
						}
						else
						{
							LogCentral.Current.Info($"[{nameof(DoMakePing)}] Ping during exception not allowed, because of reason „{reason}“.", null);
						}

						// Backend exceptions end here after logging; any other exception is
						// rethrown, with the finally block running either way.
						if (!(exception is ServerBackendException))
						{
							throw;
						}
					}
					finally
					{
						_insidePing = false;

						// Clears the two-hour hold from CheckEnqueuePing when no HandleResult
						// reset it, so timed pings resume after one interval.
						if (_lastTimedCall > DateTime.Now)
						{
							_lastTimedCall = DateTime.Now;
						}

						LogCentral.Current.Info($"[{nameof(DoMakePing)}] Finish for action „{inputModel.Action}“.", null);
					}
				});
			}
			else
			{
				LogCentral.Current.Info($"[{nameof(DoMakePing)}] Skipping, because not allowed for action „{inputModel.Action}“, because of reason „{reason}“.", null);
			}
		}

		#endregion

		#region findHandler

		/// <summary>
		/// Find result handler.
		/// </summary>
		/// <param name="resultModel">Result model.</param>
		/// <returns>Result or null.</returns>
		private PingResultHandlerBase findHandler(MakePingResultModel resultModel)
		{
			return AllHandlers.FirstOrDefault(handler => handler.CanHandle(resultModel));
		}

		#endregion

		#region allowPings

		/// <summary>
		/// Allow handlers to run.
		/// </summary>
		/// <param name="reason">Is populated with reason if disallowed.</param>
		/// <param name="project">Project in use.</param>
		/// <returns>True for allowed.</returns>
		private bool allowPings(out string reason, WebProject project = null)
		{
			if (MainHost.Instance.IsExiting)
			{
				// Ignore this.
				reason = "Application is exiting.";
				return false;
			}
			if (MainHost.Instance.IsNonblockingGui)
			{
				reason = "Application is in non-blocking mode.";
				return false;
			}
			if (ServerBackendUIHelper.IsUploadOrDownloadActive)
			{
				reason = "Upload or download is currently active.";
				return false;
			}
			if (!GlobalServerBackendKillSwitch.IsAllowedToUseServerSync)
			{
				reason = "'GlobalServerBackendKillSwitch.IsAllowedToUseServerSync' is false.";
				return false;
			}

			if (project is null)
			{
				project = MainHost.Instance.WebProject;
			}

			if (project is null)
			{
				reason = "Project is NULL.";
				return false;
			}

			if (!project.IsLoaded)
			{
				reason = "Project is not loaded.";
				return false;
			}

			var controller = new ServerBackendSettingsController(project, project.Context.GlobalFolderEnvironment);

			if (!controller.SafeIsServerBackendMode)
			{
				reason = "Server backend mode is not active.";
				return false;
			}
			// Tested only after the project checks, so a project problem is reported before a
			// running ping.
			if (_insidePing)
			{
				reason = "Is already inside ping.";
				return false;
			}
			if (!GlobalServerBackendKillSwitch.IsAllowedToUseServerBackend)
			{
				reason = "'GlobalServerBackendKillSwitch.IsAllowedToUseServerBackend' is false.";
				return false;
			}

			// All checks passed.

			reason = string.Empty;
			return true;
		}

		#endregion
	}
}
