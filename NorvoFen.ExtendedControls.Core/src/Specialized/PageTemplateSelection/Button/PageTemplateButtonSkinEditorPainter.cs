/*
 * Paints a PageTemplateButton using the skin element named in its owner's Dimensions. The text
 * color follows the checked and hot state, the glyph is shifted by the button's
 * InternalImageOffset, and no focus rectangle is drawn. PageTemplateButtonViewInfo creates it with
 * a null skin provider, and several overrides fall back to base behavior when the owner is null or
 * the designer is active.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection.Button
{
    using System.Drawing;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using ExtendedControls.Core.Skinning.CustomButton.Normal;
    using SkinningConfiguration;
    public class PageTemplateButtonSkinEditorPainter
        : SkinEditorButtonPainter
    {
        private readonly PageTemplateButton _owner;
        public PageTemplateButtonSkinEditorPainter(
                ISkinProvider provider,
                PageTemplateButton owner)
            : base(provider)
        {
            this._owner = owner;
            // _owner is assigned first so the element painter built here gets the button and not
            // null.
            this.fButtonPainter = this.doCreatePainter();
        }
        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (_owner != null)
            {
                // Rectangle is a struct, so this shift stays local; an offset of (2,-1) draws the
                // glyph 2 pixels right and 1 up.
                rect.Offset(_owner.InternalImageOffset);
            }
            base.DrawKindImage(e, rect);
        }
        protected override ObjectPainter CreatePainter()
            => this.doCreatePainter();
        private ObjectPainter doCreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreatePainter();
            return new MyCustomButtonSkinElementPainter(this._owner);
        }
        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // Without an owner there are no Dimensions to read, so the shared dialog button text
            // color is used.
            if (this._owner == null)
                return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
            // Four cases follow: checked and hot gives SelectedHoverTextColor, checked alone gives
            // SelectedNormalTextColor, hot alone gives UnselectedHoverTextColor, and neither gives
            // UnselectedNormalTextColor.
            ObjectState buttonDrawState = _owner.GetViewInfo().State;
            if (this._owner.Checked)
            {
                if (!buttonDrawState.HasFlag(ObjectState.Hot))
                    return this._owner.Owner.Dimensions.SelectedNormalTextColor;
                return this._owner.Owner.Dimensions.SelectedHoverTextColor;
            }
            if (!buttonDrawState.HasFlag(ObjectState.Hot))
                return this._owner.Owner.Dimensions.UnselectedNormalTextColor;
            return this._owner.Owner.Dimensions.UnselectedHoverTextColor;
        }
        protected override SkinElement GetSkinElement(
                EditorButtonObjectInfoArgs e,
                ButtonPredefines kind)
        {
            if (DesignModeHelper.IsDesignMode || this._owner == null)
                return base.GetSkinElement(e, kind);
            // The element is looked up by name in the common skin of the default look and feel,
            // and the button kind is ignored.
            return
                CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[
                    this._owner.Owner.Dimensions.SkinElementName];
        }
        /// <summary>
        /// Left empty so no focus rectangle is drawn, in line with the button refusing focus.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
        }
    }
}
