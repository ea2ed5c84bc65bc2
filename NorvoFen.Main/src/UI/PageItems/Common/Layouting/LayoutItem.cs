/*
 * Adapts one field to IItemLayoutInformation for the layout code. It bundles the field definition,
 * its UI-optimized definition, its creation info, and the label, control and info-text controls
 * built for it. Most members are explicit interface implementations, reachable only through
 * IItemLayoutInformation, while YPaddingAddTop is also public.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.Common.Creation;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Layouting
{
	[System.Diagnostics.DebuggerDisplay("{_uiFieldDefinition.DebuggerInfo}")]
	public class LayoutItem : IItemLayoutInformation
	{
		private readonly WebStyleFieldDefinitionBase _fieldDefinition;
		private readonly UIOptimizedFieldDefinition _uiFieldDefinition;
		private readonly FieldCreationInformation _creationInformation;
		private readonly Control _label;
		private readonly Control _control;
		private readonly Control _infoText;

		public LayoutItem(WebStyleFieldDefinitionBase fieldDefinition, UIOptimizedFieldDefinition uiFieldDefinition, FieldCreationInformation creationInformation, Control label, Control control, Control infoText)
		{
			_fieldDefinition = fieldDefinition;
			_uiFieldDefinition = uiFieldDefinition;
			_creationInformation = creationInformation;
			_label = label;
			_control = control;
			_infoText = infoText;
		}

		/// <summary>
		/// The pixel size is computed by the controller from the UI definition, the creation info
		/// and the parent's client size.
		/// </summary>
		Size IItemLayoutInformation.GetControlSizeInPixel(Size parentClientSize)
		{
			return UIOptimizedFieldDefinitionController.GetControlSizeInPixel(_uiFieldDefinition, _creationInformation, parentClientSize);
		}

		public int YPaddingAddTop
		{
			get { return _uiFieldDefinition.YPaddingAddTop; }
		}

		bool IItemLayoutInformation.UseLabelSpaceForControl
		{
			// When true, the control also takes the space normally used by the label.
			get { return _fieldDefinition.OccupyLabelSpace; }
		}

		bool IItemLayoutInformation.AlignLabelTop
		{
			// A field height above 1.0, such as 2.0, puts the label at the top; a height of
			// exactly 1.0 does not.
			get { return _fieldDefinition.Height > 1.0; }
		}

		Control IItemLayoutInformation.Label
		{
			get { return _label; }
		}

		Control IItemLayoutInformation.Control
		{
			get { return _control; }
		}

		Control IItemLayoutInformation.InfoText
		{
			get { return _infoText; }
		}
	}
}
