/*
 * Walks every item link in every group of every page of a ribbon and restyles its item: large
 * style, word-wrapped text, and per-state header text colors taken from the current skin.
 * Container items also get a further per-container call before the item itself is adjusted.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	/// <summary>
	/// Adjusts the items of a ribbon to the current skin.
	/// </summary>
	public static class MyRibbonHelper
	{
		public static void AttachColorHelperToDropDownButton(this MyRibbonControl ribbon)
		{
			foreach (RibbonPage ribbonPage in ribbon.Pages)
			{
				foreach (RibbonPageGroup ribbonPageGroup in ribbonPage.Groups)
				{
					// Only links placed directly in groups are visited; links held inside a
					// container item are not recursed into here.
					foreach (BarItemLink barItem in ribbonPageGroup.ItemLinks)
					{
						var item = barItem.Item;

						var barLinkContainerItem = item as BarLinkContainerItem;
						if (barLinkContainerItem != null)
						{
							barLinkContainerItem.AttachColorHelperToDropDownButton();
						}

						adjustItem(item);
					}
				}
			}
		}

		private static void adjustItem(BarItem item)
		{
			item.RibbonStyle = RibbonItemStyles.Large;

			// The current skin is read at call time and its colors are copied, so items must be
			// adjusted again after a skin change to pick up new colors.
			MyMainFormRibbonAppearanceInfos appInfos=ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos;
			adjustAppearances(item.ItemAppearance.Disabled, appInfos.HeaderDisabledTextColor);
			adjustAppearances(item.ItemAppearance.Normal, appInfos.HeaderNormalTextColor);
			adjustAppearances(item.ItemAppearance.Hovered, appInfos.HeaderHoverTextColor);
			adjustAppearances(item.ItemAppearance.Pressed, appInfos.HeaderPressedTextColor);	
		}

		/// <summary>
		/// The Use flags make the assigned color and wrap option apply over the skin's defaults.
		/// </summary>
		private static void adjustAppearances(AppearanceObject app, System.Drawing.Color textColor)
		{
			app.ForeColor = textColor;
			app.TextOptions.WordWrap = WordWrap.Wrap;
			app.Options.UseForeColor = true;
			app.Options.UseTextOptions = true;
		}

		private static void AttachColorHelperToDropDownButton(this BarLinkContainerItem barLinkContainerItem)
		{
		}
	}
}
