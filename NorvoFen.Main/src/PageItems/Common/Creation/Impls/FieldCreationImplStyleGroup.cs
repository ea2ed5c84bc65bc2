/*
 * Creates or finds the editor for a group of style fields, shown either inline or as a popup as
 * the definition's ShowAsPopup flag says. Both variants are treated through
 * ISurfaceEditorGroupControl and are initialized with the owner, provider, layout host and both
 * field definitions from the creation context. The lookup path returns the existing control
 * unchanged.
 */
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.Common.Main;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Localization;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplStyleGroup : FieldCreationImplBase
	{
		public FieldCreationImplStyleGroup(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			DevExpressXtraUserControlBase groupEditor;

			if (create)
			{
				var fieldDefinition = (WebStyleFieldDefinitionStyleGroup)this.FieldDefinition;

				// Both branches must produce a DevExpressXtraUserControlBase that also implements
				// ISurfaceEditorGroupControl, because the cast that follows needs the interface.
				if (!fieldDefinition.ShowAsPopup)
				{
					groupEditor = new SurfaceEditorGroupInlineControl();
				}
				else
				{
					groupEditor = new SurfaceEditorGroupPopupControl();
				}

				((ISurfaceEditorGroupControl)groupEditor).Initialize(creationContext.Owner, creationContext.Provider, creationContext.LayoutEngineHost, this.FieldDefinition, uiFieldDefinition);
			}
			else
			{
				// The existing control is not initialized again; setup happens only on creation.
				groupEditor = (DevExpressXtraUserControlBase)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = groupEditor };
		}
	}
}
