/*
 * Supplies the property grid's font family choices for a layout configuration item, taken from the
 * layout's preset font names. Whether the list is exclusive depends on the configuration item the
 * property maps to. When that item's editor has a text field, typed names are allowed and the
 * current value joins the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class ProducerFontFamilyConverter : StringConverter
    {
        /// <summary>
        /// Finds the configuration item through the unique ID attribute on the property, and
        /// returns false only when that item exists and offers a text field.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            BaseLayoutConfigurationDesignerGridProvider gridProvider = (BaseLayoutConfigurationDesignerGridProvider) context.Instance;
            LayoutConfigurationItemUniqueIDAttribute attr = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context.PropertyDescriptor?.Attributes);
            LayoutConfigurationItem item = gridProvider.GetItemByUniqueID(attr.UniqueID);

            return !(item != null && item.EditorHasTextField);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            BaseLayoutConfigurationDesignerGridProvider gridProvider = (BaseLayoutConfigurationDesignerGridProvider) context.Instance;
            
            List<string> list = new List<string>(gridProvider.Layout.Configuration.PresetFontNames);

            // For free-text items the current value is read by reflection and put first when no
            // preset matches it case-insensitively, so ' Foo ' shows as 'Foo' at the top.
            if (!GetStandardValuesExclusive(context))
            {
                string val =
                    ExtendedControls.Core.General.ReflectionHelpers.GetProperty<string>(context,
                        "PropertyValue");

                if (!string.IsNullOrWhiteSpace(val) && list.FindIndex(p => p.EqualsNoCase(val.Trim())) < 0)
                {
                    list.Insert(0, val.Trim());
                }
            }

            return new StandardValuesCollection(list);
        }
    }
}
