/*
 * Exposes Goto as WebImageAsset. Reading it casts base.Goto, which must be an image or null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class ImageAssetRestoreResult : BaseRestoreResult
{
	public new WebImageAsset Goto
	{
		get => (WebImageAsset) base.Goto;
		set => base.Goto = value;
	}
}
