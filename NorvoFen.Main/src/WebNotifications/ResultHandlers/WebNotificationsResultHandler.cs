/*
 * Sends a web notification result to every handler that accepts it, in the order listed. Nothing
 * runs while the host is exiting or in non-blocking GUI mode, and the call then returns false. A
 * result may match several handlers, for example a messageBox result that also carries
 * disablePublish. All of them run, and true is returned if any of them reported handling.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.MiscHelper;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    internal static class WebNotificationsResultHandler
    {
        private static readonly ResultHandlerBase[] AllHandlers = new ResultHandlerBase[]
            {
                new ResultHandlerWebDialog(),
                new ResultHandlerMessageBox(),
                new ResultHandlerNotifyBar(),
                new ResultHandlerEnableDisablePublish(),
                new ResultHandlerEnableDisableProjectLoad(),
            };

        public static bool HandleResult(InfoValue[] inputValues, InfoValue[] resultValues)
        {
            if (MainHost.Instance.IsExiting ||
                MainHost.Instance.IsNonblockingGui) return false;

            bool actionDone = false;

            foreach (var handler in AllHandlers)
            {
                if (!handler.CanHandle(resultValues)) continue;
                bool handled = handler.DoHandle(inputValues, resultValues);
                if (handled) actionDone = true;
            }

            return actionDone;
        }

    }
}
