/*
 * Builds an embedded browser field. With create true it makes a new SimpleCefBrowser that can take
 * focus and navigates it to the definition's initial URI for the web project. With create false it
 * returns the existing browser found by ID.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Html.CefSharpSimple;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplWebBrowser : FieldCreationImplBase
	{
		public FieldCreationImplWebBrowser(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			var def = (WebStyleFieldDefinitionWebBrowser)FieldDefinition;

			Control control;
			if (create)
			{
				SimpleCefBrowser simpleCefBrowser;
				control = simpleCefBrowser = new SimpleCefBrowser();
				// The Uri is converted to a string for Navigate, and navigation starts as soon as
				// the browser is created, before CreateControl returns it.
				simpleCefBrowser.Navigate(def.GetInitialUri(creationContext.WebProject).ToString());

				simpleCefBrowser.TabStop = true;
			}
			else
			{
				control = (SimpleCefBrowser)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
