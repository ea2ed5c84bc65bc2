/*
 * Sends program events to the misc web service on a pool thread and passes any non-empty answer to
 * the result handlers. AsyncNotifyEvent collects the values on the calling thread and queues the
 * call. CheckEnqueueTimedWebServerQuery, driven by the idle loop, sends a "timedQuery" event at
 * most once per interval. The single instance is created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaTor.Logging;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications.ResultHandlers;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.WebNotifications
{
    /// <summary>
    /// Tells the misc web service (its address is the "backendUrl" setting) what happened in the
    /// program, in the background, and hands the service's answer to the result handlers.
    /// </summary>
    internal sealed class WebNotificationsController
    {
        /// <summary>How long the idle loop waits between two timed queries.</summary>
        private static readonly TimeSpan TimedQueryInterval = TimeSpan.FromHours(1);

        private static readonly Lazy<WebNotificationsController> CurrentInstance =
            new Lazy<WebNotificationsController>(() => new WebNotificationsController());

        /// <summary>
        /// Starts at creation, so the first timed query comes one interval after the instance is
        /// first used. If it is created at 10:00, idle calls send nothing until 11:00.
        /// </summary>
        private DateTime _lastTimedQuery = DateTime.Now;

        private WebNotificationsController()
        {
        }

        public static WebNotificationsController Instance => CurrentInstance.Value;

        public void AsyncNotifyEvent(string eventName, WebProject project, Action afterNotified = null, InfoValue[] additionalValues = null)
        {
            // When the event is skipped here, afterNotified is not called. It runs only once the
            // work item is queued.
            if (MainHost.Instance.IsExiting || MainHost.Instance.IsNonblockingGui) return;

            // Built before queuing, so the defaults, such as the culture, come from the caller's
            // thread.
            var inputValues = new List<InfoValue>(WebNotificationsBuilder.GetDefaultValues(project))
            {
                new InfoValue { Key = @"eventName", Value = eventName }
            };
            if (additionalValues != null) inputValues.AddRange(additionalValues);

            ThreadPoolManager.Instance.QueueWorkItem($"Web notification „{eventName}“.", a =>
            {
                try
                {
                    // A return here still passes through finally, so afterNotified runs on the
                    // pool thread.
                    if (MainHost.Instance.IsExiting ||
                        !InternetConnectionChecker.IsRalvenorWebServerAvailable(false, false)) return;

                    var ws = WebServiceManager.Current.MiscHelperWS;
                    // The "Function" selector goes first, followed by the input values.
                    var result = ws.Call(new CallInformation
                    {
                        Values = new[] { new ObjectValue { Key = @"Function", Value = @"WebNotification" } }
                            .Concat(inputValues.Select(v => new ObjectValue { Key = v.Key, Value = v.Value }))
                            .ToArray()
                    });

                    // The answer values are turned into strings. A missing answer or value list
                    // gives null, and nothing is handled.
                    var resultValues = result?.Values?
                        .Select(v => new InfoValue { Key = v.Key, Value = v.Value?.ToString() })
                        .ToArray();
                    if (resultValues != null && resultValues.Length > 0)
                    {
                        WebNotificationsResultHandler.HandleResult(inputValues.ToArray(), resultValues);
                    }
                }
                catch (Exception x)
                {
                    // Failures of the call are logged as warnings and go no further.
                    LogCentral.Current.Warn(x, $"Ignoring exception while sending the web notification „{eventName}“.");
                }
                finally
                {
                    afterNotified?.Invoke();
                }
            });
        }

        /// <summary>Called by the idle loop; sends the timed query once per interval.</summary>
        public void CheckEnqueueTimedWebServerQuery()
        {
            if (DateTime.Now - _lastTimedQuery < TimedQueryInterval) return;

            // Reset before sending, so an event that is skipped while exiting still waits a full
            // interval.
            _lastTimedQuery = DateTime.Now;
            AsyncNotifyEvent(@"timedQuery", MainHost.Instance.Project);
        }
    }
}
