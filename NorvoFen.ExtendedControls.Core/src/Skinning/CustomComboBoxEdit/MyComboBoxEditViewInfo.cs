/*
 * Computes the skinned combo box's layout: the text starts a few pixels in, the drop-down button
 * is drawn by MyComboBoxSkinEditorButtonPainter and the border by the owning control's border
 * skin info. Without a provider, or in design mode, the stock painters apply.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit
{
    public class MyComboBoxEditViewInfo : ComboBoxViewInfo
    {
        internal const int MyTextSideIndent = 4;

        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyComboBoxEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
        {
            content.Location = new Point(content.Location.X + MyTextSideIndent, content.Location.Y);
            content.Width -= MyTextSideIndent;

            return base.CalcMaskBoxRect(content, ref rect);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateButtonPainter();

            return new MyComboBoxSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
                return base.GetDefaultSkinBorderPainter(provider);

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
