/*
 * Builds a style-group field as either a popup or an inline surface editor group, chosen by the
 * definition's ShowAsPopup. A new control is initialized through ISurfaceEditorGroupControl with
 * the owner, provider, layout host and both definitions. An existing control is fetched by ID
 * instead. For the popup variant, layout measures the popup button rather than the whole control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplStyleGroup : FieldCreationImplBase
	{
		public FieldCreationImplStyleGroup(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			XtraUserControl control;
			var def = (WebStyleFieldDefinitionStyleGroup)FieldDefinition;

			if (create)
			{
				control = def.ShowAsPopup
					? new SurfaceEditorGroupPopupControl()
					: new SurfaceEditorGroupInlineControl();

				((ISurfaceEditorGroupControl)control).Initialize(creationContext.Owner, creationContext.Provider,
					creationContext.LayoutEngineHost, FieldDefinition, uiFieldDefinition);
			}
			else
			{
				control = (XtraUserControl)creationContext.FindControl(FieldDefinition.ID);
			}

			Control controlSizeMeasurement;
			
			if(def.ShowAsPopup)
			{
				// This cast requires the found control to match the current ShowAsPopup value; an
				// inline control reaching this branch would throw.
				controlSizeMeasurement = ((SurfaceEditorGroupPopupControl)control).PopupButton;
			}
			else
			{
				controlSizeMeasurement = control;
			}

			return new CreationResult()
			{
				Control = control,
				ControlForSizeMeasurement = controlSizeMeasurement,
			};
		}
	}
}
