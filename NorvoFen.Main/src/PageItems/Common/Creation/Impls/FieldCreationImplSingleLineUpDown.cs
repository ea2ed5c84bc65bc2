/*
 * Creates or finds a numeric up-down control for a field. When it is created, its allowed range is
 * taken from the definition's minimum and maximum values. On the lookup path, the range already
 * set on the existing control stays as it was.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplSingleLineUpDown : FieldCreationImplBase
	{
		public FieldCreationImplSingleLineUpDown(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ExtendedNumericUpDown upDown;

			if (create)
			{
				upDown = new ExtendedNumericUpDown();
				var fieldDefinition = (WebStyleFieldDefinitionSingleLineUpDown)this.FieldDefinition;

				// Minimum and maximum are copied as given; this code does not check that the
				// minimum is not above the maximum.
				upDown.Properties.MinValue = fieldDefinition.MinimumValue;
				upDown.Properties.MaxValue = fieldDefinition.MaximumValue;
			}
			else
			{
				upDown = (ExtendedNumericUpDown)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = upDown };
		}
	}
}
