/*
 * Binds the headline user control, reporting changes through its ContentChanged event instead of
 * TextChanged.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding;

internal sealed class SingleHeadlineUserControlBinder : UsageBinderBase
{
    public SingleHeadlineUserControlBinder(Control control) : base(control)
    {
    }

    /// <summary>
    /// Hides the base Control property with the headline type, so the casts in Text use the Text of
    /// the Control base type rather than any Text the headline type declares; the cast throws for
    /// another type.
    /// </summary>
    private SingleHeadlineUserControlNew Control => (SingleHeadlineUserControlNew)base.Control;

    public override void BindToValueChanges(EventHandler action)
    {
        Control.ContentChanged += action;
    }

    public override string Text
    {
        get => ((System.Windows.Forms.Control)Control).Text.Trim();
        set => ((System.Windows.Forms.Control)Control).Text = value?.Trim();
    }
}
