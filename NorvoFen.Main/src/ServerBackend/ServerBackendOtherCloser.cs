/*
 * Decides whether this client may upload or download a project when the server might report that
 * another client has it checked out. Each Ensure method asks the server once through the
 * NotifyServerController and returns at once if that is allowed. If another client holds the
 * project, it asks the user whether to cancel, to proceed anyway (a forced result with a
 * describing message), or to have the other client closed. The last choice sends one close request
 * and then polls the server every 10 seconds in a background progress window until access is
 * granted, the wait budget runs out or the wait is cancelled. Every outcome is reported as an
 * EnsureResult or as a ZpMainException.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Data;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Helper;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;
using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
using NorvoFen.RuntimeGui.Progress;
using Convert=System.Convert;

namespace NorvoFen.Main.ServerBackend
{
    /// <summary>
    /// Class to help determining that another Client is allowed to take exclusive control of the project.
    /// </summary>
    public sealed class ServerBackendOtherCloser
    {
        /// <summary>
        /// Owner for every message box, the wait cursor and the progress window shown by both
        /// Ensure methods.
        /// </summary>
        private readonly Control _owner;
        /// <summary>
        /// One controller, created in the constructor, carries every server request both methods
        /// make: the first check, the close request and each later poll.
        /// </summary>
        private readonly NotifyServerController _nsc;



        /// <summary>
        /// Creates a new object instance.
        /// </summary>
        /// <param name="information">The <see cref="ServerBackendWebApiCallerInformation"/>.</param>
        /// <param name="owner">The <see cref="Control"/> which is the owner for dialogs, progress windows etc.</param>
        public ServerBackendOtherCloser(ServerBackendWebApiCallerInformation information, Control owner)
        {
            // Only the owner and the controller are kept; other parts of the caller information
            // are used only while building the controller.
            _owner = owner;
            _nsc = new NotifyServerController(information.Project, information);
        }



        /// <summary>
        /// Ensures that our client is allowed to take exclusive control of the project.
        /// It uses <see cref="NotifyServerController"/> to ask the server. If some other client is interfering, this
        /// request might take some time, because the server needs to notify the other client first, and wait
        /// some time until it is killed. This will also show a progress dialog. If the user refuses to proceed,
        /// the whole process will be cancelled here.
        /// Optionally, when allowed, a checked out project may be forced here. (This typically happens when the user prefers
        /// some data loss over a corrupted project.)
        /// This method needs to run on the main thread.
        /// </summary>
        /// <param name="allowForce">True to allow force checkouts.</param>
        /// <returns></returns>
        /// <exception cref="ZpMainException">If the project could not be checked out exclusively.</exception>
        public EnsureResult EnsureMyClientIsExclusiveForUpload(bool allowForce)
        {
            // Holds the answer of the first dialog, which picks the branch below. It is
            // overwritten by the timeout dialog when the wait runs out.
            DialogResult d;
            // Each first-dialog branch sets this, but it is read only when the user chose a forced
            // path (No or Retry).
            string forceMessage;

            // The server reply is read by key. "can", "checkedOutByOther", "otherActive",
            // "clientInfo" and "message" are the keys this method uses, each with a default for
            // when it is missing.
            var res = _nsc.NotifyRaw("CanUpload", null);
            var can = res.Value("can", false);
            // Fast path: no dialog, no waiting and Force stays false.
            if (can)
                return new EnsureResult {Success = true};

            // A false answer that is not caused by another checkout falls through to the exception
            // at the end of the method.
            if (res.Value("checkedOutByOther", false))
            {
                var otherActive = res.Value("otherActive", false);
                // This text is used in every dialog and force message. When the server sends no
                // client description, a generic German phrase takes its place.
                var clientInfo = res.Value("clientInfo", "einem anderen Nutzer");
                if (otherActive)
                {
                    // allowForce matters only while the other client is active. The
                    // inactive-client branch below always offers to proceed anyway.
                    if (allowForce)
                    {
                        d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                        {
                            Owner = _owner,
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            Text = "Das Projekt ist zurzeit von " + clientInfo + " geöffnet.\r\n\r\nAchtung, wenn Sie Ihr Projekt jetzt hochladen, kann das zu Datenverlust führen.",
                            Buttons = MessageBoxButtons.YesNoCancel,
                            DefaultButton = MessageBoxDefaultButton.Button3,
                            Icon = MessageBoxIcon.Question,
                        }.SetButtonText(DialogResult.Yes, "Anderes Projekt schließen").SetButtonText(DialogResult.No, "Projekt dennoch hochladen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                        // Yes and Cancel also land in the default case, but their "#1" text is
                        // never returned: Yes leads to the closing wait and Cancel returns without
                        // a message.
                        switch (d)
                        {
                            case DialogResult.No:
                                forceMessage = "Anderes Projekt ist zurzeit von " + clientInfo + " geöffnet und soll dennoch hochgeladen werden.";
                                break;

                            default:
                                forceMessage = $"Unerwartetes Dialog-Ergebnis „{d}“ (#1).";
                                break;
                        }
                    }
                    else
                    {
                        // Without allowForce only OK and Cancel can come back. OK starts the
                        // closing wait, so no force message is needed here.
                        d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                        {
                            Owner = _owner,
                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                            Text = "Das Projekt ist zurzeit von " + clientInfo + " geöffnet.",
                            Buttons = MessageBoxButtons.OKCancel,
                            DefaultButton = MessageBoxDefaultButton.Button2,
                            Icon = MessageBoxIcon.Question,
                        }.SetButtonText(DialogResult.Yes, "Anderes Projekt schließen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                        // Soll nie kommen.
                        forceMessage = "Should never be reached (#2).";
                    }
                }
                else
                {
                    // The server reports the other client as inactive, so the user may proceed at
                    // once with Retry; closing is not offered.
                    d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = _owner,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Text = "Das Projekt ist zurzeit von " + clientInfo + " geöffnet. Der andere Client ist anscheinend nicht mehr aktiv.\r\n\r\nAchtung, wenn Sie Ihr Projekt jetzt hochladen, kann das zu Datenverlust führen.",
                        Buttons = MessageBoxButtons.RetryCancel,
                        DefaultButton = MessageBoxDefaultButton.Button2,
                        Icon = MessageBoxIcon.Question,
                    }.SetButtonText(DialogResult.Retry, "Projekt dennoch hochladen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                    switch (d)
                    {
                        case DialogResult.Retry:
                            forceMessage = "Anderes Projekt ist zurzeit von " + clientInfo + " geöffnet, Client ist nicht mehr aktiv, und soll dennoch hochgeladen werden.";
                            break;

                        default:
                            forceMessage = $"Unerwartetes Dialog-Ergebnis „{d}“ (#3).";
                            break;
                    }
                }
                // Maps the first answer to the outcome. Cancel fails, No and Retry force, OK and
                // Yes close the other client and wait, and any other result throws with the
                // result's name. In this method a Cancel here leaves WasCancelled false.
                switch (d)
                {
                    case DialogResult.Cancel:
                        return new EnsureResult {Success = false};

                    case DialogResult.No:
                    case DialogResult.Retry:
                        return new EnsureResult {Success = true, Force = true, ForceMessage = forceMessage};

                    case DialogResult.OK:
                    case DialogResult.Yes:
                    {
                        // The wait budget comes from the persisted setting, with 600 passed as the
                        // fallback to ToInt32. At 600 seconds and 10-second pauses, that allows
                        // about 60 CanUpload polls.
                        var waitSeconds = PersistanceHelper.RestoreValue("serverSync.otherCloser.waitSeconds").ToInt32(600);
                        EnsureResult r = null;
                        // Taken on the calling thread before the worker starts, so time spent
                        // opening the progress window counts against the budget.
                        var started = DateTime.Now;
                        var maxTime = System.TimeSpan.FromSeconds(waitSeconds);
                        // These locals are written by the worker and completion callbacks and read
                        // after the progress window is gone. They are how the background wait
                        // reports back to this method.
                        var timeOut = false;
                        // Makes sure AskCloseOthers is sent only once, on the first pass of the
                        // loop. Later passes only poll.
                        var everNotified = false;
                        var canceled = false;
                        Exception exception = null;
                        using (new WaitCursor(_owner))
                            using (var pg = new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                            {
                                OwnerForm = _owner,
                                CancellationMode=ProgressCancellationMode.DisableUntilComplete,
                                Worker = (sender, e) =>
                                {
                                    // Culture settings belong to each thread, so the worker thread
                                    // is given the application culture before it makes any calls.
                                    MainHost.Instance.ApplyCulture();
                                    var w = (BackgroundWorkerLongProgress)sender;
                                    try
                                    {
                                        while (true)
                                        {
                                            // Checked before every pause, so the loop stops once
                                            // more than maxTime has passed since the start. It
                                            // never sends another poll after that.
                                            if ((DateTime.Now - started) > maxTime)
                                            {
                                                timeOut = true;
                                                break;
                                            }
                                            if (!everNotified)
                                            {
                                                everNotified = true;
                                                _nsc.NotifyRaw("AskCloseOthers", null);
                                            }
                                            // Waits 10 seconds between polls through the worker's
                                            // cancelable object rather than blocking outright.
                                            w.GetCancelable().SleepIntelligent(TimeSpan.FromSeconds(10));
                                            // Only "can" is checked on each poll. The other reply
                                            // keys are ignored while waiting.
                                            var res2 = _nsc.NotifyRaw("CanUpload", null);
                                            var canUpload = res2.Value(
                                                "can", false);
                                            if (canUpload)
                                            {
                                                r = new EnsureResult {Success = true};
                                                break;
                                            }
                                        }
                                    }
                                    catch (OperationCanceledException)
                                    {
                                        canceled = true;
                                    }
                                },
                                ProgressChanged = (sender, args) =>
                                {
                                    // Replaces the progress text only when a non-empty string is
                                    // passed as the user state. Other states leave the initial
                                    // text in place.
                                    var w = (BackgroundWorkerLongProgress)sender;
                                    var s = args.UserState as string;
                                    if (!string.IsNullOrEmpty(s)) 
                                        w.SetProgressText(s);
                                },
                                RunWorkerCompleted = (sender, args) =>
                                {
                                    // Recomputes the cancel flag from the completion arguments: a
                                    // cancelled run or an OperationCanceledException error gives
                                    // true, and null arguments give false. Only the first error
                                    // reported is kept.
                                    canceled = args != null && (args.Cancelled || args.Error is OperationCanceledException);
                                    if (exception == null)
                                        exception = args?.Error;
                                },
                                Text = "Es wird versucht, das andere Projekt zu schließen…\r\n\r\n(Das kann mehrere Minuten dauern)",
                            }))
                            {
                            }
                        // A real failure during the wait reaches the caller as an exception. An
                        // error caused by cancellation does not.
                        if (exception != null && !canceled)
                            throw exception;
                        // When the budget runs out, the user decides whether to force the upload
                        // or give up. Here Cancel does set WasCancelled.
                        if (timeOut)
                        {
                            d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                            {
                                Owner = _owner,
                                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                Text = "Das Projekt auf dem anderen Computer konnte nicht geschlossen werden. Möchten Sie es dennoch hochladen?\r\n\r\nAchtung, das kann zu Datenverlust führen.",
                                Buttons = MessageBoxButtons.OKCancel,
                                DefaultButton = MessageBoxDefaultButton.Button2,
                                Icon = MessageBoxIcon.Question,
                            }.SetButtonText(DialogResult.OK, "Projekt dennoch hochladen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                            switch (d)
                            {
                                case DialogResult.Cancel:
                                    return new EnsureResult {Success = false, WasCancelled = true};
                                case DialogResult.OK:
                                    return new EnsureResult {Success = true, Force = true, ForceMessage = "Projekt konnte auf anderem Computer (" + clientInfo + ") nicht geschlossen werden und soll dennoch hochgeladen werden."};
                                default:
                                    // Only OK and Cancel are expected from an OK/Cancel box. Any
                                    // other result is reported by name.
                                    throw new ZpMainException(d.ToString());
                            }
                        }
                        // Reached when the server granted access in time (r holds a success) or
                        // the wait was cancelled.
                        return canceled ? new EnsureResult {Success = false, WasCancelled = true} : r;
                    }
                    default:
                        throw new ZpMainException(d.ToString());
                }
            }

            // Reached when "can" is false and the server does not report a checkout by another
            // client. The message may be extended with the server's own reason after a blank line.
            var message = "Das Projekt kann zurzeit nicht hochgeladen werden.";
            var serverMessage = res.Value<string>("message", null);
            if (!string.IsNullOrEmpty(serverMessage))
                message += Environment.NewLine + Environment.NewLine + serverMessage;
            throw new ZpMainException(message);
        }



        /// <summary>
        /// Ensures that our client is allowed to take exclusive control of the project.
        /// It uses <see cref="NotifyServerController"/> to ask the server. If some other client is interfering, this
        /// request might take some time, because the server needs to notify the other client first, and wait
        /// some time until it is killed. This will also show a progress dialog. If the user refuses to proceed,
        /// the whole process will be cancelled here.
        /// Optionally, when allowed, a checked out project may be forced here. (This typically happens when the user prefers
        /// some data loss over a corrupted project.)
        /// This method needs to run on the main thread.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ZpMainException">If the project could not be checked out exclusively.</exception>
        public EnsureResult EnsureMyClientIsExclusiveForDownload()
        {
            // Same flow as the upload check, using "CanDownload". There is no allowForce flag: the
            // user may always choose to proceed anyway, whether or not the other client is active.
            DialogResult d;
            string forceMessage;

            // Asks the server whether a download is allowed now, using the same reply keys as the
            // upload check.
            var res = _nsc.NotifyRaw("CanDownload", null);
            var can = res.Value("can", false);
            if (can)
                return new EnsureResult {Success = true};

            if (res.Value("checkedOutByOther", false))
            {
                var otherActive = res.Value("otherActive", false);
                var clientInfo = res.Value("clientInfo", "einem anderen Nutzer");
                if (otherActive)
                {
                    // An active other client always gets the three-way choice: close it (Yes),
                    // open anyway (No) or cancel.
                    d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = _owner,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Text = "Das Projekt ist zurzeit von " + clientInfo + " geöffnet.\r\n\r\nAchtung, wenn Sie das Projekt jetzt öffnen, kann das zu Datenverlust führen.",
                        Buttons = MessageBoxButtons.YesNoCancel,
                        DefaultButton = MessageBoxDefaultButton.Button3,
                        Icon = MessageBoxIcon.Question,
                    }.SetButtonText(DialogResult.Yes, "Anderes Projekt schließen").SetButtonText(DialogResult.No, "Projekt dennoch öffnen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                    // As with upload, only No uses this message. The "#1" text for Yes and Cancel
                    // is never returned.
                    switch (d)
                    {
                        case DialogResult.No:
                            forceMessage = "Anderes Projekt ist zurzeit von " + clientInfo + " geöffnet und soll dennoch geöffnet werden.";
                            break;

                        default:
                            forceMessage = $"Unerwartetes Dialog-Ergebnis „{d}“ (#1).";
                            break;
                    }
                }
                else
                {
                    // The other client is reported as inactive, so only opening anyway (Retry) or
                    // cancelling is offered.
                    d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                    {
                        Owner = _owner,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Text = "Das Projekt ist zurzeit von " + clientInfo + " geöffnet. Der andere Client ist anscheinend nicht mehr aktiv.\r\n\r\nAchtung, wenn Sie das Projekt jetzt öffnen, kann das zu Datenverlust führen.",
                        Buttons = MessageBoxButtons.RetryCancel,
                        DefaultButton = MessageBoxDefaultButton.Button2,
                        Icon = MessageBoxIcon.Question,
                    }.SetButtonText(DialogResult.Retry, "Projekt dennoch öffnen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                    switch (d)
                    {
                        case DialogResult.Retry:
                            forceMessage = "Anderes Projekt ist zurzeit von " + clientInfo + " geöffnet, Client ist nicht mehr aktiv, und soll dennoch geöffnet werden.";
                            break;

                        default:
                            forceMessage = $"Unerwartetes Dialog-Ergebnis „{d}“ (#3).";
                            break;
                    }
                }
                // Same mapping as the upload check. No and Retry force, OK and Yes close and wait,
                // and other results throw.
                switch (d)
                {
                    case DialogResult.Cancel:
                        // Unlike the upload check, a first-dialog Cancel here sets WasCancelled
                        // and returns the server's raw client description. That value is null when
                        // the reply has none, not the generic phrase shown in the dialog.
                        return new EnsureResult {Success = false, WasCancelled = true, ClientInfo = res.Value<string>("clientInfo", null)};

                    case DialogResult.No:
                    case DialogResult.Retry:
                        return new EnsureResult {Success = true, Force = true, ForceMessage = forceMessage};

                    case DialogResult.OK:
                    case DialogResult.Yes:
                    {
                        // Same persisted wait budget as for upload, with 600 seconds as the
                        // fallback passed to ToInt32.
                        var waitSeconds = PersistanceHelper.RestoreValue("serverSync.otherCloser.waitSeconds").ToInt32(600);
                        EnsureResult r = null;
                        var started = DateTime.Now;
                        var maxTime = System.TimeSpan.FromSeconds(waitSeconds);
                        var timeOut = false;
                        // Ensures the close request goes out only once, before the first pause.
                        var everNotified = false;
                        var canceled = false;
                        Exception exception = null;
                        using (new WaitCursor(_owner))
                            using (var pg = new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                            {
                                OwnerForm = _owner,
                                CancellationMode = ProgressCancellationMode.DisableUntilComplete,
                                Worker = (sender, e) =>
                                {
                                    // Applies the application culture to the worker thread, as in
                                    // the upload wait.
                                    MainHost.Instance.ApplyCulture();
                                    var w = (BackgroundWorkerLongProgress)sender;
                                    try
                                    {
                                        while (true)
                                        {
                                            // Stops waiting once more than maxTime has passed
                                            // since the start, before any further pause or poll.
                                            if ((DateTime.Now - started) > maxTime)
                                            {
                                                timeOut = true;
                                                break;
                                            }
                                            if (!everNotified)
                                            {
                                                everNotified = true;
                                                _nsc.NotifyRaw("AskCloseOthers", null);
                                            }
                                            // The 10-second pause between polls runs through the
                                            // worker's cancelable object.
                                            w.GetCancelable().SleepIntelligent(TimeSpan.FromSeconds(10));
                                            // Polls "CanDownload" and looks only at "can".
                                            var res2 = _nsc.NotifyRaw("CanDownload", null);
                                            var canDownload = res2.Value("can", false);
                                            if (canDownload)
                                            {
                                                r = new EnsureResult {Success = true};
                                                break;
                                            }
                                        }
                                    }
                                    catch (OperationCanceledException)
                                    {
                                        canceled = true;
                                    }
                                },
                                ProgressChanged = (sender, args) =>
                                {
                                    var w = (BackgroundWorkerLongProgress)sender;
                                    var s = args.UserState as string;
                                    if (!string.IsNullOrEmpty(s)) 
                                        w.SetProgressText(s);
                                },
                                RunWorkerCompleted = (sender, args) =>
                                {
                                    // As in the upload wait, the completion callback resets the
                                    // cancel flag from the completion arguments and keeps only the
                                    // first error.
                                    canceled = args != null && (args.Cancelled || args.Error is OperationCanceledException);
                                    if (exception == null) 
                                       exception = args?.Error;
                                },
                                Text = "Es wird versucht, das andere Projekt zu schließen…\r\n\r\n(Das kann mehrere Minuten dauern)",
                            }))
                            {
                            }
                        // Rethrows a failure from the wait unless it came from cancellation.
                        if (exception != null && !canceled)
                            throw exception;
                        // The other client could not be closed in time. The user chooses between
                        // forcing the download and giving up.
                        if (timeOut)
                        {
                            d = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                            {
                                Owner = _owner,
                                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                Text = "Das Projekt auf dem anderen Computer konnte nicht geschlossen werden. Möchten Sie es dennoch hier öffnen?\r\n\r\nAchtung, das kann zu Datenverlust führen.",
                                Buttons = MessageBoxButtons.OKCancel,
                                DefaultButton = MessageBoxDefaultButton.Button2,
                                Icon = MessageBoxIcon.Question,
                            }.SetButtonText(DialogResult.OK, "Projekt dennoch herunterladen").SetButtonText(DialogResult.Cancel, "Abbrechen"));
                            switch (d)
                            {
                                case DialogResult.Cancel:
                                    return new EnsureResult {Success = false, WasCancelled = true};
                                case DialogResult.OK:
                                    return new EnsureResult {Success = true, Force = true, ForceMessage = "Projekt konnte auf anderem Computer (" + clientInfo + ") nicht geschlossen werden und soll dennoch hier geöffnet werden."};
                                default:
                                    throw new ZpMainException(d.ToString());
                            }
                        }
                        // Either the server allowed the download within the budget, or the wait
                        // was cancelled.
                        return canceled ? new EnsureResult {Success = false, WasCancelled = true} : r;
                    }
                    default:
                        throw new ZpMainException(d.ToString());
                }
            }

            // No checkout by another client is reported, yet downloading is refused. Any server
            // reason is appended after a single space, not a blank line as in the upload check.
            var message = "Projekt kann zurzeit nicht heruntergeladen werden.";
            var serverMessage = res.Value<string>("message", null);
            if (!string.IsNullOrEmpty(serverMessage))
                message += " " + serverMessage;
            throw new ZpMainException(message);
        }



        /// <summary>
        /// Represents the result of <see cref="EnsureMyClientIsExclusiveForDownload"/>.
        /// </summary>
        public sealed class EnsureResult
        {
            /// <summary>
            /// Both Ensure methods return this type. True means the caller may go ahead, either
            /// normally or, when Force is set, against another client's checkout.
            /// </summary>
            public bool Success { get; set; }
            /// <summary>
            /// Set only on some failure paths: after a cancelled or timed-out wait in both methods,
            /// and after the first-dialog Cancel only in the download check.
            /// </summary>
            public bool WasCancelled { get; set; }
            /// <summary>
            /// True only when the user chose to proceed despite another client's checkout.
            /// ForceMessage then describes that case.
            /// </summary>
            public bool Force { get; set; }
            /// <summary>
            /// A German description of why access was forced, naming the other client. It is set
            /// together with Force.
            /// </summary>
            public string ForceMessage { get; set; }
            /// <summary>
            /// Filled only by the download check's first-dialog Cancel, from the server's
            /// "clientInfo" key. It may be null.
            /// </summary>
            public string ClientInfo { get; set; }
        }
    }
}
