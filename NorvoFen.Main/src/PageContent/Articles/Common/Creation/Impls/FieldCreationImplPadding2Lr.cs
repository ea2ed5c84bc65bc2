/*
 * Creates the Padding2LrUserControl for a field, or returns the one already registered under the
 * field's ID. A new control may get a reset value from the field's first default. It forwards
 * committed edits (false) and live edits (true) to the owner's NotifyControlValueChanged. The
 * reuse path adds no handlers, so each event is wired once per control.
 */
using System.Linq;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Lr;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplPadding2Lr : FieldCreationImplBase
    {
        public FieldCreationImplPadding2Lr(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Padding2LrUserControl control;

            if (create)
            {
                control = new Padding2LrUserControl();

                var def = FieldDefinition;
                if (def.AllowReset)
                {
                    // Only the first default is used; with an empty Defaults list or a null Value,
                    // SetAllowReset receives null.
                    var defLazy = def.Defaults.FirstOrDefault()?.Value?.ValueLazy<object>();
                    control.SetAllowReset(defLazy);
                }

                // The handlers capture def and this control, so the owner learns which field and
                // which editor changed.
                control.EditControlValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, control, null, false);
                };

                control.EditControlLiveValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, control, null, true);
                };
            }
            else
            {
                control = (Padding2LrUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control
            };
        }
    }
}
