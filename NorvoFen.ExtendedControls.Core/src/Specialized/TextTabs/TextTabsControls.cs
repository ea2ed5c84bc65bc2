/*
 * Two ready-made strip variants that differ only in which skin dimension set they pass to the base
 * control. In the designer both use an empty default set.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.TextTabs;

public class TextTabsLargeControl : TextTabsBaseControl
{
    public TextTabsLargeControl()
        : base(DesignModeHelper.IsDesignMode
                   ? new MyTextTabsDimensions()
                   : ProducerSkinManager.Instance.CurrentSkin.TextTabsLargeDimensions)
    {
    }
}

public class TextTabsSmallControl : TextTabsBaseControl
{
    public TextTabsSmallControl()
        : base(DesignModeHelper.IsDesignMode
                   ? new MyTextTabsDimensions()
                   : ProducerSkinManager.Instance.CurrentSkin.TextTabsSmallDimensions)
    {
    }
}
