/*
 * Creates or finds the horizontal line control for a field and centres it vertically within the
 * field's row. The line's visibility comes from the field definition's ShowLine flag. The offset
 * is returned as extra top padding.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using SolsaRel.General;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplLine : FieldCreationImplBase
	{
		public FieldCreationImplLine(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			System.Windows.Forms.Control line;
			if (create)
			{
				var fieldDefinition = (RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionLine)this.FieldDefinition;

				// TabStop is off so the line never takes keyboard focus.
				line = new LineUserControl
						  {
							  TabStop = false,
							  Visible = fieldDefinition.ShowLine
						  };
			}
			else
			{
				line = creationContext.FindControl(this.FieldDefinition.ID);
			}

			// Integer division centres the line. For example, a row of 30 and a line of 2 give (30
			// - 2) / 2 = 14, and a row of 31 also gives 14 because the remainder is dropped. A
			// line taller than the row gives a negative value.
			int topPadding = (uiFieldDefinition.Height - line.Height) / 2;

			return new CreationResult { Control = line, YPaddingAddTop = topPadding };
		}
	}
}
