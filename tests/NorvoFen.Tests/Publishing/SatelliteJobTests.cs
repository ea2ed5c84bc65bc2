/*
 * Runs the satellite file transfer against two local test servers: the PHP one through the public
 * engine, the ASP.NET one by calling the implementation's Do-methods directly. The PHP test builds
 * its engines through a small factory that varies only the second API key. It hands the right-key
 * engine to PublishingJobTests.sendDownloadRemove together with an extra listing check. The
 * ASP.NET test walks the same steps itself: open, send, download the folder, remove, and check
 * what exists. Each test ends by opening with a wrong key and expecting the server's "Invalid API
 * key." message on the first call that reaches the server.
 */
using System;
using System.IO;
using System.Linq;
using GarleVo.ClientRuntime.Helper;
using NorvoFen.SatelliteServers;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.FileProtocol;
using SyvaZa.Runtime.Protocols.FtpProtocol;
using SyvaZa.Runtime.Protocols.ProducerHostingProtocol;
using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol;
using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol.Implementations;
using SyvaZa.Runtime.Protocols.SftpProtocol;
using Xunit;

namespace NorvoFen.Tests.Publishing
{
    /// <summary>
    /// Each engine as the program drives it: open, send a small site, list it, download a file back,
    /// remove a file, close; then once with a wrong password or key.
    /// </summary>
    /// <summary>
    /// The satellite file transfer (PHP kit, ASP.NET service) as the program drives it, against the
    /// stand-in servers: send a small site, list it, download a file back, remove a file; then once
    /// with a wrong API key.
    /// </summary>
    public class SatelliteJobTests
    {
        [Fact]
        public void Php_satellite_publishes_lists_downloads_and_removes()
        {
            using (var site = new SiteFolder())
            using (var server = new PhpSatelliteServer(Path.Combine(site.Root, "php-server"), "key1", "key2"))
            {
                // Each call builds a fresh engine with its own RecordingSink; key1 and the server
                // URI stay the same, so the wrong-key engine differs from the working one only in
                // ApiKey2.
                Func<string, SatelliteFileTransferEngine> engineWith = apiKey2 =>
                {
                    var result = new SatelliteFileTransferEngine(new RecordingSink());
                    result.Configure(new SatelliteFileTransferConfiguration { ApiKey1 = "key1", ApiKey2 = apiKey2, ServerWebServiceUri = server.BaseUri.ToString() });
                    return result;
                };
                var engine = engineWith("key2");
                // A file of the same name one folder deeper than the one downloaded stays on the server.
                Directory.CreateDirectory(Path.Combine(server.Store.RootFolderPath, "www", "images", "old"));
                // The planted copy holds "old", so it has different contents from the site's
                // logo.bin as well as a different folder.
                File.WriteAllText(Path.Combine(server.Store.RootFolderPath, "www", "images", "old", "logo.bin"), "old");

                // The lambda is an extra check handed to the shared send, download and remove
                // steps, so the PHP engine gets the same run as the other engines plus a folder
                // listing.
                PublishingJobTests.sendDownloadRemove(engine, site, "www", () =>
                {
                    var listed = new DownloadFolderInformation();
                    listed.Folders.Add(new SingleDownloadFolderInformation { RemoteFolderPath = "www", LocalFolderPath = Path.Combine(site.Root, "listed") });
                    engine.DownloadFolder(listed);
                    Assert.Equal(site.Bytes("style.css"), File.ReadAllBytes(Path.Combine(site.Root, "listed", "www", "style.css")));
                });

                // After the shared steps, the logo.bin sent to www/images must still be on the
                // server next to the deeper "old" folder.
                Assert.True(File.Exists(Path.Combine(server.Store.RootFolderPath, "www", "images", "logo.bin")));
                var wrong = engineWith("wrong-key");
                // Opening with the wrong key must not throw; the key is only rejected once a call
                // needs the server.
                wrong.Open(new OpenInformation());
                // ThrowsAny accepts any exception type from the engine, and only the message is
                // pinned.
                var error = Assert.ThrowsAny<Exception>(() => wrong.FileExists(new FileExistsInformation { RemoteFilePath = "www/index.html" }));
                Assert.Equal("Invalid API key.", error.Message);
            }
        }

        [Fact]
        public void AspNet_satellite_publishes_lists_downloads_and_removes()
        {
            using (var site = new SiteFolder())
            using (var server = new AspNetSatelliteServer(Path.Combine(site.Root, "aspnet-server"), "key1", "key2"))
            {
                // The parent engine gets a null sink and only serves as the owner passed to the
                // implementation; the configuration goes straight to the implementation instead of
                // through Configure.
                var parent = new SatelliteFileTransferEngine(null);
                Func<string, SatelliteFileTransferEngineImplAspNet> implWith = apiKey2 => new SatelliteFileTransferEngineImplAspNet(parent,
                    new SatelliteFileTransferConfiguration { ApiKey1 = "key1", ApiKey2 = apiKey2, ServerWebServiceUri = server.BaseUri.ToString() }, null);
                var impl = implWith("key2");
                impl.DoOpen(new OpenInformation());

                // SendAllTo builds one send request for every file of the site under the remote
                // folder "www".
                impl.DoSendFile(site.SendAllTo("www"));
                var listed = new DownloadFolderInformation();
                listed.Folders.Add(new SingleDownloadFolderInformation { RemoteFolderPath = "www", LocalFolderPath = site.Download });
                impl.DoDownloadFolder(listed);
                // The nested file lands under Download/www/images, so folder downloads recurse and
                // keep the remote layout.
                Assert.Equal(site.Bytes("images/logo.bin"), File.ReadAllBytes(Path.Combine(site.Download, "www", "images", "logo.bin")));
                var remove = new RemoveFileInformation();
                remove.RemoteFilePaths.Add("www/style.css");
                impl.DoRemoveFile(remove);
                // Removing one path leaves its sibling in place, which the next assertion checks.
                Assert.False(impl.DoFileExists(new FileExistsInformation { RemoteFilePath = "www/style.css" }).Exists);
                Assert.True(impl.DoFileExists(new FileExistsInformation { RemoteFilePath = "www/index.html" }).Exists);

                var wrong = implWith("wrong-key");
                wrong.DoOpen(new OpenInformation());
                // Assert.Throws needs this exact exception type; a subclass would fail the test.
                var error = Assert.Throws<ZpAspNetFileTransferClientException>(() => wrong.DoFileExists(new FileExistsInformation { RemoteFilePath = "www/index.html" }));
                Assert.Equal("Invalid API key.", error.Message);
            }
        }
    }
}
