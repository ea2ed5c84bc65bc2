/*
 * View info for MyTextEdit. It indents text four pixels from the left when the alignment is
 * Default or Near, and it chooses the custom border painter when the owning edit supplies
 * non-empty border skin info.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Customization;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.VisualEffects;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using System.Windows.Forms.Design;
using NorvoFen.ExtendedControls.Core.General;



namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal
{
    public class MyTextEditViewInfo : TextEditViewInfo
    {
        internal const int MyTextSideIndent = 4;
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyTextEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyTextEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            // Example: with Default or Near alignment, bounds at X 2 with width 100 become X 6
            // with width 96. Centre or Far alignment, or no owner edit, leaves the bounds as they
            // are.
            if (OwnerEdit != null)
                switch (OwnerEdit.Properties.Appearance.TextOptions.HAlignment)
                {
                    case HorzAlignment.Default:
                    case HorzAlignment.Near:
                        bounds.Location = new Point(bounds.Location.X + MyTextSideIndent, bounds.Location.Y);
                        bounds.Width -= MyTextSideIndent;
                        break;
                    default:
                        break;
                }

            base.CalcContentRect(bounds);
        }


        protected override BorderPainter GetDefaultSkinBorderPainter(DevExpress.Skins.ISkinProvider provider)
        {
            // The single-argument constructor leaves the provider null, which always selects the
            // base border painter.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty()) 
                return base.GetDefaultSkinBorderPainter(provider);
            else 
                return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }

}
