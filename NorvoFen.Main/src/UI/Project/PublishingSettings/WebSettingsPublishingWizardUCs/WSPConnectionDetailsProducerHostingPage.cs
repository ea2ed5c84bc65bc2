/*
 * Edits the producer-hosting user name (an e-mail address) and password of a WebPublishingServer
 * as one wizard page. PublishingServer must be set before Initialize, because FillItemToControls
 * reads its ProducerHostingSettings. The test and cleanup buttons each build a fresh
 * WebPublishingServer from the current text through storeToPublishingServerObject, so they use
 * unsaved input and leave the assigned server untouched. FillControlsToItem writes the same values
 * into the assigned server. Each text edit calls PerformUpdateUI, which reaches DoUpdateUI and
 * re-evaluates whether the cleanup button is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.RuntimeBusinessLogic.LocalProject;
using NorvoFen.Main.UI.Project.PublishingSettings;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.WSP.MainHost;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Accounting;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
	public partial class WSPConnectionDetailsProducerHostingPage : DevExpressXtraUserControlBase,
		IWspWizardPageContent
    {
		/// <summary>
		/// Null until PublishingServer is set; FillItemToControls and storeToPublishingServerObject
		/// dereference it.
		/// </summary>
		private WebPublishingServer _currentPublishingServer = null;
		/// <summary>
		/// Set by the test button once its dialog closes, whatever the result.
		/// </summary>
		private bool _testPerformed = false;
		private bool _testFailed = false;


		public WSPConnectionDetailsProducerHostingPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Values are loaded before PerformUpdateUI so the cleanup button's visibility matches the
		/// stored credentials.
		/// </summary>
		public void Initialize()
		{
			InitiallyFillLists();
			FillItemToControls();
			PerformUpdateUI();
			textBoxEMailAddress.Focus();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignMode == false)
			{
				if (MainHost.Current.IsExiting == false &&
					UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);

					// Both fields are trimmed, so whitespace-only input counts as empty; for
					// example, a password of "  " hides the button.
					buttonCleanupRemoteData.Visible =
											(!string.IsNullOrEmpty(textBoxEMailAddress.Text.Trim())) &&
											(!string.IsNullOrEmpty(textBoxPassword.Text.Trim()));
				}
			}
		}

        public override void FillItemToControls()
        {
			if (DesignMode == false)
			{
				base.FillItemToControls();

				textBoxEMailAddress.Text = _currentPublishingServer.ProducerHostingSettings.UserName;
				textBoxPassword.Text = _currentPublishingServer.ProducerHostingSettings.Password;
			}
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

			// Copies the trimmed credentials into the assigned server, so edits reach it only when
			// this method runs.
			storeToPublishingServerObject(
					_currentPublishingServer
				);
        }

		private void buttonConfigureProxyServer_Click(object sender, EventArgs e)
		{
			using (ConfigureWebServiceProxyServerForm frm =
				new ConfigureWebServiceProxyServerForm())
			{
				frm.SetProxySettings(
						WebServiceManager.Current.WebProxyUsage,
						WebServiceManager.Current.WebProxy,
						WebServiceManager.Current.WebProxyAuthType);
				// The global proxy settings change only on OK; cancelling keeps the previous ones.
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					WebServiceManager.Current.SetProxySettings(
						frm.WebProxyUsage,
						frm.WebProxy,
						frm.AuthType);
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WebPublishingServer PublishingServer
		{
			set { _currentPublishingServer = value; }
			get { return _currentPublishingServer; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public IWwwAddressHolder WwwAddressHolder { set; get; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WasTestPerformed
		{
			get { return _testPerformed; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool TestFailed
		{
			get { return _testFailed; }
			set
			{
				_testFailed = value;
			}
		}

		private void buttonTestFtpConnection_Click(object sender, EventArgs e)
		{
			using (TestConnectionForm frm = new TestConnectionForm())
			{
				WebPublishingServer ws =
					new WebPublishingServer(MainHost.Current.WebProject);
				storeToPublishingServerObject(ws);
				frm.Initialize(ws);
				frm.ShowDialog(this);
				// Read after ShowDialog returns, so it reflects the outcome of the finished test.
				_testFailed = frm.TestFailed;
			}
			_testPerformed = true;
		}

		private void storeToPublishingServerObject(WebPublishingServer publishingServer)
		{
			publishingServer.WebPublishingProtocol = _currentPublishingServer.WebPublishingProtocol;
			// The server folder is always cleared, and the e-mail address also serves as
			// ServerName.
			publishingServer.ServerFolder = string.Empty;

			publishingServer.ProducerHostingSettings.UserName = textBoxEMailAddress.Text.Trim();
			publishingServer.ProducerHostingSettings.Password = textBoxPassword.Text.Trim();

			// Proxy settings are copied from the global WebServiceManager when the object is
			// stored, so a later proxy change is picked up only by the next store.
			publishingServer.ProducerHostingSettings.SetProxySettings(
				WebServiceManager.Current.WebProxyUsage,
				WebServiceManager.Current.WebProxy,
				WebServiceManager.Current.WebProxyAuthType);
			publishingServer.ServerName = textBoxEMailAddress.Text.Trim();
		}

		public bool ValidateContent()
		{
			// Checks only the syntax of the trimmed credentials; no connection is made here.
			bool rc =
				NorvoFenOnlineModulesLoginController.IsSyntacticallyCorrect(
					new AdHocNorvoFenOnlineModulesLoginInfo(
						textBoxEMailAddress.Text.Trim(),
						textBoxPassword.Text.Trim()));
			return rc;
		}

		private void buttonCleanupRemoteData_Click(object sender, EventArgs e)
		{
			// Button2 (No) is the default, so pressing Enter does not delete anything.
			if (MainHost.Current.MessageBoxShow(
					Form.ActiveForm,
					Resources.WSPConnectionDetailsProducerHostingPage_buttonCleanupRemoteData_Click_Do_you_really_want_to_permanently_delete_all_your_public_data_on_the_web_server_,
					RuntimeBaseConfiguration.ApplicationTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2
					) == DialogResult.Yes)
			{
				using (WaitCursor wc = new WaitCursor())
				{
					WebPublishingServer ws =
						new WebPublishingServer(MainHost.Current.WebProject);
					// Uses the current, possibly unsaved text rather than the assigned server.
					storeToPublishingServerObject(ws);

					// If this throws, the success message below is skipped and the wait cursor is
					// still released by the using block.
					PublishingHelper.RemoveAllFromServer(ws);

					MainHost.Current.MessageBoxShow(
							this,
							Resources.WSPConnectionDetailsProducerHostingPage_buttonCleanupRemoteData_Success,
							RuntimeBaseConfiguration.ApplicationTitle,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Re-evaluates the cleanup button's visibility on every edit; the password handler below
		/// does the same.
		/// </summary>
		private void textBoxEMailAddress_EditValueChanged(object sender, EventArgs e)
		{
			if (DesignMode == false)
			{
				PerformUpdateUI();
			}
		}

		private void textBoxPassword_EditValueChanged(object sender, EventArgs e)
		{
			if (DesignMode == false)
			{
				PerformUpdateUI();
			}
		}
	}
}
