/*
 * Draws a text editor's border from named skin elements chosen by control state. The constructor
 * takes the name set from the provider, or an empty set when there is none. CreateInfo then tests
 * disabled, then focused, then hover, and takes the first state that the provider enables and that
 * has a non-empty name; if none match it uses the normal name.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;

namespace SolsaRel.Skinning.CustomTextEdit.BorderSkinning
{
    public class MySkinTextBorderPainter : SkinTextBorderPainter
    {
        private readonly MyBorderSkinInfo _skinInfo;
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MySkinTextBorderPainter(ISkinProvider provider, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(provider)
        {
            // The empty fallback keeps _skinInfo non-null, so CreateInfo can read its names
            // without checks. The provider itself is kept as well, because its Want flags are read
            // again each time CreateInfo runs.
            _skinInfo = skinInfoProvider == null || skinInfoProvider.BorderSkinInfo == null
                ? new MyBorderSkinInfo()
                : skinInfoProvider.BorderSkinInfo;
            _skinInfoProvider = skinInfoProvider;
        }
        /// <summary>
        /// Example: a control that is disabled and also hovered gets the disabled element, because
        /// that test comes first. If the disabled name is empty it falls through, and since
        /// isFocused and isHover both reject disabled state, it ends on the normal element.
        /// </summary>
        protected override SkinElementInfo CreateInfo(ObjectInfoArgs e)
        {
            if (isDisabled(e) &&
                string.IsNullOrEmpty(_skinInfo.SkinElementNameDisabled) == false)
            {
                return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameDisabled]);
            }
            if (isFocused(e) &&
                string.IsNullOrEmpty(_skinInfo.SkinElementNameFocused) == false)
            {
                return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameFocused]);
            }
            if (isHover(e) &&
                string.IsNullOrEmpty(_skinInfo.SkinElementNameHover) == false)
            {
                return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameHover]);
            }

            return new SkinElementInfo(CommonSkins.GetSkin(Provider)[_skinInfo.SkinElementNameNormal]);
        }

        private bool isDisabled(ObjectInfoArgs e)
        {
            return e.State.HasFlag(ObjectState.Disabled) && 
                _skinInfoProvider != null &&
                _skinInfoProvider.WantDisabledBorder;
        }
        private bool isFocused(ObjectInfoArgs e)
        {
            return e.State.HasFlag(ObjectState.Disabled) == false &&
                e.State.HasFlag(ObjectState.Selected) &&
                _skinInfoProvider != null &&
                _skinInfoProvider.WantFocusBorder;
        }
        private bool isHover(ObjectInfoArgs e)
        {
            return e.State.HasFlag(ObjectState.Disabled) == false &&
                e.State.HasFlag(ObjectState.Hot) &&
                _skinInfoProvider != null &&
                _skinInfoProvider.WantHoverBorder;
        }

    }
}
