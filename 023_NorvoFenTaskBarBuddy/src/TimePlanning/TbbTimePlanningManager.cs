/*
 * Scans the monitored web projects for time-planning reminders in the background and shows one
 * desktop notification for each project that has any. CheckStartReminders gates each run on three
 * things: a server-supplied interval fetched once in the background, the time since the last
 * finished scan, and a persisted force flag. It then queues doStartScanning on the thread pool.
 * doStartScanning runs a TbbTimePlanningController for each existing project folder under a
 * Cancelable tied to _wantStop and host exit, and passes the non-empty results to
 * checkHandleShowResults. That method marshals each notification to the UI thread, and closing a
 * notification for some reasons stores its items as notified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZetaLongPaths;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.UserNotify;
using NorvoFen.RuntimeTaskBarBuddy;
using NorvoFen.TaskBarBuddy.App;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;
using NorvoFen.TaskBarBuddy.DesktopNotifications;
using NorvoFen.TaskBarBuddy.WebAccess;
using Image = System.Drawing.Image;

namespace NorvoFen.TaskBarBuddy.TimePlanning
{
	public static class TbbTimePlanningManager
	{
		#region private members
		/// <summary>
		/// Pairs a project folder with the reminder items found in it; doStartScanning adds one
		/// only for projects with at least one item.
		/// </summary>
		private sealed class ProjectResults
		{
			public ZlpDirectoryInfo ProjectFolderPath { get; set; }
			public TimePlanningUserNotifiedModel[] Items { get; set; }

			public string Dump()
			{
				// A null Items array is logged as 0 items.
				return $"Project = „{ProjectFolderPath}“, {Items?.Length ?? 0} notify items.";
			}
		}

		private static bool _started;
		/// <summary>
		/// Read by the Cancelable in doStartScanning; while it is true, that callback returns
		/// CancelMode.Cancel. It is cleared at each start and after each run.
		/// </summary>
		private static bool _wantStop;
		/// <summary>
		/// Starts at type initialization, so the first scan waits a full interval unless the force
		/// flag below is set.
		/// </summary>
		private static DateTime _lastScanFinished = DateTime.Now;
		/// <summary>
		/// Null until checkGetPollIntervalFromServer stores a value; while it is null, no scan
		/// starts.
		/// </summary>
		private static int? _pollIntervalSeconds;
		private static bool _pollIntervalRequested;
		private const int DefaultTimePlanningCheckIntervalSeconds = 900;
		#endregion private members


		public static void CheckStartReminders()
		{
			// ReSharper disable ExplicitCallerInfoArgument
			LogCentral.Current.Info( "Entering 'TbbTimePlanningManager.CheckStartReminders()'." );

			if ( _started )
			{
				LogCentral.Current.Info( "Already started. Leaving time planning." );

				return;
			}

			if ( TaskBarBuddyHost.Current.IsExiting )
			{
				LogCentral.Current.Info( "Currently exiting TBB. Leaving time planning." );

				return;
			}

			checkGetPollIntervalFromServer();

			if ( _pollIntervalSeconds == null )
			{
				LogCentral.Current.Info( "No time planning poll interval. Leaving." );

				return;
			}

			// When the persisted "tbb.forceTimePlanningCheck" value converts to true, a scan runs
			// before the interval has passed; the guards above still apply, and the value is not
			// cleared here.
			if ( _lastScanFinished.AddSeconds( _pollIntervalSeconds.GetValueOrDefault() ) > DateTime.Now 
				&& ! ConvertHelper.ToBoolean( PersistanceHelper.RestoreValue( "tbb.forceTimePlanningCheck" ) ) )
			{
				LogCentral.Current.Info( $"Last time planning scan at „{_lastScanFinished:g}“ too young for poll interval of {_pollIntervalSeconds} seconds. Leaving." );

				return;
			}

			// Reset before starting, so a stop request left from an earlier run cannot cancel this
			// one.
			_wantStop = false;
			_started = true;

			LogCentral.Current.Info( "Enqueuing time planning scan." );

			ThreadPool.QueueUserWorkItem( c =>
			{
				try
				{
					doStartScanning();
				}
				catch ( OperationCanceledException )
				{
					TaskBarBuddyHost.Current.CheckTerminate();
				}
				catch ( Exception ex )
				{
					LogCentral.Current.Error( ex );
					TaskBarBuddyHost.Current.NotifyAboutException( ex );
				}
				finally
				{
					// Runs after success, cancellation or failure, so the next scan always waits a
					// new interval unless forced.
					_started = false;
					_lastScanFinished = DateTime.Now;
					_wantStop = false;
				}
			} );
		}

		private static void doStartScanning()
		{
			LogCentral.Current.Info( "Starting time planning scan." );

			// Project paths that no longer exist on disk are dropped before scanning.
			ZlpDirectoryInfo[] projects =
				TbbWebProjectHelper.AllProjectsToMonitor
					.Select( p => new ZlpDirectoryInfo( p ) )
					.Where( p => p.Exists )
					.ToArray();

			// The callback is evaluated at each check, so a stop request or host exit during the
			// scan is seen at the next check.
			Cancelable cancelable = new Cancelable( state =>
			{
				if ( !_wantStop && !TaskBarBuddyHost.Current.IsExiting )
				{
					return CancelMode.Nothing;
				}

				return CancelMode.Cancel;
			} );

			List<ProjectResults> results = new List<ProjectResults>();

			foreach ( ZlpDirectoryInfo project in projects )
			{
				// Checked before each project; the controller gets the same Cancelable, so
				// cancellation can also take effect inside a project.
				cancelable.CheckThrowCancel();

				LogCentral.Current.Info( $"Processing time planning scan for project „{project}“." );

				TbbTimePlanningController controller = new TbbTimePlanningController( cancelable );

				TimePlanningUserNotifiedModel[] got = controller.Process( project );

				if ( got != null && got.Any() )
				{
					LogCentral.Current.Info( $"Got {got.Length} time planning notify results from „{project}“." );

					results.Add( new ProjectResults()
					{
						ProjectFolderPath = project,
						Items = got,
					} );
				}
				else
				{
					LogCentral.Current.Info( $"Got no time planning notify results from „{project}“." );
				}
			}

			// Notifications are queued only after every project has been scanned, so a scan
			// cancelled part way shows none.
			checkHandleShowResults( results );
		}

		private static void checkHandleShowResults( IEnumerable<ProjectResults> results )
		{
			foreach ( var result in results )
			{
				LogCentral.Current.Info( "Processing time planning result „" + result.Dump() + "“." );

				// Checked before each project, so no further notifications are queued once the
				// host starts exiting.
				if ( TaskBarBuddyHost.Current.IsExiting )
				{
					LogCentral.Current.Info( "TBB requested to exit. Leaving." );

					return;
				}

				TaskBarBuddyHost.GetIntelligentActiveForm().BeginInvoke( new MethodInvoker( () =>
				{
					ProjectResults r = result;

					if ( TaskBarBuddyHost.Current.IsExiting )
					{
						LogCentral.Current.Info( "TBB requested to exit. Leaving." );
						return;
					}

					LogCentral.Current.Info( "Zeitplanungs-Checker-Benachrichtigung „" + r.Dump() + "“ wird versucht anzuzeigen." );

					// The lower-cased full path is the notification ID, so paths that differ only
					// in case give the same ID.
					var notificationInfo = new DesktopNotificationInformation()
					{
						ShowCloseButton = true,
						ShowNorvoFenLogoImage = true,
						UniqueID = r.ProjectFolderPath.FullName.ToLowerInvariant(),
						Title = "Aktive Erinnerungen",
						Text = "Im Projekt \"" + r.ProjectFolderPath.Name + "\" sind Erinnerungen für Sie vorhanden. Jetzt anzeigen",
						Footer = RuntimeBaseConfiguration.ApplicationTitle,
						Url = "",
						Timer = -1,
						CloseAction = ( notificationInfo2, closeReason ) =>
							{
								// ReSharper disable once LoopCanBePartlyConvertedToQuery
								foreach ( DesktopNotificationCloseReason deleteReason in new[]
																		{
																			DesktopNotificationCloseReason.TimedOut,
																			DesktopNotificationCloseReason.UserClickedClose,
																			DesktopNotificationCloseReason.ClickedOnExclamationLink,
																		} )
								{
									// Timed-out, user-closed and exclamation-link closes store the
									// project's items as notified; any other close reason stores
									// nothing.
									if ( closeReason == deleteReason )
									{
										new TimePlanningUserNotifyController( r.ProjectFolderPath )
											.StoreNotified( r.Items );
										break;
									}
								}
							},
						UrlClickAction = ( c ) =>
							{
								// Clicking the link opens the main application for this project
								// and passes the argument that asks for the time-planning dialog.
								ProducerMainAppStarter.OpenExistingOrNewNorvoFenInstanceForProject(
									r.ProjectFolderPath.FullName,
									"show-time-planning-dialog"
				);
							}
					};

					bool showed =
						new DesktopNotificationManager()
							.CheckShowNotification( notificationInfo );

					// A notification that was not shown is only logged; its items stay unstored.
					if ( !showed )
					{
						LogCentral.Current.Info( "Zeitplanungs-Checker-Benachrichtigung „" + result.Dump() + "“ wird nicht erneut angezeigt, weil sie zurzeit schon angezeigt wird." );
					}

				} ) );
			}
		}

		/// <summary>
		/// Same one-time pattern as the news poller: the first call queues the request and returns,
		/// and later calls see the flag or the stored value.
		/// </summary>
		private static void checkGetPollIntervalFromServer()
		{
			// Asked once: under mono the idle event comes many times a second, before the answer.
			if ( _pollIntervalSeconds != null || _pollIntervalRequested )
			{
				return;
			}

			_pollIntervalRequested = true;
			ThreadPool.QueueUserWorkItem( c =>
			{
				try
				{
					NorvoFenBuddyCommunication comm = WebServiceManager.Current.BuddyCommunicationWS;

					NorvoFenBuddyFunctionCallResult result = comm.CallFunction(
						new NorvoFenBuddyFunctionCallInput()
						{
							Data = new[]
								{
									new NorvoFenBuddyPair()
									{
										Name = "Function",
										Value = "GetTimePlanningCheckInterval",
									},
								},
							EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
						} );

					int secs = ConvertHelper.ToInt32( result.Data.GetValue( "TimePlanningCheckIntervalSeconds" ), DefaultTimePlanningCheckIntervalSeconds );

					// Zero or negative answers fall back to 900 seconds, so the interval is always
					// positive once stored.
					if ( secs <= 0 )
					{
						secs = DefaultTimePlanningCheckIntervalSeconds;
					}

					_pollIntervalSeconds = secs;
				}
				catch ( OperationCanceledException )
				{
					TaskBarBuddyHost.Current.CheckTerminate();
				}
				catch ( Exception ex )
				{
					LogCentral.Current.Error( ex );
					// A failed request stores the default, so scans can still start; the request
					// is not repeated.
					_pollIntervalSeconds = DefaultTimePlanningCheckIntervalSeconds;

					TaskBarBuddyHost.Current.NotifyAboutException( ex );
				}
			} );
		}
	}
}
