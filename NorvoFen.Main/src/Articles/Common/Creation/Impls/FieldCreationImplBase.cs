/*
 * Base for per-field control builders: each subclass holds one field definition and either makes
 * its control or finds an existing one. The base reads the field's value back as a string, from
 * the live control or from stored values, always formatted through the definition.
 */
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public abstract class FieldCreationImplBase
    {
        /// <summary>
        /// When create is true an implementation builds a new control; otherwise it finds the
        /// control already placed in the context by the definition's ID.
        /// </summary>
        public abstract CreationResult CreateControl(
            bool create,
            CreationContext creationContext,
            UIOptimizedFieldDefinition uiFieldDefinition);

        protected FieldCreationImplBase(WebStyleFieldDefinitionBase fieldDefinition)
        {
            FieldDefinition = fieldDefinition;
        }

        protected WebStyleFieldDefinitionBase FieldDefinition { get; }

        public virtual string IntelligentGetFieldValue(string name, bool isCreated, Control control, IDynamicDialogPartProvider provider)
        {
            // A created control is read directly, so its value reflects what the user has entered
            // so far.
            if (isCreated)
            {
                // The cast requires the control to implement IGetSetValue; any other control
                // throws InvalidCastException here.
                var gsv = (IGetSetValue)control;
                object value = gsv.ControlValue;
                string vals = FieldDefinition.FormatString(value, provider.Article.WebProject);
                return vals;
            } else
            {
                // With no live control, the stored value is looked up by the definition's Name,
                // and both branches format it with the same FormatString call and web project.
                object value = provider.Values[FieldDefinition.Name];
                string vals = FieldDefinition.FormatString(value, provider.Article.WebProject);
                return vals;
            }
        }
    }
}
