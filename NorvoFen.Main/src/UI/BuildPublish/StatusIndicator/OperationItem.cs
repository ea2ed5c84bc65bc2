/*
 * Pairs a build/publish performer client with an operation priority; the constructor sets the
 * priority to Normal.
 */
using NorvoFen.Main.UI.BuildPublish.Central;

namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator
	{
	public class OperationItem
		{
		public OperationItem()
			{
			this.Priority = OperationPriority.Normal;
			}

		public OperationPriority Priority { get; set; }

		public INonVisualBuildPublishPerformerClient Client { get; set; }

		}
	}
