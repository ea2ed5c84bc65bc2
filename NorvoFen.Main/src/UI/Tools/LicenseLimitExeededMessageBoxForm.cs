/*
 * Shows a modal licence-limit notice: ShowAsMessageBox builds, fills, shows and disposes the form
 * in one call, and the link runs the upgrade command before closing it.
 */
using System.Windows.Forms;
using SolsaRel;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomLabelEdit;
using NorvoFen.Main.Code.AppHost;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace NorvoFen.Main.UI.Tools
{
	public partial class LicenseLimitExeededMessageBoxForm : SolsaRel.General.Base.DevExpressXtraFormBase
	{
		public static DialogResult ShowAsMessageBox(IWin32Window owner, int limitCount, string featureTypeUIName)
		{
			using (LicenseLimitExeededMessageBoxForm f = new LicenseLimitExeededMessageBoxForm())
			{
				// The label's designer text is the format template, so limitCount fills {0} and
				// featureTypeUIName fills {1}.
				f.myLargeLabelControl2.Text = string.Format(f.myLargeLabelControl2.Text, limitCount, featureTypeUIName);
				return f.ShowDialog(owner);
			}
		}

		public LicenseLimitExeededMessageBoxForm()
		{
			InitializeComponent();
		}

		private void myLargeHyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Setting Handled stops the editor from running its own link navigation.
			e.Handled = true;
			MainHost.Current.ExecuteOnlineCommand("UpgradeLicense");
			this.Close();
		}
	}
}
