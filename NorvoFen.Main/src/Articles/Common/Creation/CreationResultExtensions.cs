/*
 * Picks the control to measure: ControlForSizeMeasurement when it is set, otherwise the field's
 * own Control.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public static class CreationResultExtensions
	{
		public static Control GetControlForSizeMeasurement(this CreationResult result)
		{
			return result.ControlForSizeMeasurement ?? result.Control;
		}
	}
}
