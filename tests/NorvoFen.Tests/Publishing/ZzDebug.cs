using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;
using SyvaZa.Runtime.Protocols.FtpProtocol;
using Xunit;
namespace NorvoFen.Tests.Publishing
{
    public class ZzDebug
    {
        [Fact]
        public void Dbg()
        {
            var c = new FtpConfiguration { ServerName = "127.0.0.1", Port = 2121, UserName = "norvoftp", Password = "norvo-pass", PassiveMode = PassiveMode.Passive,
              TlsSettings = new FtpTlsSettings { SecurityType = FtpSecurity.Explicit, IgnoreCertificateErrors = true } };
            var e = new FtpEngine(null); e.Configure(c);
            var lines = new List<string>();
            e.Logging += (s, a) => lines.Add(a.Level + " " + a.Message);
            try {
              e.Open(new OpenInformation());
              File.WriteAllText("/tmp/dbg/x.txt", "hello");
              var i = new SendFileInformation(); i.Files.Add(new SingleSendFileInformation { LocalFilePath = "/tmp/dbg/x.txt", RemoteFolderPath = "/home/norvoftp/dbg" });
              e.SendFile(i);
            } catch (Exception ex) { lines.Add(ex.ToString()); }
            File.WriteAllLines("/tmp/dbg/log.txt", lines);
        }
    }
}
