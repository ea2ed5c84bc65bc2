/*
 * Supplies the editing control for a simple CSS background image field. It either builds a new
 * CssBackgroundImageSelectSimpleUserControl or reuses the one already registered under this
 * field's ID. New controls forward both committed and live value changes to the owner, passing
 * false and true respectively as the last argument.
 */
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple;



// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplCssBackgroundImageSelectSimple : FieldCreationImplBase
	{
		public FieldCreationImplCssBackgroundImageSelectSimple(NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			CssBackgroundImageSelectSimpleUserControl impl;
			if (create)
			{
				impl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple.CssBackgroundImageSelectSimpleUserControl();
				var def = FieldDefinition;
				// Reset values are set only when the definition allows reset, and they are derived
				// from the definition's Defaults through the controller.
				if (def.AllowReset)
				{
					var defaults = def.Defaults;
					var value = CssBackgroundImageSelectSimpleController.GetDefaults(defaults);
					impl.SetAllowReset(value);
				}

				impl.EditControlValueChanged += (_, __) =>
												{
													creationContext.Owner.NotifyControlValueChanged(def, impl, null, false);
												};
				impl.EditControlLiveValueChanged += (_, __) =>
												{
													creationContext.Owner.NotifyControlValueChanged(def, impl, null, true);
												};
			}
			else
			{
				// Without create, the control is looked up by field ID and cast. A control of
				// another type throws InvalidCastException, and a null lookup result passes
				// through as null.
				impl = (CssBackgroundImageSelectSimpleUserControl)creationContext.FindControl(FieldDefinition.ID);
			}
			// Only Control is set, so every other result member keeps its default value.
			return new CreationResult
					{
						Control = impl
					};
		}
	}
}
