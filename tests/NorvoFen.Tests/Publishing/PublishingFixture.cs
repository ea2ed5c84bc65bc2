/*
 * Shared fixtures for the publishing tests. LocalServers makes sure the FTP and SFTP servers
 * answer before any test of the "LocalServers" collection runs, and stops them afterwards only if
 * it started them. SiteFolder builds a throwaway site on disk and turns it into the send request
 * the engines take. RecordingSink keeps what an engine reports.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using Xunit;

namespace NorvoFen.Tests.Publishing
{
    /// <summary>
    /// The local FTP (vsftpd, port 2121) and SFTP (OpenSSH, port 2222) servers on 127.0.0.1 with the
    /// test user. Found as .ci/run leaves them, else started by local-servers.sh and stopped again
    /// at the end.
    /// </summary>
    public sealed class LocalServers : IDisposable
    {
        public const string Host = "127.0.0.1";
        public const int FtpPort = 2121;
        public const int SftpPort = 2222;
        public const string UserName = "norvoftp";
        public const string Password = "norvo-pass";
        public const string HomeFolder = "/home/norvoftp";
        public const string ClientKeyFilePath = "/tmp/norvofen-servers/client_ed25519";

        /// <summary>
        /// This is true only when this instance ran the start script, so Dispose stops servers it
        /// started and leaves alone servers it found running.
        /// </summary>
        private readonly bool _started;

        public LocalServers()
        {
            // Both ports must answer for the script to be skipped; if only one of them answers,
            // start still runs.
            if (Answers(FtpPort) && Answers(SftpPort))
                return;
            runScript("start");
            _started = true;
        }

        /// <summary>A project's publishing server on the local FTP server, publishing into the folder.</summary>
        public static WebPublishingServer FtpPublishingServer(string serverFolder) => new WebPublishingServer
        {
            Protocol = WebPublishingProtocolType.Ftp,
            ServerName = Host,
            Port = FtpPort,
            UserName = UserName,
            Password = Password,
            PassiveMode = PassiveMode.Passive,
            ServerFolder = serverFolder
        };

        /// <summary>
        /// A plain TCP connect serves as the probe. A refused connection raises SocketException and
        /// yields false, while any other exception passes to the caller.
        /// </summary>
        public static bool Answers(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(Host, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static void runScript(string verb)
        {
            var script = findScript();
            // The script path is wrapped in double quotes so that a path with spaces stays one
            // bash argument; the verb follows it as the next argument.
            using (var process = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + verb)
                   { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Standard error is drained before WaitForExit, because a child that fills the
                // redirected pipe would block and the wait would never return.
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A failing start throws out of the constructor, so the whole collection fails
                // with the script's error text.
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("local-servers.sh " + verb + " failed: " + error);
            }
        }

        /// <summary>The script beside this source file.</summary>
        private static string findScript([CallerFilePath] string sourceFilePath = null)
        {
            // CallerFilePath is filled in at compile time with this file's path, so the script is
            // looked up where this source file lay when the tests were built.
            return Path.Combine(Path.GetDirectoryName(sourceFilePath), "local-servers.sh");
        }

        public void Dispose()
        {
            if (_started)
                runScript("stop");
        }
    }

    /// <summary>
    /// xUnit creates one LocalServers for all test classes marked [Collection("LocalServers")]
    /// before the first of them runs and disposes it after the last. It does not run those classes
    /// in parallel with each other.
    /// </summary>
    [CollectionDefinition("LocalServers")]
    public class LocalServersCollection : ICollectionFixture<LocalServers>
    {
    }

    /// <summary>
    /// A local folder with a small site: index.html, style.css and images/logo.bin (100 KB, more
    /// than two chunks of the satellite clients).
    /// </summary>
    public sealed class SiteFolder : IDisposable
    {
        public SiteFolder()
        {
            Root = Path.Combine(Path.GetTempPath(), "norvofen-pub-" + Guid.NewGuid().ToString("N"));
            Site = Path.Combine(Root, "site");
            Download = Path.Combine(Root, "download");
            Directory.CreateDirectory(Path.Combine(Site, "images"));
            Directory.CreateDirectory(Download);
            File.WriteAllText(Path.Combine(Site, "index.html"), "<html><body>Hello</body></html>");
            File.WriteAllText(Path.Combine(Site, "style.css"), "body { color: red; }");
            // The fixed seed makes the 102,400 logo bytes the same on every run.
            var random = new Random(8);
            var logo = new byte[100 * 1024];
            random.NextBytes(logo);
            File.WriteAllBytes(Path.Combine(Site, "images", "logo.bin"), logo);
        }

        public string Root { get; }
        public string Site { get; }
        public string Download { get; }

        /// <summary>Every file of the site, each to the matching folder below remoteRoot.</summary>
        public SendFileInformation SendAllTo(string remoteRoot)
        {
            var information = new SendFileInformation();
            // Ordinal order keeps the request stable: site/images/logo.bin comes before
            // site/index.html because 'm' sorts before 'n', and style.css follows.
            foreach (var file in Directory.GetFiles(Site, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                // This is the file's folder minus the Site prefix, with forward slashes only and
                // none at the ends. For images/logo.bin it is "images"; for index.html it is the
                // empty string.
                var relativeFolder = Path.GetDirectoryName(file).Substring(Site.Length).Replace('\\', '/').Trim('/');
                // An empty relative folder sends to remoteRoot itself. Otherwise remoteRoot loses
                // any trailing slash before "/images" is added, so "/r/" and "/r" both give
                // "/r/images".
                information.Files.Add(new SingleSendFileInformation
                {
                    LocalFilePath = file,
                    RemoteFolderPath = relativeFolder.Length == 0 ? remoteRoot : remoteRoot.TrimEnd('/') + "/" + relativeFolder
                });
            }
            return information;
        }

        public byte[] Bytes(string relativePath) => File.ReadAllBytes(Path.Combine(Site, relativePath));

        public void Dispose()
        {
            // Only IOException is swallowed, so a folder that is still in use does not fail the
            // test; other errors from the delete still propagate.
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>Records what an engine reports to its event sink.</summary>
    public sealed class RecordingSink : IPublishingEventSink
    {
        public int StartUploads;
        public readonly System.Collections.Generic.List<PublishingEventSinkEndUploadArgs.OneFile> EndUploads =
            new System.Collections.Generic.List<PublishingEventSinkEndUploadArgs.OneFile>();
        public readonly System.Collections.Generic.List<PublishingEventSinkLogArgs> Logs = new System.Collections.Generic.List<PublishingEventSinkLogArgs>();

        public void OnStartUpload(object sender, EventArgs args) => StartUploads++;

        public void OnUploadProgress(object sender, EventArgs args)
        {
        }

        public void OnBatchUploadProgress(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Every file of every end event is kept, so EndUploads.Count is the number of files
        /// reported, not the number of events.
        /// </summary>
        public void OnEndUpload(object sender, PublishingEventSinkEndUploadArgs args) => EndUploads.AddRange(args.Files);

        public void OnLog(object sender, PublishingEventSinkLogArgs args) => Logs.Add(args);
    }
}
