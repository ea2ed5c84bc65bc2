/*
 * Property-grid editor that opens a drop-down font-family picker for a layout setting and returns
 * the picked value. EditValue gets the editor service from the provider. It hands the picker the
 * current value as a string, together with the layout and the editor's information and web
 * project. It reads the result once the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerFontFamilyEditor : UITypeEditorBase
    {
        private IWindowsFormsEditorService _editService;

        #region Methods

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without the editor service, as outside a property grid, the value is returned
            // unchanged.
            if (_editService != null)
            {
                FontFamilySelectionControl ctl = new FontFamilySelectionControl();

                ctl.Initialize(_editService,
                               GetLayout(context),
                               GetFullEditor(context).Information.WebProject,
                               EltaTor.Common.ConvertHelper.ToString(value),
                               GetFullEditor(context).Information);

                // DropDownControl blocks until the drop-down closes, so ctl.Value is read only
                // after the user has finished choosing.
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
