/*
 * Shows an opacity drop-down control in the property grid and returns the value chosen in it. The
 * control starts with the current value and the bounds of the matching configuration item, which
 * it finds through the category grid provider. It is disposed once the drop-down closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using EltaTor.Common;
using System.Globalization;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    public class ProducerOpacityEditor : UITypeEditorBase
    {
        private IWindowsFormsEditorService _editService;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editService = provider?.GetService(typeof (IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            // Without the editor service the value is returned unchanged.
            if (_editService != null)
            {
                LayoutConfigurationCategoryDesignerGridProvider gridProvider = (LayoutConfigurationCategoryDesignerGridProvider) context?.Instance;
                LayoutConfigurationItemUniqueIDAttribute attr = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context?.PropertyDescriptor?.Attributes);
                LayoutConfigurationItem item = gridProvider?.Category?.GetItemByUniqueID(attr.UniqueID);
                
                using (OpacitySelectionControl opacity = new OpacitySelectionControl())
                {
                    // The bounds are passed as invariant integer strings with percent signs
                    // removed, using 0 and 100 as fallbacks.
                    opacity.Initialize(
                        ConvertHelper.ToString(value),
                        ConvertHelper.ToInt32(item?.MinValue.TrimEnd('%'), 0).ToString(CultureInfo.InvariantCulture),
                        ConvertHelper.ToInt32(item?.MaxValue.TrimEnd('%'), 100).ToString(CultureInfo.InvariantCulture));

                    // DropDownControl returns once the drop-down closes, and then the control's
                    // Value replaces the incoming value.
                    _editService.DropDownControl(opacity);
                    value = opacity.Value;
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
