/*
 * Builds or retrieves a combo box for a list field whose text cannot be typed in. On create, it
 * fills the items from the definition's Values in their order and can set a reset value taken from
 * the first default. It also forwards committed and live value changes to the owner. Otherwise it
 * fetches the existing control by the field's ID and casts it to the combo type.
 */
using System.Linq;

using JetBrains.Annotations;

using MoreLinq;

using Newtonsoft.Json;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

using EltaTor.Common.Collections;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplDropDownList : FieldCreationImplBase
    {
        public FieldCreationImplDropDownList([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            MoreExtendedComboBoxNew control;

            if (create)
            {
                control = new MoreExtendedComboBoxNew();
                // DisableTextEditor limits input to picking from the list. With the mouse wheel
                // off, scrolling over the box does not change its selection.
                control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // The drop-down shows up to 20 rows before it scrolls.
                control.Properties.DropDownRows = 20;
                control.Properties.AllowMouseWheel = false;

                var def = (WebStyleFieldDefinitionList)FieldDefinition;
                // Each MyTuple pair is added as an item in its own right, in the order of Values;
                // duplicate pairs are added as they are.
                def.Values.ForEach((MyTuple<string, string> value) => control.Properties.Items.Add(value));

                if (def.AllowReset)
                {
                    // The null-conditionals make value null when there are no defaults or the
                    // first default has no Value; SetAllowReset then receives null.
                    var value = def.Defaults.FirstOrDefault()?.Value?.ValueLazy<object>();
                    control.SetAllowReset(value);
                }

                // The committed handler omits the flag that the live handler sets to true.
                control.EditControlValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue); };

                control.EditControlLiveValueChanged += (_, _) =>
                                                      { 
                                                          creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true); 
                                                      };
            }
            else
            {
                // The cast throws if the control found under this ID is of another type.
                control = (MoreExtendedComboBoxNew)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
                {
                    Control = control
                };
        }
    }
}
