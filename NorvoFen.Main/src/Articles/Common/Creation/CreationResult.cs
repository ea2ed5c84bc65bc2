/*
 * Holds what one field implementation returns after it builds its control.
 * FieldCreationInformation copies most of these values, adds Control to the owning control when it
 * is non-null, and registers NonVisualPageItem with the creation host.
 */
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.NonVisuals;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public class CreationResult
	{
		#region properties

		/// <summary>
		/// Additional padding required for layouting due to the way this control behaves.
		/// </summary>
		public int YPaddingAddTop { get; set; }

		public Control Control { get; set; }
		/// <summary>
		/// Optional; GetControlForSizeMeasurement falls back to Control when this is null.
		/// </summary>
		public Control ControlForSizeMeasurement { get; set; }
		public NonVisualArticleBase NonVisualPageItem { get; set; }
		public int? OwnHeightInPixel { get; set; }
		public int LabelAdditionalAlignTopYOffset { get; set; }
		public int InfoTextAdditionalAlignTopYOffset { get; set; }
		public bool ForceAlignLabelTop { get; set; }
		public bool UseRealControlHeightInSmallLabelAboveMode { get; set; }

		#endregion
	}
}
