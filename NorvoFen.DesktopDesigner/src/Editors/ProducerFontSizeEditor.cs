/*
 * Gives a font size, held as a string, a drop-down editor. EditValue asks the provider for the
 * Windows Forms editor service and shows a FontSizeSelectionControl seeded with the current value.
 * Whatever the control holds when the drop-down closes becomes the new value. GetEditStyle returns
 * DropDown, which makes the grid show the arrow button that calls EditValue.
 */
using System;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common;

namespace NorvoFen.DesktopDesigner.UI.Editors
{
    ///<summary>
    /// Producer font size editor
    ///</summary>
    public class ProducerFontSizeEditor : UITypeEditorBase
    {
        private System.Windows.Forms.Design.IWindowsFormsEditorService _editService;

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService;

            // Without an editor service no drop-down is shown, and the incoming value is returned
            // unchanged.
            if (_editService != null)
            {
                FontSizeSelectionControl control = new FontSizeSelectionControl() {Value = ConvertHelper.ToString(value)};
                _editService.DropDownControl(control);
                value = control.Value;
            }

            return value;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }
    }
}
