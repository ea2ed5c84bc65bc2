/*
 * View info for the button editor that indents the text area and swaps in the custom button
 * painter. When the owning editor supplies non-empty border skin info, it also swaps in the custom
 * border painter. The provider comes in through the two-argument constructor; the one-argument
 * constructor leaves it null, which keeps the stock border.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomButtonEdit
{
    public class MyButtonEditViewInfo : ButtonEditViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyButtonEditViewInfo(
            RepositoryItem item,
            IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyButtonEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        /// <summary>
        /// MyButtonEdit also uses this value to place the cue label at the same indent.
        /// </summary>
        internal const int MyTextSideIndent = 4;

        protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
        {
            // Moves the left edge right by 4 and shrinks the width by 4, so the right edge stays
            // put: X=2, Width=100 becomes X=6, Width=96.
            content.Location = new Point(
                content.Location.X + MyTextSideIndent,
                content.Location.Y);

            content.Width -= MyTextSideIndent;

            return base.CalcMaskBoxRect(content, ref rect);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateButtonPainter();
            }

            // The painter is built on the active look and feel, so its skin lookups follow the
            // editor's current skin.
            return new MyButtonEditSkinEditorButtonPainter(this.LookAndFeel.ActiveLookAndFeel);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            if (DesignModeHelper.IsDesignMode || (_skinInfoProvider == null) || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
