/*
 * A test of the project's LockManager: a second lock on a locked asset throws, and the lock is
 * released when the first guard is disposed.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Locking;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using Xunit;

	/// <summary>The element lock the orphan checks and the external editing take before they change an asset.</summary>
	public sealed class ElementLockingTests
	{
		[Fact]
		public void LockedElementIsRefusedUntilItsGuardIsDisposed()
		{
			// The project is never loaded; the assets only need to belong to it for locking.
			var project = new WebProject(new WebProjectContext());
			var asset = new WebImageAsset(project) { Name = "Logo" };
			var other = new WebImageAsset(project) { Name = "Banner" };

			using (project.LockManager.Lock(asset))
			{
				// The LockException's message names the locked asset.
				var x = Assert.Throws<LockException>(() => project.LockManager.Lock(asset));
				Assert.Contains("Logo", x.Message);
				// A lock on one asset does not block a different asset.
				project.LockManager.Lock(other).Reset();
			}

			Assert.False(project.LockManager.IsLocked(asset));
			// Locking again after release succeeds, and the guard is disposed at once.
			project.LockManager.Lock(asset).Dispose();
		}
	}
}
