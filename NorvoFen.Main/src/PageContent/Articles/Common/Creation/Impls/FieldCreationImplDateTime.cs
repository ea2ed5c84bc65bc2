/*
 * Builds or retrieves the date picker for a date/time field. When create is true, it constructs a
 * new MoreExtendedDateTimePicker and switches it to date-plus-time formatting if the definition
 * asks for time. It then wires the picker's committed and live value-change events to the owner.
 * Otherwise it looks up the existing control by the field's ID, and either way the control is
 * returned in a CreationResult.
 */
using System;

using DevExpress.Utils;

using JetBrains.Annotations;

using Newtonsoft.Json;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

using EltaTor.WinForms.Common;
using FormatType = DevExpress.Utils.FormatType;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplDateTime : FieldCreationImplBase
    {
        public FieldCreationImplDateTime([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // Typed as the base Control so that both the new picker and the looked-up control can
            // be assigned without a cast.
            System.Windows.Forms.Control control;
            if (create)
            {
                // The "N" Guid format gives 32 hex digits with no hyphens, so each picker gets a
                // distinct name: "C" followed by those digits.
                var loc = new MoreExtendedDateTimePicker
                    {
                        Name = string.Format("C{0:N}", Guid.NewGuid())
                    };

                // Throws InvalidCastException if FieldDefinition is not a
                // WebStyleFieldDefinitionDateTime; the cast happens only on the create path.
                var def = (WebStyleFieldDefinitionDateTime)FieldDefinition;
                if (def.AlsoShowTime)
                {
                    // The calendar's time part uses 24-hour hours and minutes with no seconds, and
                    // its mask doubles as the display format.
                    loc.Properties.CalendarTimeEditing = DefaultBoolean.True;
                    loc.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
                    loc.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
                    loc.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
                    loc.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = true;

                    // "g" is the .NET general short date/time pattern, so the text depends on the
                    // current culture. Display, edit and mask all use it so that typed input and
                    // shown text agree. Without AlsoShowTime the picker keeps its default formats.
                    loc.Properties.DisplayFormat.FormatString = "g";
                    loc.Properties.DisplayFormat.FormatType = FormatType.DateTime;
                    loc.Properties.EditFormat.FormatString = "g";
                    loc.Properties.EditFormat.FormatType = FormatType.DateTime;
                    loc.Properties.Mask.EditMask = "g";
                    loc.Properties.Mask.UseMaskAsDisplayFormat = true;
                }

                // The handlers capture def, loc and creationContext. The committed-change handler
                // passes no flag, while the live handler below passes true so the owner can tell
                // in-progress edits apart.
                loc.EditControlValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, loc, loc.ControlValue); };

                loc.EditControlLiveValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, loc, loc.ControlValue, true); };
                control = loc;
            }
            else
            {
                // No cast here, so whatever FindControl returns for the ID is passed through
                // unchecked.
                control = creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
                {
                    Control = control
                };
        }
    }
}
