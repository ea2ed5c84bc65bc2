/*
 * Shows an HTML color string stored on a property as readable color text in a property grid, and
 * returns an empty string when the value doesn't parse as a color. Reverse conversion and standard
 * values are turned off, so the grid offers no parsing of typed text and no drop-down list.
 */
using System;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Template;
using NorvoFen.RuntimeGui.Code;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using NorvoFen.RuntimeGui.MiscControls;
using Zeta.EnterpriseLibrary.Tools;

namespace NorvoFen.DesktopDesigner.UI.Editors
{
    public class ProducerColorConverter : TypeConverter
    {
        /// <summary>
        /// Ignores destinationType and always returns a string, run through
        /// ImageHelper.ConvertHtmlColorToColor and then ColorHelper.GetColorText.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Color? color = ImageHelper.ConvertHtmlColorToColor(value as string);
            if (color == null)
            {
                return string.Empty;
            }
            return ColorHelper.GetColorText(color.Value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}
