/*
 * Shows an information dialog at most once a day when the loaded project's primary publishing
 * server uses the ProducerHosting protocol. The last display time is kept in the project's dynamic
 * settings. ShowAsMessageBox checks the protocol and that time, records the new time, shows the
 * dialog modally and reports through didProcess whether it appeared. ResetUsage clears the stored
 * time so the next call shows the dialog again.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
	public partial class ProducerHostingInformationMessageBoxForm : DevExpressXtraFormBase
	{
		internal static bool IsProducerHostingPublishing
		{
			get
			{
				// Each check guards the next, so a missing host or an unloaded project gives false
				// instead of a null dereference.
				return (MainHost.Instance != null)
					&& (MainHost.Instance.WebProject.IsLoaded)
					&& (MainHost.Instance.WebProject.SettingsPublishing.PrimaryPublishingServer != null)
					&& (MainHost.Instance.WebProject.SettingsPublishing.PrimaryPublishingServer.WebPublishingProtocol == WebPublishingProtocolType.ProducerHosting);
			}
		}

		public static DialogResult ShowAsMessageBox(IWin32Window owner, out bool didProcess)
		{
			return ShowAsMessageBox(owner, true, out didProcess);
		}

		public static DialogResult ShowAsMessageBox(IWin32Window owner, bool allowNo, out bool didProcess)
		{
			if (IsProducerHostingPublishing)
			{
				DateTime lastShown = ConvertHelper.ToDateTime(MainHost.Instance.WebProject.SettingsDynamic["ProducerHostingInformationMessageBoxForm.LastShown"]);
				// The dialog shows if it was last shown a day or more ago, or if the forceShow app
				// setting is true. For example, if it was shown yesterday at 10:00, it shows again
				// from 10:00 today.
				if ((lastShown <= DateTime.Now.AddDays(-1)) || (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["producerHostingInformationMessageBoxForm.forceShow"])))
				{
					// The time is saved and flushed before the dialog opens, so it is recorded
					// however the dialog is closed.
					MainHost.Instance.WebProject.SettingsDynamic["ProducerHostingInformationMessageBoxForm.LastShown"] = DateTime.Now;
					MainHost.Instance.WebProject.SettingsDynamic.Flush();

					using (ProducerHostingInformationMessageBoxForm form = new ProducerHostingInformationMessageBoxForm())
					{
						// With No hidden, Yes takes No's place and is also the cancel button, so
						// Escape returns Yes.
						if (!allowNo)
						{
							form.buttonNo.Visible = false;
							form.buttonYes.Location = form.buttonNo.Location;
							form.AcceptButton = form.buttonYes;
							form.CancelButton = form.buttonYes;
						}
						didProcess = true;
						return form.ShowDialog(owner);
					}
				}
				else
				{
					// When nothing is shown, callers get Yes, and only didProcess false tells this
					// apart from a real Yes.
					didProcess = false;
					return DialogResult.Yes;
				}
			}
			else
			{
				didProcess = false;
				return DialogResult.Yes;
			}
		}

		public static void ResetUsage()
		{
			PersistanceHelper.SaveValue(
				"ProducerHostingInformationMessageBoxForm.LastShown", null);
			if (IsProducerHostingPublishing)
			{
				MainHost.Instance.WebProject.SettingsDynamic["ProducerHostingInformationMessageBoxForm.LastShown"] = null;
				MainHost.Instance.WebProject.SettingsDynamic.Flush();
			}
		}

		public ProducerHostingInformationMessageBoxForm()
		{
			this.InitializeComponent();

			if (!this.DesignMode)
			{
				this.buttonFullDialog.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		private void myLargeHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			MainHost.Instance.ExecuteOnlineCommand("ZPHosting");
		}

		private void buttonFullDialog_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			using (ConfigurePublishingSkinnedWizardForm form = new ConfigurePublishingSkinnedWizardForm())
			{
				// This form's UI is refreshed only when the wizard closes with OK.
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					this.PerformUpdateUI(null);
				}
			}
		}
	}
}
