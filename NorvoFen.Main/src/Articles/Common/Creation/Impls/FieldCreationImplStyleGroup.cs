/*
 * Creates the editor for a style group, either inline or as a popup according to the definition's
 * ShowAsPopup, and tells the layout which control to measure. Both variants share the
 * ISurfaceEditorGroupControl initialization, which receives the owner, provider and layout host
 * from the context together with both definitions.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using NorvoFen.Main.FileObjects.Templates;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.Main.ServerBackend;
using SolsaRel.Skinning.CustomUserControl;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplStyleGroup : FieldCreationImplBase
    {
        public FieldCreationImplStyleGroup(WebStyleFieldDefinitionBase fieldDefinition)
            :
            base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            DevExpressXtraUserControlBase ctrl;
            Control ctrlForSizeMeasurement;

            var fieldDefinition = (WebStyleFieldDefinitionStyleGroup)FieldDefinition;
            if (create)
            {
                ctrl = !fieldDefinition.ShowAsPopup
                       ? (DevExpressXtraUserControlBase)new SurfaceEditorGroupInlineControl()
                       : new SurfaceEditorGroupPopupControl();

                ((ISurfaceEditorGroupControl)ctrl).Initialize(creationContext.Owner, creationContext.Provider, creationContext.LayoutEngineHost, FieldDefinition, uiFieldDefinition);
            }
            else
            {
                ctrl = (DevExpressXtraUserControlBase)creationContext.FindControl(FieldDefinition.ID);
            }

            // For a popup the layout measures its PopupButton instead of the whole control, while
            // an inline group measures itself. The cast also runs on the lookup pass, so the
            // registered control must be a SurfaceEditorGroupPopupControl whenever ShowAsPopup is
            // set.
            ctrlForSizeMeasurement = fieldDefinition.ShowAsPopup
                ? ((SurfaceEditorGroupPopupControl)ctrl).PopupButton
                : ctrl;

            return new CreationResult
            {
                Control = ctrl,
                ControlForSizeMeasurement = ctrlForSizeMeasurement,
            };
        }
    }
}
