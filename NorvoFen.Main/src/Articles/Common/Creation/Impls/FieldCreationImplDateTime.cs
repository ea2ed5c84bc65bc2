/*
 * Builds the date picker for a date field; when the definition also wants a time, it switches the
 * calendar, display, edit and mask formats to include hours and minutes. Lookup mode returns the
 * existing control by field ID.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplDateTime : FieldCreationImplBase
    {

        public FieldCreationImplDateTime(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            Control c;
            if (create)
            {
                // The name is "C" followed by the GUID in "N" format, which is 32 hex digits
                // without hyphens, so each picker gets a fresh name that starts with a letter.
                ExtendedDateTimePicker dtp = new ExtendedDateTimePicker
                {
                    Name = string.Format("C{0:N}", Guid.NewGuid())
                };

                WebStyleFieldDefinitionDateTime def = (WebStyleFieldDefinitionDateTime)FieldDefinition;
                
                // Without AlsoShowTime the picker keeps its default formats.
                if (def.AlsoShowTime)
                {
                    dtp.Properties.CalendarTimeEditing = DefaultBoolean.True;
                    // The calendar's time part uses 24-hour hours and minutes, for example 14:05.
                    dtp.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
                    dtp.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
                    dtp.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
                    dtp.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = true;
                    // "g" is the standard general pattern of short date plus short time in the
                    // current culture, and the same pattern drives display, editing and the mask
                    // so that all three agree.
                    dtp.Properties.DisplayFormat.FormatString = "g";
                    dtp.Properties.DisplayFormat.FormatType = FormatType.DateTime;
                    dtp.Properties.EditFormat.FormatString = "g";
                    dtp.Properties.EditFormat.FormatType = FormatType.DateTime;
                    dtp.Properties.Mask.EditMask = "g";
                    dtp.Properties.Mask.UseMaskAsDisplayFormat = true;
                }
                
                c = dtp;
            } else
            {
                c = creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
