/*
 * Routes URLs with the "app:" scheme to command handlers. CheckDoHandleAppCommand returns true as
 * soon as the prefix matches and queues the work asynchronously on the form chosen by
 * GetIntelligentActiveForm, so true means the command was accepted, not that it finished. The
 * queued action builds AppCommandEventArgs from the URL and lets additionalHandler run first. It
 * raises StaticAppCommand only if that handler left Handled false.
 */
using System;

using EltaTor.WinForms.Common;

using NorvoFen.RuntimeGui.ExtendedCefWebBrowser;


namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.AppCommand
{
    public static class MainAppCommandCentral
    {
        public static bool CheckDoHandleAppCommand(string url, Action<AppCommandEventArgs> additionalHandler)
        {
            if (isAppCommandUrl(url))
            {
                doHandleAppCommand(new Uri(url), additionalHandler);
                return true;
            }
            return false;
        }

        public static event AppCommandEventHandler StaticAppCommand;

        private const string SchemeName = "app";

        private static bool isAppCommandUrl(string url)
        {
            // The match is case-sensitive, so a URL starting with "App:" is not treated as a
            // command.
            return url.StartsWith(SchemeName + ":");
        }

        public static void doHandleAppCommand(Uri url, Action<AppCommandEventArgs> additionalHandler)
        {
            var formToUse = AppHost.MainHost.GetIntelligentActiveForm();

            FormHelper.SyncOrAsyncInvoke(formToUse, AsyncMode.Async, new Action(() =>
            {
                var args = new AppCommandEventArgs(url);

                additionalHandler?.Invoke(args);

                if (!args.Handled)
                {
                    // Subscribers run while TypeLock is held, so two queued commands never run
                    // StaticAppCommand handlers at the same time.
                    lock (TypeLock)
                    {
                        StaticAppCommand?.Invoke(null, args);
                    }
                }
            }));
        }

        private static readonly object TypeLock = new object();
    }
}
