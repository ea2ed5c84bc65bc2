/*
 * Invokes a named script function in the main window's preview browser with one JSON string
 * argument; if the form, preview control, browser or document is missing, the call does nothing.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl.JavaScriptCommunication
{
  public static class PreviewJavaScriptCaller
  {
    public static void CallAMethod(string methodName, string jsonParameter)
    {
      var mainForm = MainHost.Instance.ApplicationContext.MainForm as MainForm;
      var browser = mainForm?.AreaTabControl?.PreviewControl?.WebBrowser;
      browser?.Document?.InvokeScript(methodName, new object[] { jsonParameter });
    }
  }
}
