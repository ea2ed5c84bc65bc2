/*
 * Holds the four skin element names a custom text border uses for its normal, disabled, focused
 * and hover looks, plus helpers to test and set the normal one. The border painter reads these
 * names to pick a skin element, and the text edits check IsEmpty before putting in their own view
 * info.
 */
namespace SolsaRel.Skinning.CustomTextEdit.BorderSkinning
{
    public class MyBorderSkinInfo
    {
        /// <summary>
        /// Builds a new instance on every read, so a caller can change the names without touching
        /// any other control's set.
        /// </summary>
        public static MyBorderSkinInfo Default
        {
            get
            {
                return new MyBorderSkinInfo
                {
                    SkinElementNameNormal = "RalvenorTextBorder",
                    SkinElementNameDisabled = "RalvenorTextBorderDisabled",
                    SkinElementNameFocused = "RalvenorTextBorderFocused",
                    SkinElementNameHover = "RalvenorTextBorderHover"
                };
            }
        }

        public string SkinElementNameNormal { get; set; }
        public string SkinElementNameDisabled { get; set; }
        public string SkinElementNameFocused { get; set; }
        public string SkinElementNameHover { get; set; }
    }

    public static class MyBorderSkinInfoExtensions
    {
        /// <summary>
        /// A null set counts as empty too, and only the normal name is checked because the painter
        /// falls back to it when no other state applies.
        /// </summary>
        public static bool IsEmpty(this MyBorderSkinInfo info)
        {
            return info == null ||
                   string.IsNullOrEmpty(info.SkinElementNameNormal);
        }
        public static MyBorderSkinInfo SetNormal(this MyBorderSkinInfo info, string normalElementName)
        {
            info.SkinElementNameNormal = normalElementName;
            return info;
        }
    }
}
