/*
 * Base for binders that adapt a control to a common interface for change notification and text
 * access; it stores the control and, unless overridden, does not skip the modify check.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding;

internal abstract class UsageBinderBase : IUsageBinder
{
    public abstract void BindToValueChanges(EventHandler action);

    public abstract string Text { get; set; }

    protected Control Control { get; }

    protected UsageBinderBase(Control control)
    {
        Control = control;
    }

    public virtual bool IgnoreModifyCheck => false;
}
