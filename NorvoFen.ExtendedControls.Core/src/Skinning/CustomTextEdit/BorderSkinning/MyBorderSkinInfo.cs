/*
 * Holds the skin element names a text border uses for its normal, disabled, focused and hover
 * states. IsEmpty treats a null info, or one with no normal name, as empty. SetNormal changes the
 * instance it is given and returns that same instance, so calls can be chained.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning
{
    public class MyBorderSkinInfo
    {
        /// <summary>
        /// Each read builds a new instance, so changing the returned object never alters later
        /// defaults.
        /// </summary>
        public static MyBorderSkinInfo Default => new MyBorderSkinInfo
        {
            SkinElementNameNormal = "ZetaTextBorder",
            SkinElementNameDisabled = "ZetaTextBorderDisabled",
            SkinElementNameFocused = "ZetaTextBorderFocused",
            SkinElementNameHover = "ZetaTextBorderHover"
        };

        public string SkinElementNameNormal { get; set; }
        public string SkinElementNameDisabled { get; set; }
        public string SkinElementNameFocused { get; set; }
        public string SkinElementNameHover { get; set; }
    }

    public static class MyBorderSkinInfoExtensions
    {
        public static bool IsEmpty(this MyBorderSkinInfo info) => info == null || string.IsNullOrEmpty(info.SkinElementNameNormal);

        public static MyBorderSkinInfo SetNormal(this MyBorderSkinInfo info, string normalElementName)
        {
            info.SkinElementNameNormal = normalElementName;

            return info;
        }
    }
}
