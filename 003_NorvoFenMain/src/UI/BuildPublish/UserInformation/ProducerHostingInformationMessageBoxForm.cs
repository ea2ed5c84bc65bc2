using System;
using System.Configuration;
using System.Windows.Forms;
using SolsaRel.General.Base;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.Main.UI.Project.PublishingSettings;
using Zeta.EnterpriseLibrary.Common;

namespace NorvoFen.Main.UI.BuildPublish.UserInformation
{
	public partial class ProducerHostingInformationMessageBoxForm : DevExpressXtraFormBase
	{
		internal static bool IsProducerHostingPublishing
		{
			get
			{
				return (MainHost.Current != null)
					&& (MainHost.Current.WebProject.IsLoaded)
					&& (MainHost.Current.WebProject.SettingsPublishing.PrimaryPublishingServer != null)
					&& (MainHost.Current.WebProject.SettingsPublishing.PrimaryPublishingServer.WebPublishingProtocol == PublishingSettings.WebPublishingProtocolType.worldspace);
			}
		}

		public static DialogResult ShowAsMessageBox(IWin32Window owner, bool allowNo, out bool didProcess)
		{
			if (IsProducerHostingPublishing)
			{
				DateTime lastShown = ConvertHelper.ToDateTime(MainHost.Current.WebProject.SettingsDynamic["ProducerHostingInformationMessageBoxForm.LastShown"]);
				if ((lastShown <= DateTime.Now.AddDays(-1)) || (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["producerHostingInformationMessageBoxForm.forceShow"])))
				{
					MainHost.Current.WebProject.SettingsDynamic["ProducerHostingInformationMessageBoxForm.LastShown"] = DateTime.Now;
					MainHost.Current.WebProject.SettingsDynamic.Flush();

					using (ProducerHostingInformationMessageBoxForm form = new ProducerHostingInformationMessageBoxForm())
					{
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
			Zeta.EnterpriseLibrary.Tools.Storage.PersistanceHelper.SaveValue(
				"ProducerHostingInformationMessageBoxForm.LastShown", null);
			if (IsProducerHostingPublishing)
			{
				MainHost.Current.WebProject.SettingsDynamic["ProducerHostingInformationMessageBoxForm.LastShown"] = null;
				MainHost.Current.WebProject.SettingsDynamic.Flush();
			}
		}

		public ProducerHostingInformationMessageBoxForm()
		{
			this.InitializeComponent();

			if (!this.DesignMode)
			{
				this.buttonFullDialog.ForeColor = SolsaRel.Skinning.SkinHelper.FormElementTextColor;
			}
		}

		private void myLargeHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			MainHost.Current.ExecuteOnlineCommand("ZPHosting");
		}

		private void buttonFullDialog_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			e.Handled = true;
			using (ConfigurePublishingSkinnedWizardForm form = new ConfigurePublishingSkinnedWizardForm())
			{
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					this.PerformUpdateUI(null);
				}
			}
		}
	}
}
