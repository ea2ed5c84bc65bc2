using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace SolsaRel.Skinning.CustomRibbon
{
    public static class MyRibbonHelper
    {
        public static void AttachColorHelperToDropDownButton(this MyRibbonControl ribbon)
        {
            foreach (RibbonPage page in ribbon.Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    foreach (BarItemLink itemLink in group.ItemLinks)
                    {
                        BarItem item = itemLink.Item;
                        BarLinkContainerItem dropDownItem = item as BarLinkContainerItem;
                        if (dropDownItem != null)
                        {
                            dropDownItem.AttachColorHelperToDropDownButton();
                        }
                        adjustItem(item);
                    }
                }
            }
        }

        private static void adjustItem(BarItem item)
        {
            item.RibbonStyle = RibbonItemStyles.Large;
            adjustAppearances(item.ItemAppearance.Disabled);
            adjustAppearances(item.ItemAppearance.Normal);
            adjustAppearances(item.ItemAppearance.Hovered);
            adjustAppearances(item.ItemAppearance.Pressed);
        }

        private static void adjustAppearances(AppearanceObject app)
        {
            app.TextOptions.WordWrap = WordWrap.Wrap;
            app.Options.UseTextOptions = true;
        }

        /// <summary>
        /// Drop Down Button within the ribbon itself. I know if this seems strange but since
        /// we have a Panel overlapping the ribbon sometimes the ribbon becomes engrossing the 
        /// DropDownItem - which shows up behind the panel. When the item is expanded we would 
        /// normally want to show the white text but that is in this case not compatible with
        /// the render for the ribbon.
        /// Solution: toggle the color when the item is dropped open.
        /// </summary>
        public static void AttachColorHelperToDropDownButton(this BarLinkContainerItem barLinkContainerItem)
        {
            if (barLinkContainerItem == null)
            {
                throw new ArgumentNullException("barLinkContainerItem");
            }

            barLinkContainerItem.GetItemData += (b, c) =>
            {
                barLinkContainerItem.Appearance.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
                barLinkContainerItem.ItemAppearance.Normal.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
                barLinkContainerItem.ItemAppearance.Hovered.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
                barLinkContainerItem.ItemAppearance.Disabled.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
                barLinkContainerItem.ItemAppearance.Pressed.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
            };

            barLinkContainerItem.CloseUp += (b, c) =>
            {
                barLinkContainerItem.Appearance.ForeColor = SkinHelper.MainFormRibbonContentNormalTextColor;
                barLinkContainerItem.ItemAppearance.Normal.ForeColor = SkinHelper.MainFormRibbonContentNormalTextColor;
                barLinkContainerItem.ItemAppearance.Hovered.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
                barLinkContainerItem.ItemAppearance.Disabled.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
                barLinkContainerItem.ItemAppearance.Pressed.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;
            };
        }
    }
}
