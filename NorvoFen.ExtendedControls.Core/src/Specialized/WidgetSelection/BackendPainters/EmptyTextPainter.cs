using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendPainters
{
    internal static class EmptyTextPainter
    {
        public static void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clientRectangle, string emptyText)
        {
            // Wenn das Control einen Scrollbalken erhalten hat, wird man den Anfang/Titel immer 
            // wegscrollen, hier wird daher ein Offset DimensionInfos.ScrollOffsetTop vom oberen Rand drauf gerechnet. 
            // Somit wird der Text immer im sichtbaren Bereich gezeigt.
            clientRectangle.Offset(0, DimensionInfos.ScrollOffsetTop + 32);
            using (var format = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap)
            {
                Alignment = System.Drawing.StringAlignment.Center,
                Trimming = System.Drawing.StringTrimming.EllipsisCharacter
            })
            {
                graphics.DrawString(emptyText, 
                    ProducerSkinManager.Instance.CurrentSkin.WidgetSelectionAppearanceInfos.FontSmall,
                    ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.WidgetSelectionAppearanceInfos.DisabledTextColor),
                    clientRectangle, 
                    format);
            }
        }
    }
}
