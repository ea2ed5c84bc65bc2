/*
 * Turns a SOAP-call field into a non-visual page item instead of a control. On creation it builds
 * a NonVisualArticleSoapCall from the web project and the definition, then initializes it.
 */
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.PageContent.Articles.NonVisuals;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplSoapCall : FieldCreationImplBase
	{
		public FieldCreationImplSoapCall(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			if (create)
			{
				var control = new NonVisualArticleSoapCall(creationContext.WebProject, FieldDefinition);
				control.Initialize();

				return new CreationResult()
				{
					NonVisualPageItem = control,
				};
			}

			// With create false nothing is looked up, so the caller receives null rather than a
			// CreationResult.
			return null;
		}
	}
}
