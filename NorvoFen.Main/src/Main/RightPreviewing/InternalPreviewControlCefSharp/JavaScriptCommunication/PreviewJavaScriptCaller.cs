/*
 * Forwards a script method name and JSON parameter to the main window's preview control, either as
 * a direct script invocation or as a notification to the inline-editing script. Each call looks
 * the control up afresh. It does nothing if the main form is not a MainForm or if the tab control
 * or preview control is missing.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication
{
    public static class PreviewJavaScriptCaller
    {
        public static void CallAMethod(string methodName, string jsonParameter)
        {
            var mainForm = MainHost.Instance.ApplicationContext.MainForm as MainForm;
            var previewInlineEditingCefUserControl = mainForm?.AreaTabControl?.PreviewControl;
            previewInlineEditingCefUserControl?.SafeInvokeScript(methodName, jsonParameter);
        }

        public static void NotifyInlineEditingScript(string methodName, string jsonParameter)
        {
            var mainForm = MainHost.Instance.ApplicationContext.MainForm as MainForm;
            var previewInlineEditingCefUserControl = mainForm?.AreaTabControl?.PreviewControl;
            previewInlineEditingCefUserControl?.NotifyInlineEditingScript(methodName, jsonParameter);
        }
    }
}
