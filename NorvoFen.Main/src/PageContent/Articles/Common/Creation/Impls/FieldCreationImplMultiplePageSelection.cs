/*
 * Creates or reuses the editor that configures a multiple-page selection field. The new control's
 * committed and live change events are forwarded to the owner's NotifyControlValueChanged with
 * false and true respectively. Only after that is the control initialized from the field
 * definition. On the reuse path, the control stored under the field ID is cast and returned.
 */
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MultiplePageSelection;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplMultiplePageSelection : FieldCreationImplBase
    {
        public FieldCreationImplMultiplePageSelection(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            MultiplePageSelectionConfigureUserControl control;

            if (create)
            {
                var def = (WebStyleFieldDefinitionMultiplePageSelection)FieldDefinition;

                control = new MultiplePageSelectionConfigureUserControl();

                control.EditControlValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, control, null, false);
                };

                control.EditControlLiveValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, control, null, true);
                };

                // Initialize runs after the handlers are attached, so any change event it raises
                // while loading the definition already reaches the owner; it receives the same
                // cast definition that def holds.
                control.Initialize((WebStyleFieldDefinitionMultiplePageSelection)FieldDefinition);
            }
            else
            {
                control = (MultiplePageSelectionConfigureUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control
            };
        }
    }
}
