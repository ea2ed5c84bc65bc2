/*
 * View info for the normal text edit that moves near-aligned text to the right and supplies the
 * border painter. CalcContentRect narrows the content area before the base layout runs.
 * GetDefaultSkinBorderPainter returns the custom painter only outside design mode and only when
 * there is a provider with a non-empty name set.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomTextEdit.Normal
{
    public class MyTextEditViewInfo : TextEditViewInfo
    {
        internal const int MyTextSideIndent = 4;

        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;
        public MyTextEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        /// <summary>
        /// With this constructor the provider stays null, so the base border painter is used.
        /// </summary>
        public MyTextEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }


        protected override void CalcContentRect(Rectangle bounds)
        {
            if (OwnerEdit != null)
            {
                // Example: bounds at X 0 with width 100 become X 4 with width 96 for default or
                // near alignment, while centered or far text keeps the full rectangle.
                if (OwnerEdit.Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Default ||
                    OwnerEdit.Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Near)
                {
                    bounds.Location = new Point(bounds.Location.X + MyTextSideIndent, bounds.Location.Y);
                    bounds.Width -= MyTextSideIndent;
                }
            }
            base.CalcContentRect(bounds);
        }
        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // IsEmpty also treats a null name set as empty, so a provider without names gets the
            // base painter.
            if (DesignModeHelper.IsDesignMode || 
                _skinInfoProvider == null ||
                _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
