/*
 * Creates or finds an embedded browser control for a field. A new one gets the same script bridge
 * as the HTML editor, so page script can use the same get and set keys. It then loads the
 * definition's initial URI and takes part in tab order.
 */
using System.Windows.Forms;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
{
	public class FieldCreationImplWebBrowser : FieldCreationImplBase
	{
		public FieldCreationImplWebBrowser(RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			// This cast runs even on the lookup path, so the definition must always be of the web
			// browser type.
			var fieldDefinition = (RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions.WebStyleFieldDefinitionWebBrowser)this.FieldDefinition;

			WebBrowserUserControl control;
			if (create)
			{
				control = new WebBrowserUserControl();
				// The bridge is bound before the URL is set.
				FieldCreationImplHtmlWysiwygEditor.BindScriptValueProvider(control.WebBrowser, creationContext);
				control.WebBrowser.Url = fieldDefinition.InitialUri;
				control.TabStop = true;
			}
			else
			{
				control = (WebBrowserUserControl)creationContext.FindControl(this.FieldDefinition.ID);
			}

			return new CreationResult { Control = control };
		}
	}
}
