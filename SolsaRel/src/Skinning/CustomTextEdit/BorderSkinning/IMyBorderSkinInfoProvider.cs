/*
 * Contract supplying a MyBorderSkinInfo plus three read-only flags that choose hover, focus and
 * disabled borders.
 */
namespace SolsaRel.Skinning.CustomTextEdit.BorderSkinning
{
	public interface IMyBorderSkinInfoProvider
	{
		MyBorderSkinInfo BorderSkinInfo { get; }

		bool WantHoverBorder { get; }

		bool WantFocusBorder { get; }

		bool WantDisabledBorder { get; }
	}
}
