namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;

	public partial class WebProject
	{
		private LockManager _lockManager;

		/// <summary>Locks single elements of the project while they are edited.</summary>
		public LockManager LockManager => _lockManager ?? (_lockManager = new LockManager(this));
	}
}
