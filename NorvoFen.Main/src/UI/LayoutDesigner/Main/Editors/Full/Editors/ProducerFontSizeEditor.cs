/*
 * Edits a font size in a property grid by showing a FontSizeSelectionControl as a drop-down.
 * EditValue hands the current value to the control as a string, waits in DropDownControl until the
 * drop-down closes, then returns whatever the control holds. If the editor service is not
 * available, the value comes back unchanged.
 */
using System;
using System.ComponentModel;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Basics;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerFontSizeEditor : UITypeEditorBase
	{
		private IWindowsFormsEditorService _editService;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			_editService = provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			if (_editService != null)
			{
				FontSizeSelectionControl selectionControl = new FontSizeSelectionControl();

				selectionControl.Value = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(value);

				_editService.DropDownControl(selectionControl);

				value = selectionControl.Value;
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}
}
