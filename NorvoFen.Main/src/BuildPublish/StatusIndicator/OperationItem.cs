/*
 * Pairs one non-visual build/publish client with its operation priority, which starts as Normal.
 */
namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    using NorvoFen.Main.BuildPublish.Central;

    public class OperationItem
    {
        public OperationItem()
        {
            Priority = OperationPriority.Normal;
        }

        public OperationPriority Priority { get; set; }
        public INonVisualBuildPublishPerformerClient Client { get; set; }
    }
}
