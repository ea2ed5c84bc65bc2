/*
 * Base description of a website layout for the wizard; every member returns nothing until a
 * subclass overrides it.
 */
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard
{
	public class BaseLayoutInfo
	{
		#region Functions

		public virtual Image GetPreviewImageSmall()
		{
			return null;
		}

		public virtual Image GetOverlayImageSmall()
		{
			return null;
		}

		public virtual string GetToolTipText()
		{
			return null;
		}

		public virtual BaseVariantInfo[] GetVariantInfos()
		{
			// Returns an empty array rather than null, so callers can iterate without a check.
			return new BaseVariantInfo[] { };
		}

		#endregion

		#region Properties

		public object Tag { get; set; }

		#endregion
	}
}
