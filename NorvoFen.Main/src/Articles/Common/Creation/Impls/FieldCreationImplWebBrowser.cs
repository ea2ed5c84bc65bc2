/*
 * Supplies the embedded browser field: on create it builds a browser user control, binds the
 * script value provider through the helper of the HTML WYSIWYG builder, points it at the
 * definition's initial address for the web project and makes it reachable by Tab. Otherwise it
 * finds the existing control by definition ID. The control is returned in a CreationResult.
 */
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplWebBrowser : FieldCreationImplBase
    {
        public FieldCreationImplWebBrowser(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The cast runs before the branch, so the lookup path also requires a web-browser
            // definition.
            var fd = (WebStyleFieldDefinitionWebBrowser)FieldDefinition;

            WebBrowserUserControl ctrl;
            if (create)
            {
                ctrl = new WebBrowserUserControl();
                // The provider is bound before Url is assigned.
                FieldCreationImplHtmlWysiwygEditor.BindScriptValueProvider(ctrl.WebBrowser, creationContext);
                ctrl.WebBrowser.Url = fd.GetInitialUri(creationContext.WebProject);
                // TabStop lets keyboard focus reach the browser with the Tab key.
                ctrl.TabStop = true;
			} else
            {
				ctrl = (WebBrowserUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            var cr = new CreationResult
                         {
                             Control = ctrl
                         };

            return cr;
		}
	}
}
