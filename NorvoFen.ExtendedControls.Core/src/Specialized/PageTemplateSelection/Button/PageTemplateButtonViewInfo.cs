/*
 * Outside design mode this view info makes a PageTemplateButton take its skin element from
 * Dimensions.SkinElementName and draw through PageTemplateButtonSkinEditorPainter.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection.Button
{
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;
    using ExtendedControls.Core.Skinning.CustomButton.Normal;
    public class PageTemplateButtonViewInfo
        : SimpleButtonViewInfo
    {
        private readonly PageTemplateButton _owner;
        public PageTemplateButtonViewInfo(PageTemplateButton owner)
            : base(owner)
        {
            this._owner = owner;
        }
        /// <summary>
        /// Animation is off, so hot and pressed changes are not animated.
        /// </summary>
        public override bool AllowAnimation => false;
        protected override SkinElement GetSkinElement(string commonElement)
        {
            if (DesignModeHelper.IsDesignMode || _owner == null)
                return base.GetSkinElement(commonElement);
            // The commonElement argument is ignored in favor of the owner's configured element
            // name.
            return
                CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[
                    this._owner.Owner.Dimensions.SkinElementName];
        }
        protected override EditorButtonPainter GetButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.GetButtonPainter();
            // A new painter is built on each call, with no skin provider, and it reads colors and
            // offsets from the button.
            return new PageTemplateButtonSkinEditorPainter(null, _owner);
        }
    }
}
