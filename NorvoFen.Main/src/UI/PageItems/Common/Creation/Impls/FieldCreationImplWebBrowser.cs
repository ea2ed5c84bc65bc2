/*
 * Supplies the control for a web-browser field. With create true, it builds a new
 * WebBrowserUserControl, binds the script value provider to its browser and points it at the
 * definition's initial URI. With create false, it returns the control already registered under the
 * field's ID in the creation context.
 */
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.Exceptions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Actions.Exceptions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplWebBrowser : FieldCreationImplBase
	{
		public FieldCreationImplWebBrowser(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// The cast throws InvalidCastException if this impl is given a definition of another
			// type.
			var fd = (WebStyleFieldDefinitionWebBrowser) FieldDefinition;

			WebBrowserUserControl control;

            if (create)
            {
                control = new WebBrowserUserControl();
                FieldCreationImplHtmlWysiwygEditor.BindScriptValueProvider(control.WebBrowser, creationContext);
                control.WebBrowser.Url = fd.InitialUri;
                control.TabStop = true;
            }
			else
			{
				control = (WebBrowserUserControl) creationContext.FindControl(FieldDefinition.ID);
			}

			// Only Control is set, so the top padding stays 0 and there is no non-visual item.
			return new CreationResult{Control = control};
		}
	}
}
