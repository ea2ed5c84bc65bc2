/*
 * Builds a link-label field. The label shows the definition's Title, keeps its Url in Tag, and has
 * a transparent, borderless look. When the link is opened,
 * FieldCreationImplHtmlAnnotation.CheckHandleSpecialLink receives the link value, and its result
 * decides whether the default link handling is suppressed. With create false, the label registered
 * under the field ID is returned instead.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.PageContent.Articles.NonVisuals;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplLinkLabel : FieldCreationImplBase
	{
		public FieldCreationImplLinkLabel(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ExtendedLinkLabel control;

			var def = (WebStyleFieldDefinitionLinkLabel)FieldDefinition;

			if (create)
			{
				control = new ExtendedLinkLabel
				{
					EditValue = def.Title,
					Tag = def.Url,
					AutoSize = true,
					TabStop = true,
				};

				control.Properties.Appearance.BackColor = Color.Transparent;
				// The DevExpress appearance applies the transparent BackColor only when
				// UseBackColor is set.
				control.Properties.Appearance.Options.UseBackColor = true;
				control.BorderStyle = BorderStyles.NoBorder;

				control.OpenLink += (_, args) =>
				{
					args.Handled = FieldCreationImplHtmlAnnotation.CheckHandleSpecialLink(args.EditValue as string, control);
				};
			}
			else
			{
				control = (ExtendedLinkLabel)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,				
			};
		}
	}
}
