/*
 * Shows a stock-image path from a layout's configuration as a readable name in a property grid.
 * ConvertTo looks up the relative path in the layout of the grid provider being edited and shows
 * that image's file name, or a "none" resource text when the path is empty or matches no stock
 * image. The property is display-only, with no text entry and no drop-down list.
 */
using System;
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerLogoConverter : TypeConverter
    {
        #region public overrides & public methods

        /// <summary>
        /// Returns a display string whatever destinationType asks for.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            string userName = GetImageUserReadableName(value as string, context);
            if (string.IsNullOrEmpty(userName))
                return Properties.Resources.Str_ConvertToNone;

            return userName;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Returning false stops the grid from turning typed text back into a path.
            return false;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // No drop-down of standard values is offered.
            return false;
        }

        #endregion


        #region helpers

        private static string GetImageUserReadableName(string imageUrl, ITypeDescriptorContext context)
        {
            if (string.IsNullOrEmpty(imageUrl))
                return null;

            Layout layout = GetLayout(context);

            // The path is resolved against the layout's stock images, not the file system.
            var image = layout.GetStockImageByRelativeFilePath(imageUrl);
            if (image == null)
                return null;

            return image.FileName;
        }

        private static Layout GetLayout(ITypeDescriptorContext context)
        {
            // context.Instance must be a LayoutConfigurationCategoryDesignerGridProvider, or this
            // cast throws.
            var grid = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;
            return grid.Layout;
        }
        #endregion
    }
}
