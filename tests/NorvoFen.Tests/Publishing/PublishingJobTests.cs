/*
 * Runs each publishing engine through the job the program gives it, against the local FTP and SFTP
 * servers, a local folder, a shell command or a hosting server. The shared helper opens a session,
 * sends the three-file site, lets the test list the remote side, downloads the logo back, removes
 * style.css and closes even when an assertion fails. Each test then checks the remote copies,
 * mostly by reading them from disk at the remote path, and most end with a login or certificate
 * check that must fail.
 */
using System;
using System.IO;
using System.Linq;
using GarleVo.ClientRuntime.Helper;
using NorvoFen.SatelliteServers;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.ExternalProtocol;
using SyvaZa.Runtime.Protocols.FileProtocol;
using SyvaZa.Runtime.Protocols.FtpProtocol;
using SyvaZa.Runtime.Protocols.ProducerHostingProtocol;
using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol;
using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.Implementations;
using SyvaZa.Runtime.Protocols.ScpProtocol;
using SyvaZa.Runtime.Protocols.SftpProtocol;
using Xunit;

namespace NorvoFen.Tests.Publishing
{
    /// <summary>
    /// Each engine as the program drives it: open, send a small site, list it, download a file back,
    /// remove a file, close; then once with a wrong password or key.
    /// </summary>
    [Collection("LocalServers")]
    public class PublishingJobTests
    {
        /// <summary>Sends the site, downloads images/logo.bin back, removes style.css.</summary>
        internal static void sendDownloadRemove(BasePublishingEngine engine, SiteFolder site, string remoteRoot, Action list)
        {
            // Open must come first; the finally below pairs it with Close even when an assertion
            // inside fails.
            engine.Open(new OpenInformation());
            try
            {
                engine.SendFile(site.SendAllTo(remoteRoot));
                // The listing check runs between send and download, while the session is still
                // open, so each protocol can add its own checks there.
                list();

                var download = new DownloadFileInformation();
                // Remote paths are joined with "/" whatever the local platform; here
                // remoteRoot/images/logo.bin is fetched into the download folder.
                download.Files.Add(new SingleDownloadFileInformation { RemoteFilePath = remoteRoot + "/images/logo.bin", LocalFolderPath = site.Download });
                engine.DownloadFile(download);
                // The search is recursive, so the check holds whether the file lands directly in
                // the download folder or in a subfolder. Exactly one match is required.
                var downloaded = Directory.GetFiles(site.Download, "logo.bin", SearchOption.AllDirectories);
                Assert.Single(downloaded);
                Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(downloaded[0]));

                var remove = new RemoveFileInformation();
                remove.RemoteFilePaths.Add(remoteRoot + "/style.css");
                engine.RemoveFile(remove);
                // style.css must be gone while index.html stays, which shows that only the named
                // file was removed.
                Assert.False(engine.FileExists(new FileExistsInformation { RemoteFilePath = remoteRoot + "/style.css" }).Exists);
                Assert.True(engine.FileExists(new FileExistsInformation { RemoteFilePath = remoteRoot + "/index.html" }).Exists);
            }
            finally
            {
                engine.Close(new CloseInformation());
            }
        }

        private static void assertBrowsesImages(BasePublishingEngine engine, string remoteRoot)
        {
            // After the send, the remote root holds exactly one child folder, images, and that
            // folder has no child folders of its own.
            var folders = engine.BrowseFolderChildFolders(new BrowseFolderChildFoldersInformation { RemoteFolderPath = remoteRoot }).Folders;
            Assert.Equal(new[] { "images" }, folders.Select(f => f.FolderName).ToArray());
            Assert.False(folders[0].HasChildFolders);
        }

        private static void removeFolder(BasePublishingEngine engine, string remoteFolder)
        {
            // Opens a session of its own, since sendDownloadRemove has already closed the one it
            // used.
            engine.Open(new OpenInformation());
            var information = new RemoveFolderInformation();
            information.RemoteFolderPaths.Add(remoteFolder);
            engine.RemoveFolder(information);
            engine.Close(new CloseInformation());
        }

        /// <summary>
        /// Password is a const, so it can serve as the default value.
        /// </summary>
        private static FtpConfiguration ftpConfiguration(string password = LocalServers.Password) => new FtpConfiguration
        {
            ServerName = LocalServers.Host,
            Port = LocalServers.FtpPort,
            UserName = LocalServers.UserName,
            Password = password,
            PassiveMode = PassiveMode.Passive
        };

        [Fact]
        public void Ftp_publishes_lists_downloads_and_removes()
        {
            using (var site = new SiteFolder())
            {
                var sink = new RecordingSink();
                var engine = new FtpEngine(sink);
                engine.Configure(ftpConfiguration());
                // A GUID-named folder under the home folder keeps runs from seeing each other's
                // files.
                var remoteRoot = LocalServers.HomeFolder + "/ftp-" + Guid.NewGuid().ToString("N");

                sendDownloadRemove(engine, site, remoteRoot, () => assertBrowsesImages(engine, remoteRoot));

                // There is one end-upload entry for each of the site's three files.
                Assert.Equal(3, sink.EndUploads.Count);
                // The uploaded copy is read straight from the local disk at the remote path.
                Assert.Equal(File.ReadAllBytes(Path.Combine(site.Site, "index.html")), File.ReadAllBytes(Path.Combine(remoteRoot, "index.html")));
                // The next build writes the sent files again: the upload left none of them open.
                File.WriteAllText(Path.Combine(site.Site, "index.html"), "built again");
                // Removing the root folder must take its files and the images folder with it.
                removeFolder(engine, remoteRoot);
                Assert.False(Directory.Exists(remoteRoot));

                // An engine that only tries to log in needs no sink.
                var wrong = new FtpEngine(null);
                wrong.Configure(ftpConfiguration("wrong-password"));
                var error = Assert.Throws<PublishingException>(() => wrong.Open(new OpenInformation()));
                // A rejected FTP login surfaces as PublishingException carrying this fixed German
                // message, not as the client library's own exception.
                Assert.Equal("Die Anmeldung ist fehlgeschlagen: Der Benutzername oder das Kennwort ist falsch.", error.Message);
            }
        }

        [Fact]
        public void Ftps_publishes_over_explicit_tls()
        {
            using (var site = new SiteFolder())
            {
                // Builds FTPS engines that are identical except for whether certificate errors are
                // ignored.
                Func<bool, FtpEngine> engineWith = ignoreCertificateErrors =>
                {
                    var configuration = ftpConfiguration();
                    // Explicit TLS upgrades the connection on the same FTP port, 2121.
                    configuration.TlsSettings = new FtpTlsSettings { SecurityType = FtpSecurity.Explicit, IgnoreCertificateErrors = ignoreCertificateErrors };
                    var result = new FtpEngine(null);
                    result.Configure(configuration);
                    return result;
                };
                var engine = engineWith(true);
                var remoteRoot = LocalServers.HomeFolder + "/ftps-" + Guid.NewGuid().ToString("N");

                sendDownloadRemove(engine, site, remoteRoot, () => assertBrowsesImages(engine, remoteRoot));
                removeFolder(engine, remoteRoot);

                // The server's certificate is self-signed: without IgnoreCertificateErrors it is refused.
                Assert.ThrowsAny<Exception>(() => engineWith(false).Open(new OpenInformation()));
            }
        }

        [Fact]
        public void Sftp_publishes_lists_downloads_and_removes()
        {
            using (var site = new SiteFolder())
            {
                var sink = new RecordingSink();
                var engine = new SftpEngine(sink);
                // One configuration builder serves both the working login and the wrong password.
                Func<string, SftpConfiguration> configuration = password => new SftpConfiguration
                {
                    ServerName = LocalServers.Host,
                    Port = LocalServers.SftpPort,
                    UserName = LocalServers.UserName,
                    Password = password,
                    SftpSshSettings = new SftpSshSettings()
                };
                engine.Configure(configuration(LocalServers.Password));
                var remoteRoot = LocalServers.HomeFolder + "/sftp-" + Guid.NewGuid().ToString("N");

                sendDownloadRemove(engine, site, remoteRoot, () =>
                {
                    assertBrowsesImages(engine, remoteRoot);
                    // DownloadFolder puts the remote folder's contents straight into
                    // LocalFolderPath, so the logo lands at listed/images/logo.bin without the
                    // remote root's name in between.
                    var folder = new DownloadFolderInformation();
                    folder.Folders.Add(new SingleDownloadFolderInformation { RemoteFolderPath = remoteRoot, LocalFolderPath = Path.Combine(site.Root, "listed") });
                    engine.DownloadFolder(folder);
                    Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(Path.Combine(site.Root, "listed", "images", "logo.bin")));
                });

                Assert.Equal(3, sink.EndUploads.Count);
                removeFolder(engine, remoteRoot);
                Assert.False(Directory.Exists(remoteRoot));

                var wrong = new SftpEngine(null);
                wrong.Configure(configuration("wrong-password"));
                // Unlike FTP, a rejected SFTP login reaches the caller as the client library's own
                // SftpException.
                Assert.Throws<Rebex.Net.SftpException>(() => wrong.Open(new OpenInformation()));
            }
        }

        [Fact]
        public void Scp_publishes_a_site()
        {
            using (var site = new SiteFolder())
            {
                // ScpEngine takes no event sink; the builder varies only the password.
                Func<string, ScpEngine> engineWith = password =>
                {
                    var result = new ScpEngine();
                    result.Configure(new ScpConfiguration
                    {
                        ServerName = LocalServers.Host,
                        Port = LocalServers.SftpPort,
                        UserName = LocalServers.UserName,
                        Password = password
                    });
                    return result;
                };
                // SCP talks to the SSH server on port 2222, and only sending is tested.
                var engine = engineWith(LocalServers.Password);
                var remoteRoot = LocalServers.HomeFolder + "/scp-" + Guid.NewGuid().ToString("N");

                engine.Open(new OpenInformation());
                engine.SendFile(site.SendAllTo(remoteRoot));
                engine.Close(new CloseInformation());

                Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(Path.Combine(remoteRoot, "images", "logo.bin")));
                Assert.Equal(site.Bytes("index.html"), File.ReadAllBytes(Path.Combine(remoteRoot, "index.html")));
                // Cleanup goes straight to the disk.
                Directory.Delete(remoteRoot, true);

                Assert.Throws<Rebex.Net.ScpException>(() => engineWith("wrong-password").Open(new OpenInformation()));
            }
        }

        [Fact]
        public void External_program_publishes_and_removes_files()
        {
            using (var site = new SiteFolder())
            {
                var configuration = new ExternalConfiguration();
                configuration.SendFileCommand.ProgramFilePath = "/bin/sh";
                // The engine fills the braced placeholders for each file. The single quotes keep
                // each filled-in path one shell word, and mkdir -p creates the images folder that
                // the copy of logo.bin needs.
                configuration.SendFileCommand.ProgramArguments = "-c \"mkdir -p '{DestinationFolderName}' && cp '{SourceFilePath}' '{DestinationFilePath}'\"";
                configuration.RemoveFileCommand.ProgramFilePath = "/bin/rm";
                // rm fails on a missing file, and the second removal below relies on that.
                configuration.RemoveFileCommand.ProgramArguments = "'{DestinationFilePath}'";
                var engine = new ExternalEngine(new RecordingSink());
                engine.Configure(configuration);
                // The remote side is a local folder below the site root, so SiteFolder's cleanup
                // removes it too.
                var remoteRoot = Path.Combine(site.Root, "server", "www");

                engine.Open(new OpenInformation());
                engine.SendFile(site.SendAllTo(remoteRoot));
                Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(Path.Combine(remoteRoot, "images", "logo.bin")));

                var remove = new RemoveFileInformation();
                remove.RemoteFilePaths.Add(Path.Combine(remoteRoot, "style.css"));
                engine.RemoveFile(remove);
                Assert.False(File.Exists(Path.Combine(remoteRoot, "style.css")));

                // Removing the already removed file makes rm exit nonzero. That maps to a
                // PublishingException whose message names the path in German quotes.
                var error = Assert.Throws<PublishingException>(() => engine.RemoveFile(remove));
                Assert.Equal("Fehler beim Löschen der Datei „" + Path.Combine(remoteRoot, "style.css") + "“.", error.Message);

                // The configuration object is changed after Configure. The test expects the engine
                // to pick up the new arguments, with which every send command exits 1, so the send
                // fails.
                configuration.SendFileCommand.ProgramArguments = "-c \"exit 1\"";
                Assert.Throws<PublishingException>(() => engine.SendFile(site.SendAllTo(remoteRoot)));
                engine.Close(new CloseInformation());
            }
        }

        [Fact]
        public void File_engine_publishes_lists_downloads_and_removes()
        {
            using (var site = new SiteFolder())
            {
                var sink = new RecordingSink();
                var engine = new FileEngine(sink);
                var server = Path.Combine(site.Root, "share");
                // The file engine's server is a plain folder below the site root, so results are
                // checked with File calls.
                engine.Configure(new FileConfiguration { ServerFolder = server });
                var remoteRoot = Path.Combine(server, "www");

                sendDownloadRemove(engine, site, remoteRoot, () => assertBrowsesImages(engine, remoteRoot));

                Assert.Equal(3, sink.EndUploads.Count);
                Assert.True(File.Exists(Path.Combine(remoteRoot, "images", "logo.bin")));

                var folder = new SendFolderInformation();
                // SendFolder copies the whole site, keeping its images subfolder, into share/copy.
                folder.Folders.Add(new SingleSendFolderInformation { LocalFolderPath = site.Site, RemoteFolderPath = Path.Combine(server, "copy") });
                engine.SendFolder(folder);
                Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(Path.Combine(server, "copy", "images", "logo.bin")));
            }
        }

        [Fact]
        public void Producer_hosting_publishes_lists_downloads_and_removes()
        {
            using (var site = new SiteFolder())
            using (var server = new HostingServer(Path.Combine(site.Root, "hosting-server"), "api", "user@example.org", "secret"))
            {
                Func<string, ProducerHostingEngine> engineWith = password =>
                {
                    var result = new ProducerHostingEngine(new RecordingSink());
                    result.Configure(new ProducerHostingConfiguration
                    {
                        ApiKey = "api",
                        ProducerUserEMailAddress = "user@example.org",
                        ProducerUserPassword = password,
                        ServerWebServiceUri = server.ServiceUri.ToString()
                    });
                    return result;
                };
                var engine = engineWith("secret");

                // The hosting engine gets a relative remote root, "www".
                sendDownloadRemove(engine, site, "www", () =>
                {
                    var listed = new DownloadFolderInformation();
                    listed.Folders.Add(new SingleDownloadFolderInformation { RemoteFolderPath = "www", LocalFolderPath = Path.Combine(site.Root, "listed") });
                    engine.DownloadFolder(listed);
                    // Here the downloaded folder keeps its own name, giving listed/www/index.html,
                    // unlike the SFTP folder download.
                    Assert.Equal(site.Bytes("index.html"), File.ReadAllBytes(Path.Combine(site.Root, "listed", "www", "index.html")));
                });

                var wrong = engineWith("wrong-password");
                // Open succeeds even with the wrong password. The rejection only shows with the
                // first request, whose error carries the server's message.
                wrong.Open(new OpenInformation());
                var error = Assert.ThrowsAny<Exception>(() => wrong.FileExists(new FileExistsInformation { RemoteFilePath = "www/index.html" }));
                Assert.Contains("Invalid e-mail address or password.", error.Message);
            }
        }
    }
}
