/*
 * Supplies the source code editor for an HTML source code field. On creation it casts the
 * definition to its HTML source code editor type, reads its Language and builds a
 * ScintillaSyntaxColoringEditorControl for that language that takes part in tab navigation. On
 * reuse the existing editor is found by field ID.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Misc;
using System.Windows.Forms;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplHtmlSourceCodeEditor : FieldCreationImplBase
        {

        public FieldCreationImplHtmlSourceCodeEditor(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            ScintillaSyntaxColoringEditorControl editControl;

            if (create)
                {
                // The cast happens only when creating, so on reuse the definition's type is not
                // checked.
                var field = (WebStyleFieldDefinitionHtmlSourceCodeEditor)FieldDefinition;
                // TabStop is set so the editor can be reached with the Tab key like the other
                // fields.
                editControl = new ScintillaSyntaxColoringEditorControl(true, field.Language)
                    {
                    TabStop = true,
                    };
                }
            else
                {
                editControl = (ScintillaSyntaxColoringEditorControl)creationContext.FindControl(FieldDefinition.ID);
                }

            return new CreationResult { Control = editControl };
            }
        }
    }
