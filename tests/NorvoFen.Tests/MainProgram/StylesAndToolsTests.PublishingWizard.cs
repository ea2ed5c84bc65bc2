using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.Tests.Publishing;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>The publishing wizard's connection test ("Testen") against the local servers.</summary>
	public sealed partial class StylesAndToolsTests
	{
		/// <summary>The wizard form the pages sit on; it holds the website's address.</summary>
		private sealed class WizardForm : Form, IWwwAddressHolder
		{
			public string WwwAddress { get; set; }
		}

		/// <summary>Clicks the page's test button on the wizard form and gives whether the test dialog reported a failure.</summary>
		private bool? clickTest(Control page, Action initialize, string buttonName)
		{
			bool? failed = null;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var dialog = Application.OpenForms.OfType<TestConnectionForm>().FirstOrDefault(f => f.Visible);
				if (dialog == null || ((BackgroundWorker)field(dialog, "testingBackgroundWorker")).IsBusy) return;
				Application.Idle -= idle;
				failed = dialog.TestFailed;
				dialog.Close();
			};
			Application.Idle += idle;

			using (new LocalServers())
			using (var form = new WizardForm())
			{
				form.Controls.Add(page);
				initialize();
				form.Show();
				((MySimpleButton)field(page, buttonName)).PerformClick();
			}
			return failed;
		}

		[Fact]
		public void AdvancedSftpPageTestsTheServerOnTheEnteredPort()
		{
			// As the pages before it filled the server in: the SFTP server on its own port (2222).
			var page = new WSPConnectionDetailsAdvancedSFTPPage2 { PublishingServer = new WebPublishingServer(_project)
			{
				WebPublishingProtocol = WebPublishingProtocolType.Sftp, ServerName = LocalServers.Host, Port = LocalServers.SftpPort,
				ServerFolder = LocalServers.HomeFolder, UserName = LocalServers.UserName, Password = LocalServers.Password
			} };
			Assert.False(clickTest(page, page.Initialize, "buttonTestFtpConnection"));
		}

		[Fact]
		public void AdvancedSftpPageTestsTheServerWithTheKeyFile()
		{
			// The page before chose the key file instead of the password.
			var server = new WebPublishingServer(_project)
			{
				WebPublishingProtocol = WebPublishingProtocolType.Sftp, ServerName = LocalServers.Host, Port = LocalServers.SftpPort,
				ServerFolder = LocalServers.HomeFolder, UserName = LocalServers.UserName, Password = "wrong-password"
			};
			server.SftpSshSettings.KeyFilePath = LocalServers.ClientKeyFilePath;
			var page = new WSPConnectionDetailsAdvancedSFTPPage2 { PublishingServer = server };
			Assert.False(clickTest(page, page.Initialize, "buttonTestFtpConnection"));
		}

		[Fact]
		public void AdvancedFtpsPageTestsTheServerWithTheStoredSecurity()
		{
			// FTP with SSL on the local server (explicit TLS, its self-signed certificate ignored), as the pages before filled it in.
			var server = new WebPublishingServer(_project)
			{
				WebPublishingProtocol = WebPublishingProtocolType.FtpOverSsl, ServerName = LocalServers.Host, Port = LocalServers.FtpPort,
				ServerFolder = LocalServers.HomeFolder, UserName = LocalServers.UserName, Password = LocalServers.Password
			};
			server.TlsSettings.IgnoreCertificateErrors = true;
			var page = new WSPConnectionDetailsAdvancedFTPPage2 { PublishingServer = server };
			Assert.False(clickTest(page, page.Initialize, "buttonTestConnection"));
		}

		[Fact]
		public void ProducerHostingPageTestsTheSubdomainAsTheCheckAdjustedIt()
		{
			// The subdomain typed with capitals; the check lowers it to "teamsite" in the field.
			var page = new WSPConnectionDetailsProducerHostingPage { PublishingServer = new WebPublishingServer(_project) { WebPublishingProtocol = WebPublishingProtocolType.ProducerHosting } };
			string tested = null;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var dialog = Application.OpenForms.OfType<TestConnectionForm>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				Application.Idle -= idle;
				tested = ((WebPublishingServer)field(dialog, "_publishingServer")).ProducerHostingSettings.DesiredSubdomain;
			};
			Application.Idle += idle;
			clickTest(page, () => { page.Initialize(); ((Control)field(page, "subdomainTextEdit")).Text = "TeamSite"; }, "buttonTestFtpConnection");
			Assert.Equal("teamsite", tested);
		}
	}
}
