/*
 * Picks a binder for a control by its exact runtime type and falls back to the plain text binder
 * for any type not listed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding;

internal static class UsageBinderFactory
{
    public static IUsageBinder Create(Control control)
    {
        // Only an exact type matches, so a subclass of MySpinEdit gets NormalUsageBinder; the map
        // is rebuilt on each call, and an entry creates its binder only when invoked.
        var creators = new Dictionary<Type, Func<IUsageBinder>>
        {
            { typeof(MySpinEdit), () => new MySpinEditUsageBinder(control) },
            { typeof(BrowserBasedHtmlEditor), () => new BrowserBasedHtmlEditorUsageBinder(control) },
            { typeof(MyComboBoxEdit), () => new MyComboBoxEditUsageBinder(control) },
            { typeof(SingleHeadlineUserControlNew), () => new SingleHeadlineUserControlBinder(control) },
        };
        IUsageBinder efactory() => new NormalUsageBinder(control);
        var exists = creators.ContainsKey(control.GetType());
        var res = exists
            ? creators[control.GetType()]() : efactory();
        return res;
    }
}
