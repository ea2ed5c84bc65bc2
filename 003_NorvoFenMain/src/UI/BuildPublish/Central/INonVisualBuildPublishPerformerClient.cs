using System;

namespace NorvoFen.Main.UI.BuildPublish.Central
{
    public interface INonVisualBuildPublishPerformerClient
    {
		void Initialize(INonVisualBuildPublishPerformerHost performerHost);

		void Run();

		void CancelProcessing(TimeSpan waitTime);
    }
}
