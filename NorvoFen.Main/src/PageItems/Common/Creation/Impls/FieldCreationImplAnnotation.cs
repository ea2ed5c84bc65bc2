/*
 * Builds or looks up the label for an annotation field. When create is true a new ExtendedLabel is
 * set up for one of two layouts, chosen by the field's Height. When create is false the label made
 * earlier is fetched from the creation context by field ID and returned unchanged.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows.Forms;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplAnnotation : FieldCreationImplBase
        {

        public FieldCreationImplAnnotation(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            ExtendedLabel label;
            if (create)
                {
                label = new ExtendedLabel();
                // A height above 1 means a multi-line label: auto-size is turned off so the layout
                // sets the size, and the text is top-aligned and wrapped. A height of 1 or less
                // takes the else branch.
                if (FieldDefinition.Height > 1)
                    {
                    label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
                    label.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    label.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    // UseTextOptions has to be on for the alignment and wrap settings below to be
                    // applied.
                    label.Appearance.Options.UseTextOptions = true;
                    label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
                    label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    }
                else
                    {
                    // Single-line labels grow sideways with their text and keep the same zero
                    // padding and margin.
                    label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                    label.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    label.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    }
                }
            else
                {
                // On reuse none of the setup above is repeated; the cast throws if the control
                // stored under this ID is not an ExtendedLabel.
                label = (ExtendedLabel)creationContext.FindControl(FieldDefinition.ID);
                }

            return new CreationResult { Control = label };
            }
        }

    }
