/*
 * Creates or finds the link label for a field. A new label shows the definition's Title as its
 * text and carries the Url in Tag, where later handling can pick it up. It is auto-sized,
 * focusable, transparent and borderless, so it blends into the surrounding layout.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplLinkLabel : FieldCreationImplBase
	{
		public FieldCreationImplLinkLabel(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// The cast runs on both paths, so this class works only with
			// WebStyleFieldDefinitionLinkLabel definitions.
			var fieldDefinition = (WebStyleFieldDefinitionLinkLabel)this.FieldDefinition;

			ExtendedLinkLabel link;
			if (create)
			{
				link = new ExtendedLinkLabel
							 {
								 EditValue = fieldDefinition.Title,
								 Tag = fieldDefinition.Url,
								 AutoSize = true,
								 TabStop = true
							 };
				// UseBackColor must be set as well, or the transparent BackColor in the appearance
				// would not be applied.
				link.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
				link.Properties.Appearance.Options.UseBackColor = true;
				link.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			}
			else
			{
				link = (ExtendedLinkLabel)creationContext.FindControl(this.FieldDefinition.ID);
			}
			return new CreationResult { Control = link };
		}
	}
}
