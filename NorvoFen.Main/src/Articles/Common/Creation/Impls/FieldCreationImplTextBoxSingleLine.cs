/*
 * Supplies the single-line text field: on create it builds a text box that masks input for
 * password fields or shows placeholder cue text otherwise, and caps length when a positive maximum
 * is set. Otherwise it finds the existing text box by definition ID. The control is returned in a
 * CreationResult.
 */
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplTextBoxSingleLine : FieldCreationImplBase
    {
        public FieldCreationImplTextBoxSingleLine(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The cast runs before the branch, so the lookup path also requires a single-line
            // definition, even though only the create path reads it.
            WebStyleFieldDefinitionTextBoxSingleLine fd = (WebStyleFieldDefinitionTextBoxSingleLine)FieldDefinition;

            ExtendedTextBox tb;
            if (create)
            {
                tb = new ExtendedTextBox();

                // Masking and cue text exclude each other: a password field never shows its
                // placeholder, even when one is set.
                if (fd.IsPassword)
                {
                    tb.Properties.PasswordChar = '●';
                } else
                {
                    if (!string.IsNullOrEmpty(fd.PlaceholderText))
                    {
                        tb.CueText = fd.PlaceholderText;
                    }
                }
                // Zero or negative leaves the length unlimited; for example 0 sets no cap, while
                // 40 limits input to 40 characters.
                if (fd.MaxCharacters > 0)
                {
                    tb.Properties.MaxLength = fd.MaxCharacters;
                }
            } else
            {
                // The control found by ID must be an ExtendedTextBox, or the cast throws.
                tb = (ExtendedTextBox)creationContext.FindControl(FieldDefinition.ID);
            }

            var cr = new CreationResult
            {
                Control = tb,
            };

            return cr;
        }
    }
}
