/*
 * Exposes Goto as WebFileAsset. Reading it casts base.Goto, which must be a file asset or null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class FileAssetRestoreResult : BaseRestoreResult
{
	public new WebFileAsset Goto
	{
		get => (WebFileAsset) base.Goto;
		set => base.Goto = value;
	}
}
