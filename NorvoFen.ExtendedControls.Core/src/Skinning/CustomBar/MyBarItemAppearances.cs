/*
 * Item appearances that use the skin's checked text color for checked links, and also for check
 * items that are only hovered.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBar
{
    public class MyBarItemAppearances
        : BarItemAppearances
    {
        private readonly BarItemLink _itemLink;
        private readonly BarItem _item;

        public MyBarItemAppearances(IAppearanceOwner owner, BarItemLink itemLink)
            : base(owner)
        {
            _itemLink = itemLink;
            _item = itemLink.Item;
        }

        public override AppearanceObject GetAppearance(BarLinkState state)
        {
            AppearanceObject res = base.GetAppearance(state);

            // Example: a hovered, unchecked BarCheckItem counts as checked here, while a hovered
            // plain button does not.
            var isChecked = state.HasFlag(BarLinkState.Checked) || (_item is BarCheckItem && state.HasFlag(BarLinkState.Hovered));
            if (isChecked)
            {
                // Cloning means the checked color lands only on the returned copy, not on the
                // object the base handed back.
                res = (AppearanceObject)res.Clone();
                res.ForeColor = ProducerSkinManager.Instance.CurrentSkin.BarAppearanceInfos.BarContentCheckedTextColor;
                res.Options.UseForeColor = true;
            }

            return res;
        }
    }
}
