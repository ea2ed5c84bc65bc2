/*
 * Edits colors that a property grid stores as HTML color strings. EditValue opens
 * FullColorEditDropDownContentControl in the grid's drop-down, records the colors involved as used
 * colors through the owner taken from the context, and returns the picked color as an HTML string.
 * PaintValue draws a swatch of the current value in the grid cell. Since _wantModal is false,
 * GetEditStyle reports DropDown and EditValue takes the drop-down branch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using TellaRa;
using ZetaColorTools;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.ColorSelection.ForPropertyGrids;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;

namespace NorvoFen.Main.Layout.LayoutDesigner.ColorSelection
{
    public class ProducerColorEditor : UITypeEditorBase
    {
        public ProducerColorEditor()
        {

        }

        private IWindowsFormsEditorService? _editService = null;

        private static bool _wantModal => false;

        public override bool IsDropDownResizable => false;

        public override object EditValue(ITypeDescriptorContext? context, IServiceProvider provider, object? value)
        {
            // In the modal branch a color dialog is shown, and the value is replaced only when the
            // dialog closed with OK and returned a color.
            if (_wantModal)
            {
                var x = (value ?? string.Empty);

                var c = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(x.ToString());

                var ret = ColorSelectHelper.DoSelectColorWithDialog(
                    MainHost.GetIntelligentActiveForm(),
                    c,
                    null,
                    null,
                    true);

                if ((ret.ClosedWithOK) && (ret.SelectedColor != null))
                {
                    value = ColorConvertingHelper.Instance.ConvertColorToHtmlColor(ret.SelectedColor ?? Color.Empty);

                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                // Without an editor service the value is returned unchanged.
                _editService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (_editService != null)
                {
                    var owner = GetOwner(context);

                    using var selectionControl = new FullColorEditDropDownContentControl();

                    ((ISimpleEditControl)selectionControl).SetOwner(owner);
                    ((IGetSetValue)selectionControl).ControlValue = ConvertHelper.ToString(value);
                    // The incoming color is added to the used colors before the drop-down opens,
                    // so it appears among the swatches. The extra refresh on the next line covers
                    // values that don't parse, because addColor doesn't refresh for those.
                    addColor(value, owner, selectionControl);
                    selectionControl.UpdateUsedColors();

                    // Picking one of the user-defined colors closes the drop-down at once, and so
                    // does OK. Changes from other origins leave it open.
                    selectionControl.EditControlValueChanged += (_, e) =>
                    {
                        if (e is ColorEditControlValueChangedEventArgs ev
                            && ev.Origin == ColorChangeOrigin.UserDefinedColors)
                        {
                            _editService.CloseDropDown();
                        }
                    };

                    selectionControl.OKClicked += (_, _) =>
                    {
                        _editService.CloseDropDown();
                    };

                    // DropDownControl blocks until the drop-down closes. The value is then read
                    // back however the drop-down was closed, and the chosen color is recorded as
                    // used.
                    _editService.DropDownControl(selectionControl);
                    value = ((IGetSetValue)selectionControl).ControlValue;
                    addColor(value, owner, selectionControl);

                    System.Windows.Forms.Application.DoEvents();
                }
            }

            return value;
        }

        /// <summary>
        /// Null is treated as an empty string. A color is passed to the owner with MaxSwatches, and
        /// the swatches are refreshed, only when the value parses.
        /// </summary>
        private static void addColor(object? value, ISimpleEditControlOwner owner, FullColorEditDropDownContentControl selectionControl)
        {
            var x = (value ?? string.Empty);

            var c = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(x.ToString());
            if (c.HasValue)
            {
                owner.AddColorToUsedColors(c.Value, selectionControl.MaxSwatches);
                selectionControl.UpdateUsedColors();
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return _wantModal ? UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.DropDown;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            var x = ConvertHelper.ToString(e.Value);
            var c = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(x);
            // Values that don't parse, and Color.Transparent, are painted with the system window
            // color instead of a swatch color.
            if (c.HasValue && c != Color.Transparent)
            {
                using (var brush1 = new SolidBrush(c.Value))
                {
                    e.Graphics.FillRectangle(brush1, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
            }
            else
            {
                using (var brush1 = new SolidBrush(System.Drawing.SystemColors.Window))
                {
                    e.Graphics.FillRectangle(brush1, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                }
            }
        }
    }
}
