/*
 * Paints a text editor's border from named skin elements, choosing the element from the editor's
 * current state. The constructor captures the provider's BorderSkinInfo once. The
 * WantDisabledBorder, WantFocusBorder and WantHoverBorder switches are read from the provider
 * again on every CreateInfo call, so toggling them takes effect on the next paint. CreateInfo
 * checks disabled, then focused, then hover, and falls back to the normal element.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning
{
    public class MySkinTextBorderPainter : SkinTextBorderPainter
    {
        private readonly MyBorderSkinInfo _skinInfo;
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MySkinTextBorderPainter(ISkinProvider provider, IMyBorderSkinInfoProvider skinInfoProvider) : base(provider)
        {
            // A null provider, or a provider with a null BorderSkinInfo, gives an info whose names
            // are all null. Every state check then fails, and the normal lookup receives a null
            // name.
            _skinInfo = skinInfoProvider?.BorderSkinInfo ?? new MyBorderSkinInfo();
            _skinInfoProvider = skinInfoProvider;
        }

        protected override SkinElementInfo CreateInfo(ObjectInfoArgs e)
        {
            // Disabled takes priority over focus and hover. A state whose name is empty falls
            // through to the next check. For example, an editor that is focused and hot but has no
            // focused name gets the hover element, as long as hover borders are wanted.
            if (isDisabled(e) && !string.IsNullOrEmpty(_skinInfo.SkinElementNameDisabled))
                return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameDisabled]);
            if (isFocused(e) && !string.IsNullOrEmpty(_skinInfo.SkinElementNameFocused))
                return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameFocused]);
            if (isHover(e) && !string.IsNullOrEmpty(_skinInfo.SkinElementNameHover))
                return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameHover]);

            return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameNormal]);
        }

        private bool isDisabled(ObjectInfoArgs e) => e.State.HasFlag(ObjectState.Disabled) && (_skinInfoProvider?.WantDisabledBorder ?? false);
        /// <summary>
        /// Focus and hover both exclude Disabled. A disabled editor whose disabled border is
        /// switched off therefore draws the normal element, never a focus or hover one.
        /// </summary>
        private bool isFocused(ObjectInfoArgs e) => !e.State.HasFlag(ObjectState.Disabled) && e.State.HasFlag(ObjectState.Selected) && (_skinInfoProvider?.WantFocusBorder ?? false);
        private bool isHover(ObjectInfoArgs e) => !e.State.HasFlag(ObjectState.Disabled) && e.State.HasFlag(ObjectState.Hot) && (_skinInfoProvider?.WantHoverBorder ?? false);
    }
}
