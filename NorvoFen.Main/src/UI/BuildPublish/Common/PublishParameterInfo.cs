/*
 * Sets up publish parameters for two modes: AutoConfigureForPublish targets modified items only,
 * while AutoConfigureForRepublish targets all items, and both turn on copy and non-copy job
 * processing. When asked, each fills the page and non-page copy job lists from predefined sets for
 * the current versioning version.
 */
using NorvoFen.RuntimeBusinessLogic.Code.Publishing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;

namespace NorvoFen.Main.UI.BuildPublish.Common {
	public abstract class PublishParameterInfo : PublishEngineParameterInfo, IBuildPublishParameterInfo {
		/// <summary>
		/// Cancelling stays allowed until a caller sets UserCanCancel to false.
		/// </summary>
		private bool _userCanCancel = true;

		protected PublishParameterInfo(VersioningVersion versioningVersion) : base(versioningVersion) {
		}

		public void AutoConfigureForPublish(bool fillLists) {
			WantProcessCopyJobs = true;
			WantProcessNonCopyJobs = true;

			this.DirtyMode = BuildPublishDirtyMode.Modified;

			// With fillLists false, the job lists keep whatever they held before.
			if (fillLists) {
				PageJobsToCopy = GetPredefinedDirtyPageCopyJobs(this.VersioningVersion);
				NonPageJobsToCopy = GetPredefinedDirtyNonPageCopyJobs(this.VersioningVersion);
			}
		}

		public void AutoConfigureForRepublish(bool fillLists) {
			WantProcessCopyJobs = true;
			WantProcessNonCopyJobs = true;

			this.DirtyMode = BuildPublishDirtyMode.All;

			if (fillLists) {
				PageJobsToCopy = GetPredefinedAllPageCopyJobs(this.VersioningVersion);
				NonPageJobsToCopy = GetPredefinedAllNonPageCopyJobs(this.VersioningVersion);
			}
		}

		public bool HasAnythingToProcess {
			get {
				return this.PageJobsToCopy.Count > 0 || this.NonPageJobsToCopy.Count > 0;
			}
		}

		public bool UserCanCancel {
			get {
				return this._userCanCancel;
			}
			set {
				this._userCanCancel = value;
			}
		}

		public BuildPublishDirtyMode DirtyMode {
			get;
			set;
		}
	}
}
