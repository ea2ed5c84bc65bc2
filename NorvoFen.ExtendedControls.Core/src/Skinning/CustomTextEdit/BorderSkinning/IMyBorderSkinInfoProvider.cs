/*
 * Supplies a border skin and flags that say whether hover, focus and disabled borders are wanted.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning
{
	public interface IMyBorderSkinInfoProvider
    {
        MyBorderSkinInfo BorderSkinInfo { get; }
        bool WantHoverBorder { get; }
        bool WantFocusBorder { get; }
        bool WantDisabledBorder { get; }
	}
}
