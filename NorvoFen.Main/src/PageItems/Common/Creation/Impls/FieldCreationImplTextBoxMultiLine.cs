/*
 * Creates or finds a multi-line text box for a field. A new one accepts Enter as a line break,
 * wraps words, shows a vertical scroll bar, and keeps the selection visible when focus leaves.
 * Found controls are returned without reconfiguration.
 */
using System.Windows.Forms;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplTextBoxMultiLine : FieldCreationImplBase
	{
		public FieldCreationImplTextBoxMultiLine(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ExtendedMemoEdit memoEdit;

			if (create)
			{
				memoEdit = new ExtendedMemoEdit();
				memoEdit.Properties.AcceptsReturn = true;
				// With HideSelection off, the highlighted text stays visible after the control
				// loses focus.
				memoEdit.Properties.HideSelection = false;
				memoEdit.Properties.WordWrap = true;
				memoEdit.Properties.ScrollBars = ScrollBars.Vertical;
			}
			else
			{
				memoEdit = (ExtendedMemoEdit)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = memoEdit };
		}
	}
}
