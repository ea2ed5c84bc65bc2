/*
 * Supplies the control for a color selection field: either a new ColorSelectUserControl or, when
 * create is false, the control already registered under the field's ID in the creation context.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ArticleDialog;
using SolsaRel.GuiEffectors;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplColorSelect : FieldCreationImplBase
        {

        public FieldCreationImplColorSelect(WebStyleFieldDefinitionBase fieldDefinition) 
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            // No cast is made, so a found control is returned as a plain Control whatever its
            // type, and a new control gets no further setup.
            Control element = create ? new ColorSelectUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult { Control = element };
            }
        }
    }
