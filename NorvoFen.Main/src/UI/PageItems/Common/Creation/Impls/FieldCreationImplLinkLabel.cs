/*
 * Produces the main control for a link-label style field. When asked to create, it builds a new
 * link showing the field's title, keeps the field's URL in Tag, and gives it a transparent
 * background and no border. Otherwise it fetches the control already registered under the field's
 * ID in the creation context. Only the control is set on the returned result.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplLinkLabel : FieldCreationImplBase
    {
        #region ImplBase
        public FieldCreationImplLinkLabel(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The cast throws InvalidCastException if this implementation is given any other kind
            // of definition.
            var fieldDef = (WebStyleFieldDefinitionLinkLabel)FieldDefinition;

            ExtendedLinkLabel link;
            if (create)
            {
                link = new ExtendedLinkLabel()
                           {
                               EditValue = fieldDef.Title,
                               Tag = fieldDef.Url,
                               AutoSize = true,
                               TabStop = true,
                           };
                link.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
                // DevExpress applies an appearance's BackColor only when its UseBackColor option
                // is set, so without this line the transparent color would be ignored.
                link.Properties.Appearance.Options.UseBackColor = true;
                link.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }
            else
            {
                // If the context returns a control of another type, the cast throws, while a null
                // result passes through as a null control.
                link = (ExtendedLinkLabel)creationContext.FindControl(FieldDefinition.ID);
            }


            return new CreationResult()
                       {
                           Control = link,
                       };
        }
        #endregion
    }
}
