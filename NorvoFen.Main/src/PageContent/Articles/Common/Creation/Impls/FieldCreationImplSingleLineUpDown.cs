/*
 * Builds an integer spin-edit field as a new MoreExtendedNumericUpDown. It accepts whole numbers
 * only, between the definition's minimum and maximum, and reports its committed and live value
 * changes to the owner. With create false, it returns the existing control found by ID.
 */
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplSingleLineUpDown : FieldCreationImplBase
	{
		public FieldCreationImplSingleLineUpDown(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			MoreExtendedNumericUpDown control;
			if (create)
			{
				control = new MoreExtendedNumericUpDown();

				var def = (WebStyleFieldDefinitionSingleLineUpDown)FieldDefinition;

				// Setting IsFloatValue to false restricts input to integers, and the minimum and
				// maximum bounds come straight from the definition.
				control.Properties.IsFloatValue = false;
				control.Properties.MinValue = def.MinimumValue;
				control.Properties.MaxValue = def.MaximumValue;

				control.EditControlValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue);
				};

				// Live changes pass true as the fourth argument and committed ones leave it out;
				// both report the control's current ControlValue.
				control.EditControlLiveValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true);
				};
			}
			else
			{
				control = (MoreExtendedNumericUpDown)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
