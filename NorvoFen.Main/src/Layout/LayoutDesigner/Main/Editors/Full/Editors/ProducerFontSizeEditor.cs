/*
 * Property-grid editor that shows a drop-down font-size picker, seeded with the current value as a
 * string, and returns the picker's value once it closes. Without the editor service the value
 * passes through unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerFontSizeEditor : UITypeEditorBase
    {
        private IWindowsFormsEditorService _editService;

        #region Methods

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (_editService != null)
            {
                FontSizeSelectionControl ctl = new FontSizeSelectionControl
                    {
                        Value = ConvertHelper.ToString(value)
                    };

                // Blocks until the drop-down closes, so the next line reads the final choice.
                _editService.DropDownControl(ctl);
                value = ctl.Value;
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown makes the grid show an arrow button that opens EditValue.
            return UITypeEditorEditStyle.DropDown;
        }

        #endregion
    }
}
