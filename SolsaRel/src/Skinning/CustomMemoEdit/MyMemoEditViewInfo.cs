/*
 * View info for the custom memo editor that insets the text area. At runtime it replaces the
 * default skin border painter with one driven by the owning editor's border skin information.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.ViewInfo.Painting;
using EltaTor.Logging;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomMemoEdit
{
    public class MyMemoEditViewInfo : MemoEditViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        //text-Indent.
        //3px 1px 2px 1px = 0px 0px 3px 0px
        //to be relative 0 set.
        private const int MyTextSideIndent = 1;
        private const int MyTextSideIndentTop = 3;

        public MyMemoEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            this._skinInfoProvider = skinInfoProvider;
        }
        /// <summary>
        /// Without a provider, the default skin border painter is always used.
        /// </summary>
        public MyMemoEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            // Example: bounds (0, 0, 100, 50) become location (1, 3), width 99 and height 50 - 5 =
            // 45, so the right edge stays at 100 and the bottom ends at 48.
            bounds.Location = new Point(bounds.Location.X + MyTextSideIndent, bounds.Location.Y + MyTextSideIndentTop);
            bounds.Width -= MyTextSideIndent;
            bounds.Height -= MyTextSideIndentTop * 2 - 1;
            base.CalcContentRect(bounds);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // Falls back to the base painter in design mode, when there is no provider, or when
            // the provider's border skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }
            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
