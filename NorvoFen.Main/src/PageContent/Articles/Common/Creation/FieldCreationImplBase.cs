/*
 * Abstract base for the builders of each field kind. Each subclass holds one field definition, and
 * its CreateControl either builds a new control for it or returns one already built.
 * IntelligentGetFieldValue turns the field's current value into a formatted string. It reads the
 * live control when one exists and the provider's stored values otherwise, and both paths format
 * through the definition and the article's web project.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public abstract class FieldCreationImplBase
	{
		public abstract CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition);

		protected FieldCreationImplBase(WebStyleFieldDefinitionBase fieldDefinition)
		{
			FieldDefinition = fieldDefinition;
		}
		protected WebStyleFieldDefinitionBase FieldDefinition { get; }

		public virtual string IntelligentGetFieldValue(string name, bool isCreated, Control control, IDynamicDialogPartProvider provider)
		{
			if (isCreated)
			{
				// The control must implement IGetSetValue, or this cast throws.
				var getSetValue = (IGetSetValue)control;
				var controlValue = getSetValue.ControlValue;
				var formatted = FieldDefinition.FormatString(controlValue, provider.Article.WebProject);
				return formatted;
			}
			else
			{
				// The stored value is looked up by the definition's Name.
				var value = provider.Values[FieldDefinition.Name];
				var formatted = FieldDefinition.FormatString(value, provider.Article.WebProject);
				return formatted;
			}
		}
	}
}
