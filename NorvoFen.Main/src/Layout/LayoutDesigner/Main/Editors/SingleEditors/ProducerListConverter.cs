/*
 * Gives each layout list item a fixed drop-down of its list entry names. The item is found through
 * the grid provider using the unique ID attribute on the property. Because the values are
 * exclusive, the grid offers only these names.
 */
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using ZetaLongPaths.Native;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// Converter to use standard list values defined in item descriptors.
    /// </summary>
    public class ProducerListConverter : TypeConverter
    {
        public override bool GetStandardValuesExclusive(
            ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(
            ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(
            ITypeDescriptorContext context)
        {
            var provider = (BaseLayoutConfigurationDesignerGridProvider)context.Instance;
            var attr = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(
                context.PropertyDescriptor?.Attributes ?? new AttributeCollection());
            LayoutConfigurationItem item = provider.GetItemByUniqueID(attr.UniqueID);
            var standardValuesCollection = item == null
                ? new StandardValuesCollection(new string[] { })
                : new StandardValuesCollection(item.ListEntryNames);

            return standardValuesCollection;
        }

    }
}
