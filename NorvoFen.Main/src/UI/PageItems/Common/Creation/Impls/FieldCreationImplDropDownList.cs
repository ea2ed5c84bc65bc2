/*
 * Supplies the control for a list-type field on a page. When create is true it builds a new
 * ExtendedComboBoxNew and fills it with the field definition's values. Otherwise it fetches the
 * control already placed under the field's ID. Either way the control is returned wrapped in a
 * CreationResult.
 */
using System.Windows.Forms;
using NorvoFen.Main.UI.PageItems.Common.Creation.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.UI.PageItems.Common.Layouting;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplDropDownList : FieldCreationImplBase
	{
		//-----------------
		public FieldCreationImplDropDownList(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}
		//-----------------
		public override CreationResult CreateControl(bool create,
																		CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			NorvoFen.RuntimeGui.ExtendedControls.ExtendedComboBoxNew comboBox;
			if (create)
			{
				comboBox = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedComboBoxNew();

				// HideTextEditor stops the user from typing free text, so only the listed items
				// can be picked.
				comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

				// The cast throws InvalidCastException if the definition passed to the constructor
				// is not a WebStyleFieldDefinitionList.
				WebStyleFieldDefinitionList convertedFieldDefinition = (WebStyleFieldDefinitionList)FieldDefinition;
				foreach (var pair in convertedFieldDefinition.Values)
				{
					// Each pair is added as the item object itself, in the order Values yields it.
					comboBox.Properties.Items.Add(pair);
				}
			}
			else
			{
				// If FindControl returns null, the cast below also yields null, and the result
				// then carries a null Control.
				Control control = creationContext.FindControl(FieldDefinition.ID);
				comboBox = (NorvoFen.RuntimeGui.ExtendedControls.ExtendedComboBoxNew)control;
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
