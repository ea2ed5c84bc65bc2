namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core
{
	public partial class WebContainer
	{
		/// <summary>The container this one shows; 0 when it is no symlink.</summary>
		public int TargetContainerID => SymlinkTargetID;
	}
}
