/*
 * Computes the styled dropdown's layout. It moves the text box right, swaps in a skinned button
 * painter, and picks a border painter from the owning control's border skin info. The skin info
 * provider comes in through the constructor from the repository item. Without a provider, or in
 * design mode, the stock painters apply.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxEditViewInfo : ImageComboBoxEditViewInfo
    {
        /// <summary>
        /// The edit control's cue label position uses this too, so the hint text lines up with the
        /// indented text.
        /// </summary>
        internal const int MyTextSideIndent = 4;

        /// <summary>
        /// Null when the single-argument constructor builds the view info, and then the border
        /// falls back to the default painter.
        /// </summary>
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyImageComboBoxEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            this._skinInfoProvider = skinInfoProvider;
        }

        public MyImageComboBoxEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        /// <summary>
        /// Example: content at X 10, width 100 becomes X 14, width 96, so the right edge stays put
        /// and the text starts four pixels in.
        /// </summary>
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

            return new MyImageComboBoxSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // Empty border skin info also falls back, so a control built with empty skin info
            // keeps the stock border.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
                return base.GetDefaultSkinBorderPainter(provider);

            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
