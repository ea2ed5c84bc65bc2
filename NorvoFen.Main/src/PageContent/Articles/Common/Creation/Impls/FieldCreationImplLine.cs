/*
 * Builds a horizontal line field. With create true it makes a new LineUserControl that takes no
 * focus and is visible only when the definition's ShowLine is set; otherwise it returns the
 * existing control found by ID.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplLine : FieldCreationImplBase
	{
		public FieldCreationImplLine(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			Control control;
			if (create)
			{                
				var def = (WebStyleFieldDefinitionLine)FieldDefinition;

				control = new LineUserControl
				{
					TabStop = false,
					Visible = def.ShowLine,
				};
			}
			else
			{
				control = creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
				YPaddingAddTop = (uiFieldDefinition.Height - control.Height) / 2,
			};
		}
	}
}
