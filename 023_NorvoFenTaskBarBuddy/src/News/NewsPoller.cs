/*
 * Polls a backend web service for one news item and shows it as a desktop notification on the UI
 * thread. CheckPollNews can be called over and over, as from the idle event named below. On its
 * first call it queues a one-time background request for the poll interval. Only once that
 * interval is known and has passed since the last finished poll does it queue doPoll on the thread
 * pool. The static flags _started and _lastPollFinished are shared by the caller and the worker,
 * and the worker's finally block resets them. Closing the notification for some reasons sends a
 * confirmation back to the server.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Web_References.BackendCommunication;
using NorvoFen.TaskBarBuddy.DesktopNotifications;
using NorvoFen.TaskBarBuddy.WebAccess;

namespace NorvoFen.TaskBarBuddy.News
{
	internal static class NewsPoller
	{
		#region private members
		/// <summary>
		/// Set while a poll is queued or running, so a second poll is refused until the worker's
		/// finally block clears it.
		/// </summary>
		private static bool _started;
		/// <summary>
		/// Starts at type initialization, so the first poll waits a full interval: with the default
		/// of 900 seconds, nothing is polled in the first 15 minutes.
		/// </summary>
		private static DateTime _lastPollFinished = DateTime.Now;
		/// <summary>
		/// Null until the background request in checkGetPollIntervalFromServer stores a value;
		/// while it is null, CheckPollNews leaves without polling.
		/// </summary>
		private static int? _pollIntervalSeconds;
		/// <summary>
		/// Set before the request is queued, so later calls do not queue another request while the
		/// first is still running.
		/// </summary>
		private static bool _pollIntervalRequested;
		private const int DefaultPollIntervalSeconds = 900;
		/// <summary>
		/// Shared by doLoadImage to turn raw bytes into a Bitmap.
		/// </summary>
		private static readonly ImageConverter _imageConverter = new ImageConverter();
		#endregion private members


		public static void CheckPollNews()
		{
			// ReSharper disable ExplicitCallerInfoArgument
			LogCentral.Current.Info( "Entering 'NewsPoller.CheckPollNews()'." );

			if ( _started )
			{
				LogCentral.Current.Info( "Already started. Leaving news polling." );

				return;
			}

			if ( TaskBarBuddyHost.Current.IsExiting )
			{
				LogCentral.Current.Info( "Currently exiting TBB. Leaving news polling." );

				return;
			}

			// Returns at once; the first call only queues the request, so the interval is usually
			// still null just below and polling starts on a later call.
			checkGetPollIntervalFromServer();

			if ( _pollIntervalSeconds == null )
			{
				LogCentral.Current.Info( "No time news poll interval. Leaving." );

				return;
			}

			// Example: the last poll finished at 10:00 with an interval of 900 seconds, so any
			// call before 10:15 leaves here.
			if ( _lastPollFinished.AddSeconds( _pollIntervalSeconds.GetValueOrDefault() ) > DateTime.Now )
			{
				LogCentral.Current.Info( $"Last news polling at „{_lastPollFinished:g}“ too young for poll interval of {_pollIntervalSeconds} seconds. Leaving." );

				return;
			}

			// Set before queuing, so a call arriving before the worker runs is turned away by the
			// check above.
			_started = true;

			LogCentral.Current.Info( "Enqueuing news polling." );

			ThreadPool.QueueUserWorkItem( c =>
			{
				try
				{
					doPoll();
				}
				catch ( OperationCanceledException )
				{
					// Cancellation goes to the host instead of being logged and reported as an
					// error.
					TaskBarBuddyHost.Current.CheckTerminate();
				}
				catch ( Exception ex )
				{
					LogCentral.Current.Error( ex );
					TaskBarBuddyHost.Current.NotifyAboutException( ex );
				}
				finally
				{
					// Runs after success or failure, so a failed poll also waits a full interval
					// before the next try.
					_lastPollFinished = DateTime.Now;
					_started = false;
				}
			} );
		}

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
										Value = "GetPollInterval",
									},
								},
							EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
						} );

					int secs = ConvertHelper.ToInt32( result.Data.GetValue( "PollIntervalSeconds" ), DefaultPollIntervalSeconds );

					// Zero or negative answers are replaced by the default, so the interval is
					// always positive once stored.
					if ( secs <= 0 )
					{
						secs = DefaultPollIntervalSeconds;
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
					// Storing the default lets polling start even when the interval request fails;
					// _pollIntervalRequested stays true, so the request is not sent again.
					_pollIntervalSeconds = DefaultPollIntervalSeconds;

					TaskBarBuddyHost.Current.NotifyAboutException( ex );
				}
			} );
		}

		/// <summary>
		/// Runs on a thread-pool thread and makes a blocking GetNews call. If the answer's
		/// "Anything" flag converts to true, building and showing the notification is marshalled to
		/// the UI thread through the active form.
		/// </summary>
		private static void doPoll()
		{
			LogCentral.Current.Info( "Starting news polling from server." );

			NorvoFenBuddyCommunication ws = WebServiceManager.Current.BuddyCommunicationWS;

			NorvoFenBuddyFunctionCallResult result = ws.CallFunction(
				new NorvoFenBuddyFunctionCallInput()
				{
					Data = new[]
						{
							new NorvoFenBuddyPair()
							{
								Name = "Function",
								Value = "GetNews",
							},
						},
					EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
				} );

			// Checked after the blocking web call, since the host may have begun exiting while it
			// waited.
			if ( TaskBarBuddyHost.Current.IsExiting )
			{
				return;
			}

			if ( ConvertHelper.ToBoolean( result.Data.GetValue( "Anything" ) ) )
			{
				TaskBarBuddyHost.GetIntelligentActiveForm().BeginInvoke( new MethodInvoker( () =>
				{
					// Checked again because the UI callback runs some time after it was queued.
					if ( TaskBarBuddyHost.Current.IsExiting )
					{
						return;
					}

					DesktopNotificationInformation notificationInfo = new DesktopNotificationInformation()
																	{
																		ShowCloseButton = true,
																		ShowNorvoFenLogoImage = true,
																		UniqueID = result.Data.GetValue( "UniqueID" ),
																		Title = result.Data.GetValue( "Title" ),
																		Text = result.Data.GetValue( "Text" ),
																		Footer = result.Data.GetValue( "Footer" ),
																		Url = result.Data.GetValue( "Url" ),
																		Timer = ConvertHelper.ToInt32( result.Data.GetValue( "Timer" ) ),
																		CloseAction = ( __, closeReason ) =>
																		{
																// ReSharper disable once LoopCanBePartlyConvertedToQuery
																foreach ( DesktopNotificationCloseReason deleteReason in new[]
																		{
																			DesktopNotificationCloseReason.TimedOut,
																			DesktopNotificationCloseReason.UserClickedClose,
																			DesktopNotificationCloseReason.ClickedOnExclamationLink,
																		} )
																{
																	// Only timed-out, user-closed and exclamation-link
																	// closes send ConfirmNews; other close reasons send
																	// nothing, and the break limits it to one call per
																	// close.
																	if ( closeReason == deleteReason )
																	{
																		// Called from the close callback with the web
																		// service object captured in doPoll; the result is
																		// discarded.
																		_ = ws.CallFunction(
																			new NorvoFenBuddyFunctionCallInput()
																			{
																				Data = new[]
																							{
																								new NorvoFenBuddyPair()
																								{
																									Name = "Function",
																									Value = "ConfirmNews",
																								},
																								new NorvoFenBuddyPair()
																								{
																									Name = "UniqueId",
																									Value = result.Data.GetValue( "UniqueId" ),
																								},
																								new NorvoFenBuddyPair()
																								{
																									Name = "ClientUniqueId",
																									Value = result.Data.GetValue( "ClientUniqueId" ),
																								},
																								new NorvoFenBuddyPair()
																								{
																									Name = "CloseReason",
																									Value = closeReason.ToString(),
																								},
																							},
																				EnvironmentInfo = SafeEnviornmentHelper.GetSafeApplicationEnvironmentInformation(),
																			} );
																		break;
																	}
																}
															},
																	};

					string imageFileName = result.Data.GetValue( "ImageFileName" );

					if ( ! string.IsNullOrEmpty( imageFileName ) )
					{
						// The image data is first read as binary; if that gives no image, the same
						// key is read again as a Base64 string.
						byte[] data = result.Data.GetValueBin( "ImageFileData" );

						if ( data != null && data.Length > 0 )
						{
							notificationInfo.TeaserImage = doLoadImage( data );
						}

						// Also reached when the binary value was null or empty, not only when it
						// failed to load.
						if ( notificationInfo.TeaserImage == null )
						{
							string encodedImageFileData = result.Data.GetValue( "ImageFileData" );

							if ( encodedImageFileData.IsBase64() )
							{
								byte[] decodedData = Convert.FromBase64String( encodedImageFileData );
								notificationInfo.TeaserImage = doLoadImage( decodedData );
							}
						}
					}

					// A false result is only logged; nothing is retried.
					bool showed =
						new DesktopNotificationManager()
							.CheckShowNotification( notificationInfo );

					if ( !showed )
					{
						LogCentral.Current.Info( "News-Benachrichtigung wird nicht erneut angezeigt, weil sie zurzeit schon angezeigt wird." );
					}
				} ) );
			}
		}

		/// <summary>
		/// Converts the bytes to a Bitmap and rounds a fractional DPI to the nearest whole number:
		/// 95.9 + 0.5 = 96.4 truncates to 96, and 72.3 + 0.5 = 72.8 truncates to 72.
		/// </summary>
		private static Image doLoadImage( byte[] data )
		{
			Bitmap image = (Bitmap) _imageConverter.ConvertFrom( data );

			// Comparing against float.Epsilon means any fractional part at all triggers the
			// rounding; whole-number resolutions are left as they are.
			if ( image != null &&
				( Math.Abs( image.HorizontalResolution - (int) image.HorizontalResolution ) > float.Epsilon
				|| Math.Abs( image.VerticalResolution - (int) image.VerticalResolution ) > float.Epsilon ) )
			{
				image.SetResolution(
					(int) ( ( image.HorizontalResolution + 0.5f ) ),
					(int) ( ( image.VerticalResolution + 0.5f ) ) );
			}

			return image;
		}

		/// <summary>
		/// Cheap checks run first: empty strings, lengths not a multiple of four, and any space,
		/// tab or line break. Only then is a real decode tried, and a decode failure returns false
		/// instead of throwing. For example, a 7-character string fails on length before any
		/// decoding.
		/// </summary>
		public static bool IsBase64( this string base64String )
		{
			if ( string.IsNullOrEmpty( base64String ) ||
				base64String.Length % 4 != 0 ||
				base64String.Contains( " " ) ||
				base64String.Contains( "\t" ) ||
				base64String.Contains( "\r" ) ||
				base64String.Contains( "\n" ) )
				return false;

			try
			{
				Convert.FromBase64String( base64String );
				return true;
			}
			catch ( Exception )
			{
			}
			return false;
		}
	}
}
