/*
 * Layout for a larger text editor that moves its content area and can draw a skinned border.
 * CalcContentRect moves the bounds 6 pixels right and 2 pixels up before the stock calculation
 * runs. The border painter is chosen by the same empty-skin test that the token editor's view info
 * uses.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Large
{
    public class MyLargeTextEditViewInfo : TextEditViewInfo
    {
        readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        internal const int MyLargeTextSideIndent = 6;
        internal const int MyLargeTextTopIndent = -2;

        public MyLargeTextEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            bounds.Location = new Point(bounds.Location.X + MyLargeTextSideIndent,
                bounds.Location.Y + MyLargeTextTopIndent);
            // The width shrinks only by the side indent, so the right edge does not move.
            bounds.Width -= MyLargeTextSideIndent;
            // Subtracting the negative top indent adds 2 to the height, which keeps the bottom
            // edge where it was. For example, bounds of (0,0,100,30) become (6,-2,94,32).
            bounds.Height -= MyLargeTextTopIndent;
            base.CalcContentRect(bounds);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // The stock painter is used in the designer, when there is no provider, or when the
            // skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
