/*
 * Starts files, folders and URLs through the operating system shell, shows a file in the file
 * manager, and sets the Windows taskbar identity. Execute turns a web URL that has a query into a
 * temporary local HTML page. The page posts the query fields to the URL's path when it loads, and
 * the shell opens that page. On Unix, a call without arguments goes straight to xdg-open.
 * ShellExecuteHelper builds on Execute when the system is not Windows.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using EltaTor.Common;
using ZetaLongPaths;

namespace NorvoFen.Main.App
{
    public sealed class ShellExecuteInformation
    {
        /// <summary>
        /// This defaults to true, so a web URL with a query becomes a POST unless a caller turns it
        /// off.
        /// </summary>
        public bool UseHttpPostIfApplicable { get; set; } = true;

        public string? FileName { get; set; }
        public string? Arguments { get; set; }
        public string? WorkingDirectory { get; set; }
        public ProcessWindowStyle WindowStyle { get; set; }
        public string? Verb { get; set; }

        /// <summary>
        /// Starts the file, folder or URL through the shell. A web URL with a query is sent as an
        /// HTTP POST where allowed: a temporary page posts the query's fields to the URL.
        /// </summary>
        public void Execute()
        {
            string? fileName = FileName;
            if (UseHttpPostIfApplicable && isWebUrlWithQuery(fileName))
            {
                fileName = writePostPage(fileName!);
            }

            var info = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = Arguments ?? string.Empty,
                WorkingDirectory = WorkingDirectory ?? string.Empty,
                WindowStyle = WindowStyle,
                Verb = Verb ?? string.Empty,
                UseShellExecute = true
            };
            // Only Unix calls without arguments take the xdg-open path, and any Verb, WindowStyle
            // or WorkingDirectory set on the first ProcessStartInfo is dropped there.
            if (Environment.OSVersion.Platform == PlatformID.Unix && string.IsNullOrEmpty(Arguments))
            {
                // Mono's shell execution does not start xdg-open here (it fails before starting it):
                // the file or address is handed to xdg-open, which opens it as the desktop would.
                info = new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false };
            }
            Process.Start(info);
        }

        /// <summary>
        /// Only absolute http or https URLs count, and only when the query holds more than the bare
        /// "?".
        /// </summary>
        private static bool isWebUrlWithQuery(string? url)
        {
            // Query includes the leading "?", so a URL ending in a bare "?" has a length of 1 and
            // stays a GET, while a query of "?x=1" has a length of 4 and qualifies.
            return Uri.TryCreate(url, UriKind.Absolute, out Uri uri) &&
                   (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) &&
                   uri.Query.Length > 1;
        }

        /// <summary>
        /// Builds a self-submitting form whose action is the URL up to its path, with one hidden
        /// input per query pair. It returns the path of the temporary file that holds the form.
        /// </summary>
        private static string writePostPage(string url)
        {
            var uri = new Uri(url);
            var html = new StringBuilder();
            html.Append("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"");
            html.Append(WebUtility.HtmlEncode(uri.GetLeftPart(UriPartial.Path)));
            html.Append("\">");
            // Substring(1) removes the "?", and the empty pieces from "&&" or a trailing "&" are
            // dropped.
            foreach (string pair in uri.Query.Substring(1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                // Plus signs become spaces before unescaping, so "a+b=c%20d" yields the name "a b"
                // and the value "c d", and a pair such as "flag" without "=" gets an empty value.
                string name = Uri.UnescapeDataString((eq < 0 ? pair : pair.Substring(0, eq)).Replace('+', ' '));
                string value = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                html.AppendFormat("<input type=\"hidden\" name=\"{0}\" value=\"{1}\"/>", WebUtility.HtmlEncode(name), WebUtility.HtmlEncode(value));
            }
            html.Append("</form></body></html>");

            // A new GUID in "N" form gives each page its own file name in the temp folder, so
            // repeated calls don't overwrite one another.
            string filePath = ZlpPathHelper.Combine(ZlpPathHelper.GetTempDirectoryPath(), Guid.NewGuid().ToString("N") + ".html");
            ZlpIOHelper.WriteAllText(filePath, html.ToString(), Encoding.UTF8);
            return filePath;
        }
    }

    /// <summary>
    /// Shows a file in the system's file manager, selected.
    /// </summary>
    public static class ShellExecuteHelper
    {
        public static void OpenExplorerAndSelectFile(ZlpFileInfo filePath)
        {
            OpenExplorerAndSelectFile(filePath.FullName);
        }

        public static void OpenExplorerAndSelectFile(string filePath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
            }
            else
            {
                // Other systems' file managers take no selection: the containing folder is opened.
                new ShellExecuteInformation { FileName = ZlpPathHelper.GetDirectoryPathNameFromFilePath(filePath) }.Execute();
            }
        }
    }

    public static class WindowsTaskBarHelper
    {
        [DllImport("SHELL32.DLL", SetLastError = false)]
        static extern void SetCurrentProcessExplicitAppUserModelID([MarshalAs(UnmanagedType.LPWStr)] string appID);

        /// <summary>
        /// This is true for Windows NT version 6.1 and above, so 6.0 gives false, while 6.1 and
        /// 10.0 give true.
        /// </summary>
        private static bool runningOnWin7OrNewer => Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major > 6 ||
                   Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 1;

        /// <summary>
        /// The call does nothing for a null or empty ID or on older Windows versions, so it is
        /// harmless to call on any system.
        /// </summary>
        public static void SetWindowsVistaTaskBarID(string? appID)
        {
            if (!string.IsNullOrEmpty(appID) && runningOnWin7OrNewer)
            {
                SetCurrentProcessExplicitAppUserModelID(appID);
            }
        }
    }
}
