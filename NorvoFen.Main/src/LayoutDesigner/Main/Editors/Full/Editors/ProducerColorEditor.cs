/*
 * Drop-down editor for HTML color strings in a property grid. EditValue hosts a color picker
 * through the grid's editor service, adds the old and the chosen color to the owner's used-colors
 * list, and returns the picker's final value. PaintValue draws a swatch of the parsed color, or a
 * window-colored box when the text does not parse or is transparent.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EltaTor.Common;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerColorEditor : UITypeEditorBase
    {
        /// <summary>
        /// Set on each EditValue call and used by the picker's handlers to close the drop-down.
        /// </summary>
        private IWindowsFormsEditorService _editService;

        public override bool IsDropDownResizable
        {
            get { return false; }
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without the editor service the value is returned unchanged.
            if (_editService != null)
            {
                var owner = GetFullEditor(context);
                var selectionControl = new FullColorEditDropDownContentControl();


                // The owner is set first because addColor writes the current value into the
                // owner's used colors before UpdateUsedColors refreshes the list the picker shows.
                selectionControl.SetOwner(owner);

                selectionControl.ControlValue = ConvertHelper.ToString(value);
                addColor(value, owner, selectionControl);
                selectionControl.UpdateUsedColors();

                // A pick from the user-defined colors closes the drop-down at once; other changes
                // keep it open until OK.
                selectionControl.EditControlValueChanged += (sender, e) =>
                    {
                        var args = e as FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs;

                        if (args != null && args.Origin == FullColorEditDropDownContentControl.ColorEditControlValueChangedEventArgs.ChangeOrigin.UserDefinedColors)
                        {
                            _editService.CloseDropDown();
                        }
                    };
                selectionControl.OKClicked += delegate
                    {
                        _editService.CloseDropDown();
                    };

                // DropDownControl blocks until the drop-down closes; the picker's value is then
                // taken however it was closed.
                _editService.DropDownControl(selectionControl);
                value = selectionControl.ControlValue;

                addColor(value, owner, selectionControl);
                selectionControl.Dispose();
            }

            return value;
        }

        /// <summary>
        /// Null becomes an empty string; text the helper cannot parse is skipped, and MaxColorItems
        /// is passed to the owner as the list's cap.
        /// </summary>
        private static void addColor(object value, ISimpleEditControlOwner owner,
            FullColorEditDropDownContentControl selectionControl)
        {
            var objectValue = value ?? string.Empty;

            var color = ImageEditingColorHelper.ConvertHtmlColorToColor(objectValue.ToString());

            if (color.HasValue)
            {
                owner.AddColorToUsedColors(color.Value, selectionControl.MaxColorItems);
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            var text = ConvertHelper.ToString(e.Value);

            var color = ImageEditingColorHelper.ConvertHtmlColorToColor(text);

            // A value that does not parse, or a transparent one, is painted with the window
            // background color instead.
            if (color.HasValue && color != System.Drawing.Color.Transparent)
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color.Value))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
            }
            else
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
            }
        }
    }
}
