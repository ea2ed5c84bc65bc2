/*
 * Creates a hyperlink label showing the definition's Title, with its Url kept in Tag, sized to its
 * text and drawn without border or background. Link opening is routed through the app: handling of
 * the HTML annotation creator, so both field types react to the same special links.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;

using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.Main.Design;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using NorvoFen.RuntimeGui.ExtendedControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplLinkLabel : FieldCreationImplBase
    {
        public FieldCreationImplLinkLabel(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            var fieldDef = (WebStyleFieldDefinitionLinkLabel)FieldDefinition;

            ExtendedLinkLabel control = null;
            if (create)
            {
                control = new ExtendedLinkLabel();
                control.EditValue = fieldDef.Title;
                control.Tag = fieldDef.Url;
                control.AutoSize = true;
                control.TabStop = true;
                // Setting UseBackColor is needed for the transparent BackColor to take effect.
                control.Properties.Appearance.BackColor = Color.Transparent;
                control.Properties.Appearance.Options.UseBackColor = true;
                control.BorderStyle = BorderStyles.NoBorder;

                // Only a new label gets the handler, so the lookup pass never adds a second one.
                control.OpenLink += (sender, args) =>
                {
                    // Handled becomes true only when CheckHandleSpecialLink recognizes an app:
                    // link in the event's edit value.
                    args.Handled = FieldCreationImplHtmlAnnotation.CheckHandleSpecialLink(args.EditValue as string, control);
                };
            }
            else
            {
                control = (ExtendedLinkLabel)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control,
            };
        }
    }
}
