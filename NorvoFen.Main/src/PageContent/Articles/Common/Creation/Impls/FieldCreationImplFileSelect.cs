/*
 * Creates or retrieves the file-selection control for a field. A new FileEnterUserControl gets two
 * handlers that report committed and live value changes to the owner, together with the field
 * definition. When create is false, the existing control is looked up by the field's ID and cast
 * to FileEnterUserControl.
 */
using JetBrains.Annotations;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FileSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplFileSelect : FieldCreationImplBase
    {
        public FieldCreationImplFileSelect([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            FileEnterUserControl control;

            if (create)
            {
                control = new FileEnterUserControl();

                // The base definition is used as is, with no cast, so any definition type is
                // accepted here.
                WebStyleFieldDefinitionBase def = FieldDefinition;

                // This handler reports committed changes; the next one passes true to mark live
                // changes.
                control.EditControlValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue); };

                control.EditControlLiveValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true); };
            }
            else
            {
                // Throws InvalidCastException if the control registered under this ID is not a
                // FileEnterUserControl.
                control = (FileEnterUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
                {
                    Control = control
                };
        }
    }
}
