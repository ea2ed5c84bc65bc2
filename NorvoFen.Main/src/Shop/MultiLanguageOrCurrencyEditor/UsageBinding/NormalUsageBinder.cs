/*
 * Binds a plain control: value changes come through TextChanged, and text is trimmed both when
 * read and when written, with a null value passed on unchanged.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding;

internal sealed class NormalUsageBinder : UsageBinderBase
{
    public NormalUsageBinder(Control control) : base(control)
    {
    }

    public override void BindToValueChanges(EventHandler action)
    {
        Control.TextChanged += action;
    }


    public override string Text
    {
        get => Control.Text.Trim();
        set => Control.Text = value?.Trim();
    }
}
