namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ApacheWebserver
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using EltaTor.Logging;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using ZetaLongPaths;

    /// <summary>
    /// Runs an Apache web server (with PHP) on this machine for the preview of pages that need PHP:
    /// the preview web server hands those requests on to it. The Apache program is the one the
    /// setting "apacheExecutablePath" names; without it there is no Apache and PHP files are
    /// served by the preview web server itself.
    /// </summary>
    public sealed class ApacheWebServerProcessController
    {
        private static readonly string PidFilePath = Path.Combine(Path.GetTempPath(), @"norvofen-preview-apache.pid");

        private readonly object _lock = new object();
        private Process _process;
        private WebProject _project;

        /// <summary>The Apache program to run; null when none is set up.</summary>
        public static string ApacheExecutablePath => ConfigurationManager.AppSettings[@"apacheExecutablePath"];

        /// <summary>Whether an Apache program is set up and there.</summary>
        public static bool WantRunApache => !string.IsNullOrEmpty(ApacheExecutablePath) && File.Exists(ApacheExecutablePath);

        /// <summary>Whether the file is sent through Apache (PHP files, when Apache is set up).</summary>
        public static bool WantUseFor(string filePath)
        {
            return WantRunApache && filePath != null && filePath.EndsWith(@".php", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The server's root URL, ending with a slash; null while it does not run.</summary>
        public string CoreBaseFullAbsoluteUrl { get; private set; }

        public string InternalPreviewBaseFullAbsoluteUrl => CoreBaseFullAbsoluteUrl == null ? null : CoreBaseFullAbsoluteUrl + @"internal-preview/";

        public string ExternalPreviewBaseFullAbsoluteUrl => CoreBaseFullAbsoluteUrl == null ? null : CoreBaseFullAbsoluteUrl + @"external-preview/";

        /// <summary>Starts Apache for the project's output folder on a free port of this machine.</summary>
        public void Initialize(WebProject project)
        {
            lock (_lock)
            {
                stop();
                _project = project;
                if (!WantRunApache || project == null) return;

                var port = getFreePort();
                var output = project.SettingsOutput.GetOutputBaseFolder().CheckCreate().FullName.Replace('\\', '/');
                var folder = new ZlpDirectoryInfo(Path.Combine(Path.GetTempPath(), @"norvofen-preview-apache")).CheckCreate().FullName.Replace('\\', '/');
                var configFile = Path.Combine(folder, @"httpd.conf");
                File.WriteAllText(configFile, string.Join(Environment.NewLine,
                    @"ServerRoot """ + folder + @"""",
                    @"Listen 127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture),
                    @"ServerName 127.0.0.1",
                    @"PidFile """ + folder + @"/httpd.pid""",
                    @"ErrorLog """ + folder + @"/error.log""",
                    @"DocumentRoot """ + output + @"""",
                    @"Alias /internal-preview """ + output + @"""",
                    @"Alias /external-preview """ + output + @"""",
                    @"<Directory """ + output + @""">",
                    @"  Require all granted",
                    @"</Directory>"));

                _process = Process.Start(new ProcessStartInfo(ApacheExecutablePath, @"-X -f """ + configFile + @"""")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WorkingDirectory = folder
                });
                File.WriteAllText(PidFilePath, _process.Id.ToString(CultureInfo.InvariantCulture));
                CoreBaseFullAbsoluteUrl = @"http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + @"/";
                LogCentral.Current.Info($"[Apache] Started (process {_process.Id}) at '{CoreBaseFullAbsoluteUrl}' for '{output}'.");
            }
        }

        public void Uninitialize(string reason)
        {
            lock (_lock)
            {
                LogCentral.Current.Info($"[Apache] Stopping: {reason}");
                stop();
                _project = null;
            }
        }

        /// <summary>Starts Apache again when it ended.</summary>
        public void CheckRunning()
        {
            lock (_lock)
            {
                if (_project != null && (_process == null || _process.HasExited))
                {
                    Initialize(_project);
                }
            }
        }

        /// <summary>Ends an Apache that an earlier run of the program left running.</summary>
        public static Task CheckKillPreviousInstancesAsync()
        {
            return Task.Run(() =>
            {
                if (!File.Exists(PidFilePath)) return;
                if (int.TryParse(File.ReadAllText(PidFilePath), NumberStyles.Integer, CultureInfo.InvariantCulture, out var id))
                {
                    try
                    {
                        var process = Process.GetProcessById(id);
                        if (!process.HasExited && string.Equals(Path.GetFullPath(process.MainModule?.FileName ?? string.Empty), Path.GetFullPath(ApacheExecutablePath ?? @"-"), StringComparison.OrdinalIgnoreCase))
                        {
                            process.KillProcessTree();
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Not running any more.
                    }
                }
                File.Delete(PidFilePath);
            });
        }

        private void stop()
        {
            if (_process != null && !_process.HasExited)
            {
                _process.KillProcessTree();
            }
            _process = null;
            CoreBaseFullAbsoluteUrl = null;
        }

        private static int getFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
