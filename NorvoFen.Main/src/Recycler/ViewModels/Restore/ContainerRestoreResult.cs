/*
 * Types Goto as WebContainer. The getter's cast throws if base.Goto holds any other type.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

namespace NorvoFen.Main.Recycler.ViewModels.Restore;

public sealed class ContainerRestoreResult : BaseRestoreResult
{
	public new WebContainer Goto
	{
		get => (WebContainer) base.Goto;
		set => base.Goto = value;
	}
}
