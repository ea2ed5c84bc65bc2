/*
 * User-control base for wizard pages. WizardOwner starts null, and a derived page's constructor
 * sets it.
 */
using System.Windows.Forms;
using SolsaRel.General.Base;
using NorvoFen.Main.UI.BuildPublish.Common;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
	public class WizardUserControlBase : DevExpressXtraUserControlBase
	{
		public IWizardUserControlOwner WizardOwner { get; set; } = null;

		public WizardUserControlBase()
		{
		}
	}
}
