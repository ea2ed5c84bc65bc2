/*
 * Supplies the numeric up-down control for a single-line up-down field. When create is true it
 * builds a new ExtendedNumericUpDown bounded by the definition's minimum and maximum. Otherwise it
 * looks up the control already registered under the field's ID. Either way the control is returned
 * in a CreationResult.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.Common.Creation.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.UI.PageItems.Common.Layouting;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplSingleLineUpDown : FieldCreationImplBase
	{
		//-----------------
		public FieldCreationImplSingleLineUpDown(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}
		//-----------------
		public override CreationResult CreateControl(bool create,
																		CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			NorvoFen.RuntimeGui.ExtendedControls.ExtendedNumericUpDown comboBox;
			if (create)
			{
				comboBox = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedNumericUpDown();

				// This cast throws InvalidCastException unless the constructor received a
				// WebStyleFieldDefinitionSingleLineUpDown.
				WebStyleFieldDefinitionSingleLineUpDown fieldDefinitionSLUD = (WebStyleFieldDefinitionSingleLineUpDown)FieldDefinition;

				// The definition's bounds are converted to decimal to match the editor's MinValue
				// and MaxValue properties.
				comboBox.Properties.MinValue = (decimal)fieldDefinitionSLUD.MinimumValue;
				comboBox.Properties.MaxValue = (decimal)fieldDefinitionSLUD.MaximumValue;
			}
			else
			{
				Control control = creationContext.FindControl(FieldDefinition.ID);
				// A null from FindControl passes through this cast unchanged, while a control of
				// another type makes it throw.
				comboBox = (NorvoFen.RuntimeGui.ExtendedControls.ExtendedNumericUpDown)control;
			}

			var result = new CreationResult
							{
								Control = comboBox
							};
			return result;
		}
		//-----------------
	}
}
