/*
 * Lays out and paints the image combo box editor. The text box is moved right by MyTextSideIndent.
 * Outside design mode the button painter becomes the coloured-glyph
 * MyImageComboBoxSkinEditorButtonPainter. When a border skin provider with non-empty
 * BorderSkinInfo is given, MySkinTextBorderPainter draws the border.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxEditViewInfo : ImageComboBoxEditViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        internal const int MyTextSideIndent = 4;

        public MyImageComboBoxEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        /// <summary>
        /// With this constructor _skinInfoProvider stays null, so the default skin border painter
        /// is always used.
        /// </summary>
        public MyImageComboBoxEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
        {
            // Only the left edge moves. For example, content at X 2 with width 100 becomes X 6
            // with width 96, so the right edge stays at 102.
            content.Location = new Point(content.Location.X + MyTextSideIndent, content.Location.Y);
            content.Width -= MyTextSideIndent;
            return base.CalcMaskBoxRect(content, ref rect);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            return DesignModeHelper.IsDesignMode
                ? base.CreateButtonPainter()
                : new MyImageComboBoxSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // The null check comes before BorderSkinInfo is read. Design mode, no provider or an
            // empty skin all fall back to the base border painter.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null ||
                _skinInfoProvider.BorderSkinInfo.IsEmpty())
                return base.GetDefaultSkinBorderPainter(provider);
            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }
    }
}
