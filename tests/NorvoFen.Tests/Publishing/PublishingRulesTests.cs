/*
 * Checks single rules the publishing engines keep, one per test. These cover how the FTP data
 * connection mode is chosen and written back, how remote folders are joined and created, and how
 * the satellite clients split or pack uploads. They also cover how failures are mapped or
 * reported, login by private key, browsing from the login folder, cancelling a hanging connection
 * test, and protocol logging. Most tests run against the local FTP and SFTP servers and read
 * results from disk at the remote path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using EltaTor.Common.IO;
using GarleVo.ClientRuntime.Main;
using GarleVo.ClientRuntime.Parmeters;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.SatelliteServers;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.FileProtocol;
using SyvaZa.Runtime.Protocols.FtpProtocol;
using SyvaZa.Runtime.Protocols.ProducerHostingProtocol;
using Xunit;

namespace NorvoFen.Tests.Publishing
{
    /// <summary>
    /// The rules the publishing jobs rest on: passive/active choice, remote path joining, chunked
    /// upload, error mapping and protocol logging.
    /// </summary>
    [Collection("LocalServers")]
    public class PublishingRulesTests
    {
        /// <summary>
        /// Every setting comes from the local server except the data connection mode under test.
        /// </summary>
        private static FtpConfiguration ftp(PassiveMode mode) => new FtpConfiguration
        {
            ServerName = LocalServers.Host,
            Port = LocalServers.FtpPort,
            UserName = LocalServers.UserName,
            Password = LocalServers.Password,
            PassiveMode = mode
        };

        /// <summary>
        /// A GUID-named folder under the test user's home keeps each test's files apart.
        /// </summary>
        private static string newRemoteRoot() => LocalServers.HomeFolder + "/rules-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Sends one file in a request of its own and leaves opening and closing to the caller.
        /// </summary>
        private static void sendOne(BasePublishingEngine engine, string localFile, string remoteFolder)
        {
            var information = new SendFileInformation();
            information.Files.Add(new SingleSendFileInformation { LocalFilePath = localFile, RemoteFolderPath = remoteFolder });
            engine.SendFile(information);
        }

        [Fact]
        public void Ftp_uses_the_configured_data_connection_and_settles_NoChange_on_the_mode_that_worked()
        {
            using (var site = new SiteFolder())
            {
                var remoteRoot = newRemoteRoot();

                var active = new FtpEngine(null);
                active.Configure(ftp(PassiveMode.Active));
                active.Open(new OpenInformation());
                // GetImplementation exposes the Rebex FTP client, whose Passive flag shows the
                // mode actually in use.
                Assert.False(((Rebex.Net.Ftp)active.GetImplementation()).Passive);
                sendOne(active, Path.Combine(site.Site, "index.html"), remoteRoot);
                active.Close(new CloseInformation());
                Assert.True(File.Exists(Path.Combine(remoteRoot, "index.html")));

                // With NoChange the engine has to find a working mode itself. The test expects it
                // to write Active back into this same configuration object and to raise
                // PassiveModeChangedInternally at least once while doing so.
                var configuration = ftp(PassiveMode.NoChange);
                var changes = 0;
                configuration.PassiveModeChangedInternally += (sender, args) => changes++;
                var guarded = new FtpEngine(null);
                guarded.Configure(configuration);
                guarded.Open(new OpenInformation());
                Assert.Equal(PassiveMode.Active, configuration.PassiveMode);
                Assert.True(changes > 0);
                // The file sent after the mode has settled must still arrive intact.
                sendOne(guarded, Path.Combine(site.Site, "style.css"), remoteRoot);
                guarded.Close(new CloseInformation());
                Assert.Equal(site.Bytes("style.css"), File.ReadAllBytes(Path.Combine(remoteRoot, "style.css")));
                Directory.Delete(remoteRoot, true);
            }
        }

        [Fact]
        public void Remote_folders_are_created_level_by_level_and_joined_with_one_slash()
        {
            using (var site = new SiteFolder())
            {
                var remoteRoot = newRemoteRoot();
                var engine = new FtpEngine(null);
                engine.Configure(ftp(PassiveMode.Passive));
                engine.Open(new OpenInformation());
                // The trailing slash must not double up: remoteRoot + "/a/b/" and index.html give
                // remoteRoot/a/b/index.html. The test expects a and b, which do not exist yet, to
                // be created one level at a time.
                sendOne(engine, Path.Combine(site.Site, "index.html"), remoteRoot + "/a/b/");
                engine.Close(new CloseInformation());
                Assert.Equal(site.Bytes("index.html"), File.ReadAllBytes(Path.Combine(remoteRoot, "a", "b", "index.html")));
                Directory.Delete(remoteRoot, true);

                using (var server = new HostingServer(Path.Combine(site.Root, "hosting"), "api", "user@example.org", "secret"))
                {
                    var hosting = new ProducerHostingEngine(null);
                    hosting.Configure(new ProducerHostingConfiguration
                    {
                        ApiKey = "api", ProducerUserEMailAddress = "user@example.org", ProducerUserPassword = "secret",
                        ServerWebServiceUri = server.ServiceUri.ToString()
                    });
                    hosting.Open(new OpenInformation());
                    var folder = new SendFolderInformation();
                    folder.Folders.Add(new SingleSendFolderInformation { LocalFolderPath = site.Site, RemoteFolderPath = "www" });
                    hosting.SendFolder(folder);
                    Assert.Equal(new[] { "www/images/logo.bin", "www/index.html", "www/style.css" },
                        server.Store.ListFiles("", "*", true).Select(f => f.RelativeFilePathToRoot).ToArray());
                }
            }
        }

        [Theory]
        [InlineData(2500, 3)]
        [InlineData(2000, 2)]
        [InlineData(0, 0)]
        public void AspNet_client_sends_files_in_chunks_of_the_configured_size(int fileSize, int expectedChunks)
        {
            using (var site = new SiteFolder())
            using (var server = new AspNetSatelliteServer(Path.Combine(site.Root, "aspnet"), "k1", "k2"))
            {
                var local = Path.Combine(site.Root, "data.bin");
                // Byte i is i * 7 cut to eight bits; for example, 40 gives 280 and so 24. This
                // pattern makes misplaced chunks show up in the content check.
                File.WriteAllBytes(local, Enumerable.Range(0, fileSize).Select(i => (byte)(i * 7)).ToArray());
                var client = new AspNetFileTransferClientEngine();
                client.Configure(new AspNetFileTransferClientConfiguration { ApiKey1 = "k1", ApiKey2 = "k2", ServerAspNetBaseUri = server.BaseUri, ChunkSizeBytes = 1000 });

                var result = client.SendFiles(new AspNetFileTransferSendFilesInformation
                {
                    Files = new[] { new AspNetFileTransferClientFilePathInfo { LocalFilePath = local, RemoteFilePath = "in/data.bin" } }
                });

                Assert.Equal(expectedChunks, server.Store.ReceivedChunkCount);
                Assert.Equal(fileSize, result.Files.Single().FileSize);
                // Even the empty file must exist on the server, since ReadAllBytes reads it.
                Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(Path.Combine(server.Store.RootFolderPath, "in", "data.bin")));
            }
        }

        [Fact]
        public void Php_satellite_packs_small_files_into_one_zip_when_asked()
        {
            using (var site = new SiteFolder())
            using (var server = new PhpSatelliteServer(Path.Combine(site.Root, "php"), "k1", "k2"))
            {
                var engine = new SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.SatelliteFileTransferEngine(null);
                engine.Configure(new SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.SatelliteFileTransferConfiguration
                    { ApiKey1 = "k1", ApiKey2 = "k2", ServerWebServiceUri = server.BaseUri.ToString() });
                engine.Open(new OpenInformation());
                var information = site.SendAllTo("www");
                information.CompressFilesIfAvailable = true;

                engine.SendFile(information);

                Assert.Equal(new[] { "www/images/logo.bin", "www/index.html", "www/style.css" },
                    server.Store.ListFiles("", "*", true).Select(f => f.RelativeFilePathToRoot).ToArray());
                Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(Path.Combine(server.Store.RootFolderPath, "www", "images", "logo.bin")));
                // One zip of about 100 KB: initialize plus three 48 KiB chunks, not three separate uploads.
                Assert.Equal(4, server.RequestCount);
            }
        }

        [Fact]
        public void Ftp_maps_an_unreachable_server_and_ignores_a_refused_chmod()
        {
            var unreachable = new FtpEngine(null);
            var configuration = ftp(PassiveMode.Passive);
            // With port 1, the test expects Open to fail with the unknown-server message that
            // names the host.
            configuration.Port = 1;
            unreachable.Configure(configuration);
            var error = Assert.Throws<PublishingException>(() => unreachable.Open(new OpenInformation()));
            Assert.Equal($"Die Anmeldung ist fehlgeschlagen: Der Server „{LocalServers.Host}“ ist unbekannt oder der Name konnte nicht aufgelöst werden.", error.Message);

            using (var site = new SiteFolder())
            {
                var remoteRoot = newRemoteRoot();
                var engine = new FtpEngine(null);
                engine.Configure(ftp(PassiveMode.Passive));
                engine.Open(new OpenInformation());
                sendOne(engine, Path.Combine(site.Site, "index.html"), remoteRoot);
                // A chmod on an existing file must take effect, and one on a missing file must
                // pass without an exception.
                engine.Chmod(new ChmodInformation { Mode = "600", RemotePath = remoteRoot + "/index.html" });
                engine.Chmod(new ChmodInformation { Mode = "600", RemotePath = remoteRoot + "/missing.html" });
                engine.Close(new CloseInformation());
                // stat reads the mode from disk, showing that the chmod took effect on the server.
                Assert.Equal("600", stat(Path.Combine(remoteRoot, "index.html")));
                Directory.Delete(remoteRoot, true);
            }
        }

        /// <summary>
        /// Runs stat -c %a, which prints a file's permission bits in octal, such as 600; Trim drops
        /// the trailing newline.
        /// </summary>
        private static string stat(string path)
        {
            using (var process = Process.Start(new ProcessStartInfo("stat", "-c %a \"" + path + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before waiting so the child cannot block on a full
                // pipe.
                var output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void A_failed_send_names_the_files_sent_before_it()
        {
            using (var site = new SiteFolder())
            {
                var engine = new FileEngine(null);
                var server = Path.Combine(site.Root, "share");
                engine.Configure(new FileConfiguration { ServerFolder = server });
                engine.Open(new OpenInformation());
                // The middle one of the three files does not exist.
                var information = new SendFileInformation();
                information.Files.Add(new SingleSendFileInformation { LocalFilePath = Path.Combine(site.Site, "index.html"), RemoteFolderPath = server });
                information.Files.Add(new SingleSendFileInformation { LocalFilePath = Path.Combine(site.Site, "missing.html"), RemoteFolderPath = server });
                information.Files.Add(new SingleSendFileInformation { LocalFilePath = Path.Combine(site.Site, "style.css"), RemoteFolderPath = server });

                // The exception lists only the file sent before the failure and wraps the
                // FileNotFoundException. style.css, which comes after the failure, is never sent.
                var error = Assert.Throws<SendFileException>(() => engine.SendFile(information));

                Assert.Equal(new[] { Path.Combine(site.Site, "index.html") }, error.AlreadySentFilePaths);
                Assert.IsType<FileNotFoundException>(error.InnerException);
                Assert.False(File.Exists(Path.Combine(server, "style.css")));
            }
        }

        [Fact]
        public void Sftp_logs_in_with_a_private_key_instead_of_the_password()
        {
            using (var site = new SiteFolder())
            {
                var engine = new SyvaZa.Runtime.Protocols.SftpProtocol.SftpEngine(null);
                engine.Configure(new SyvaZa.Runtime.Protocols.SftpProtocol.SftpConfiguration
                {
                    ServerName = LocalServers.Host,
                    Port = LocalServers.SftpPort,
                    UserName = LocalServers.UserName,
                    Password = "not-used",
                    SftpSshSettings = new SyvaZa.Runtime.Protocols.SftpProtocol.SftpSshSettings(),
                    SshPrivateKey = new SyvaZa.Runtime.Configuration.FenneTraPrivateKey(File.ReadAllBytes(LocalServers.ClientKeyFilePath), null)
                });
                var remoteRoot = newRemoteRoot();
                engine.Open(new OpenInformation());
                sendOne(engine, Path.Combine(site.Site, "index.html"), remoteRoot);
                // The chmod over SFTP is checked on disk with stat below.
                engine.Chmod(new ChmodInformation { Mode = "640", RemotePath = remoteRoot + "/index.html" });
                engine.Close(new CloseInformation());
                Assert.Equal(site.Bytes("index.html"), File.ReadAllBytes(Path.Combine(remoteRoot, "index.html")));
                Assert.Equal("640", stat(Path.Combine(remoteRoot, "index.html")));
                Directory.Delete(remoteRoot, true);
            }
        }

        [Fact]
        public void Sftp_folder_chooser_lists_the_folders_of_the_login_folder()
        {
            // The publishing wizard's folder chooser opens with the folders of the login folder (path "").
            var remoteRoot = newRemoteRoot();
            // The folder is created on disk so the login folder has a known child to list.
            Directory.CreateDirectory(remoteRoot);
            // The engine is built from publishing server settings through the factory rather than
            // configured by hand.
            var engine = new NorvoFen.RuntimeBusinessLogic.Publishing.PublishingEngineConfigFactory(new WebPublishingServer
            {
                WebPublishingProtocol = WebPublishingProtocolType.Sftp, ServerName = LocalServers.Host, Port = LocalServers.SftpPort,
                UserName = LocalServers.UserName, Password = LocalServers.Password
            }, null).GetConfiguredPublishingEngine();
            engine.Open(new OpenInformation());
            try
            {
                // An empty RemoteFolderPath means the login folder, and the fresh folder's name
                // must be among its children.
                var result = engine.BrowseFolderChildFolders(new BrowseFolderChildFoldersInformation { RemoteFolderPath = string.Empty });
                Assert.Contains(Path.GetFileName(remoteRoot), result.Folders.Select(f => f.FolderName));
            }
            finally
            {
                engine.Close(new CloseInformation());
                Directory.Delete(remoteRoot, true);
            }
        }

        [Fact]
        public void Sftp_connection_test_on_the_ftp_servers_port_ends_when_cancelled()
        {
            // Points an SFTP connection test at the FTP server's port, so the connect does not
            // meet the SSH server it expects.
            var test = new ConnectionTestController(null, new WebPublishingServer
            {
                WebPublishingProtocol = WebPublishingProtocolType.Sftp, ServerName = LocalServers.Host, Port = LocalServers.FtpPort,
                UserName = LocalServers.UserName, Password = LocalServers.Password
            }, null, null);
            var asked = 0;
            // The cancel callback answers Continue to its first three calls and Cancel from the
            // fourth on, since ++asked > 3 first holds when asked reaches 4.
            var testing = Task.Run(() => test.Test(new Cancelable(state => ++asked > 3 ? CancelMode.Cancel : CancelMode.Continue), false, false));

            // Ten seconds bound the wait. The test then expects a false result with an
            // OperationCanceledException as the recorded error.
            Assert.True(testing.Wait(TimeSpan.FromSeconds(10)), "The connect still waits for the FTP server.");
            Assert.False(testing.Result);
            Assert.IsType<OperationCanceledException>(test.FailedError);
        }

        [Fact]
        public void Ftp_logs_the_dialogue_but_not_while_browsing_folders()
        {
            var engine = new FtpEngine(null);
            engine.Configure(ftp(PassiveMode.Passive));
            var lines = new List<LoggingEventArgs>();
            // Logging is hooked up before Open so the login dialogue is captured, and
            // LoggingUserState must come back unchanged on every line.
            engine.Logging += (sender, args) => lines.Add(args);
            engine.LoggingUserState = "state";

            engine.Open(new OpenInformation());
            // Open must log at least the PWD command sent and the 230 reply, the FTP code for a
            // completed login.
            Assert.Contains(lines, l => l.Direction == LoggingEventArgs.DirectionType.ToServer && l.Message.Contains("PWD"));
            Assert.Contains(lines, l => l.Direction == LoggingEventArgs.DirectionType.FromServer && l.Message.Contains("230"));
            Assert.All(lines, l => Assert.Equal("state", l.UserState));

            lines.Clear();
            // Browsing folders must log nothing at all.
            engine.BrowseFolderChildFolders(new BrowseFolderChildFoldersInformation { RemoteFolderPath = LocalServers.HomeFolder });
            Assert.Empty(lines);
            engine.Close(new CloseInformation());
        }
    }
}
