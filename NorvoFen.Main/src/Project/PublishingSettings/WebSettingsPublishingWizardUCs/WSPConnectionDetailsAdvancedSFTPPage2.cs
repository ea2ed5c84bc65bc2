/*
 * A wizard page with two SFTP checkboxes bound to the PublishingServer property. Initialize adds
 * the checkbox items from the server's flags and records their list indices in two fields.
 * FillControlsToItem and the test button both read the boxes back through
 * storeToPublishingServerObject using those indices. The test writes to a new WebPublishingServer
 * built from the edited one's connection values, so running a test does not alter
 * PublishingServer.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	public partial class WSPConnectionDetailsAdvancedSFTPPage2 : DevExpressXtraUserControlBase, IWspWizardPageContent
	{
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebPublishingServer PublishingServer { get; set; }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		IWwwAddressHolder IWspWizardPageContent.WwwAddressHolder { get; set; }
		public WSPConnectionDetailsAdvancedSFTPPage2() : base()
		{
			InitializeComponent();
		}


		/// <summary>
		/// PublishingServer must be set before this call, because FillItemToControls reads its
		/// flags outside design mode.
		/// </summary>
		public void Initialize()
		{
			InitiallyFillLists();

			FillItemToControls();

			PerformUpdateUI();
		}

		public bool OnWantNext()
		{
			return true;
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Updates are skipped in the designer and while the application is exiting, and also
			// when UuiController.ShouldProcess rejects the request.
			if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
			{
				if (!UuiController.ShouldProcess(information))
				{
					return;
				}

				base.DoUpdateUI(information);
			}
		}



		public override void FillItemToControls()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				base.FillItemToControls();

				// Items.Add returns the new item's index, and that index is kept so the check
				// state can be read later.
				_optionDisableSftp4 = this.optionsListBox.Items.Add("SFTP V4 deaktivieren und nur V3 verwenden", PublishingServer.DisableSftp4);
				_optionEnableRedundantCreateTimeWorkaround = this.optionsListBox.Items.Add("SFTP redundanter Erstellzeit-Workaround verwenden", PublishingServer.EnableRedundantCreateTimeWorkaround);
			}
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			storeToPublishingServerObject(PublishingServer);
		}

		public bool ValidateContent()
		{
			bool valid = true;
			return valid;
		}
		void buttonTestFtpConnection_Click(object sender, EventArgs e)
		{
			using (var p = new TestConnectionForm())
			{
				var server = new WebPublishingServer(MainHost.Instance.Project);
				server.WebPublishingProtocol = this.PublishingServer.WebPublishingProtocol;
				storeToPublishingServerObject(server);
				server.ServerName = this.PublishingServer.ServerName;
				server.Port = this.PublishingServer.Port;
				server.ServerFolder = this.PublishingServer.ServerFolder;
				server.UserName = this.PublishingServer.UserName;
				server.Password = this.PublishingServer.Password;
				server.SftpSshSettings = this.PublishingServer.SftpSshSettings;
				// The direct cast throws InvalidCastException if the hosting form does not
				// implement IWwwAddressHolder.
				p.Initialize(server, (IWwwAddressHolder)this.FindForm());
				p.ShowDialog(this);
			}
		}

		private void WSPConnectionDetailsAdvancedSFTPPage2_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void storeToPublishingServerObject(WebPublishingServer publishingServer)
		{
			// Only CheckState.Checked counts as true, so an indeterminate box stores false.
			publishingServer.DisableSftp4 = this.optionsListBox.GetItemCheckState(_optionDisableSftp4) == CheckState.Checked;
			publishingServer.EnableRedundantCreateTimeWorkaround = this.optionsListBox.GetItemCheckState(_optionEnableRedundantCreateTimeWorkaround) == CheckState.Checked;
		}
	}
}
